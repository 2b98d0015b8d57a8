/*
 * One language and proficiency of a user, linked only through UserId.
 */
using System;

namespace Template.Models
{
    public partial class Language
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Name { get; set; }
        public string Proficiency { get; set; }
    }
}
