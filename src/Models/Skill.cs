/*
 * A Skill is one titled entry, optionally tied to a User through the nullable UserId.
 */
using System;

namespace Template.Models
{
    public partial class Skill
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Title { get; set; }
    
        public virtual User User { get; set; }
    }
}
