/*
 * Database-first entity for one degree on a user's resume. It is tied to User through the nullable
 * UserId; the dates and the grade may be null.
 */
using System;

namespace Template.Models
{
    public partial class Academic
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string DegreeLevel { get; set; }
        public string DegreeTitle { get; set; }
        public Nullable<System.DateTime> Completion_date { get; set; }
        public Nullable<double> Grade { get; set; }
        public string Institution { get; set; }
        public Nullable<System.DateTime> Start_Date { get; set; }
    
        public virtual User User { get; set; }
    }
}
