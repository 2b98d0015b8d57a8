/*
 * Declares job lookup by id, saving a SavedJob, and two queries that return whole job lists.
 */
using System.Collections;
using System.Web;


namespace Template.Models
{
    public interface IJobRepositry
    {
        Job JobDetails(int id);
        void SaveJob(SavedJob save);
        ArrayList Jobs();
        ArrayList ViewJobs();
    }
}
