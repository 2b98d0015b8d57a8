namespace Template.Models
{
    using System;
    
    public partial class Language
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Name { get; set; }
        public string Profeceincy_Level { get; set; }
    
        public virtual User User { get; set; }
    }
}
