/*
 * One application: the applicant's UserId and Name, the job by name, and the organization by
 * OrgId.
 */
using System;

namespace Template.Models
{
    public partial class ReceivedResume
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Job { get; set; }
        public Nullable<int> OrgId { get; set; }
        public string Name { get; set; }
    }
}
