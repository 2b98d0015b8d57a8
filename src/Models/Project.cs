/*
 * One resume project of a user, linked through UserId with no navigation property.
 */
using System;

namespace Template.Models
{
    public partial class Project
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
    }
}
