namespace Template.Models
{
    using System;
    
    public partial class Project
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string ProjectTitle { get; set; }
        public string Description { get; set; }
        public Nullable<bool> Current_Status { get; set; }
    
        public virtual User User { get; set; }
    }
}
