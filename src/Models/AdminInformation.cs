/*
 * Holds the job, user and organization totals that AdminRepository.Information fills in.
 */
using System.Web;

namespace Template.Models
{
    public class AdminInformation
    {
        public int jobcount { get; set; }
        public int user  { get; set; }
        public int organization { get; set;}
    }
}
