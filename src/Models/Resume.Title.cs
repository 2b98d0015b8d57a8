/*
 * Gives Resume its key, title, desired job and the User it belongs to.
 */
namespace Template.Models
{
    using System;
    
    public partial class Resume
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string DesireJob { get; set; }
    
        public virtual User User { get; set; }
    }
}
