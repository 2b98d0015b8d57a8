/*
 * Adds a proficiency text and an owning User to Language.
 */
namespace Template.Models
{
    using System;
    
    public partial class Language
    {
        public string Profeceincy_Level { get; set; }
    
        public virtual User User { get; set; }
    }
}
