namespace Template.Models
{
    using System;
    
    public partial class Resume
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string DesireJob { get; set; }
        public Nullable<int> UserID { get; set; }
        public string path { get; set; }
    
        public virtual User User { get; set; }
    }
}
