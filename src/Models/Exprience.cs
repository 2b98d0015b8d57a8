/*
 * Entity for one work-experience entry, with nullable start and finish dates and the organization
 * name as free text.
 */
using System;

namespace Template.Models
{
    public partial class Exprience
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string JobTitle { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> Start_Date { get; set; }
        public Nullable<System.DateTime> Finish_Date { get; set; }
        public string Organization { get; set; }
    
        public virtual User User { get; set; }
    }
}
