/*
 * Adds a title, a nullable current-status flag and an owning User to Project.
 */
namespace Template.Models
{
    using System;
    
    public partial class Project
    {
        public string ProjectTitle { get; set; }
        public Nullable<bool> Current_Status { get; set; }
    
        public virtual User User { get; set; }
    }
}
