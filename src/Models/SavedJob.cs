/*
 * A user's bookmark of a job; JobId and the Job navigation both point at the same posting.
 */
using System;

namespace Template.Models
{
    public partial class SavedJob
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> JobId { get; set; }
        public Nullable<bool> Apply_Status { get; set; }
    
        public virtual Job Job { get; set; }
    }
}
