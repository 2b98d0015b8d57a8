/*
 * Declares the admin-side data operations: a summary, full lists of employers, users and jobs,
 * lookup of single records by id, and deletion by id.
 */
using System.Collections;
using System.Web;
namespace Template.Models
{
    public interface IAdminRepository
    {
        AdminInformation Information();
        ArrayList Employers();
        ArrayList Users();
        ArrayList Jobs();
        User UserDetail(int id);
        Job JobDetail(int id);
        Organization EmpDetails(int id);
        void DeleteJob(int id);
        void DeleteEmp(int id);
        void DeleteUser(int id);
    }
}
