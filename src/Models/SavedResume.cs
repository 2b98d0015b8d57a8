/*
 * A resume an organization keeps; DeleteEmp removes these before deleting their organization.
 */
using System;

namespace Template.Models
{
    public partial class SavedResume
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> OrganizationId { get; set; }
        public string ResumeName { get; set; }
        public string File { get; set; }
        public string Name { get; set; }
    
        public virtual Organization Organization { get; set; }
    }
}
