namespace Template.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Organization
    {
        public Organization()
        {
            this.Jobs = new HashSet<Job>();
            this.SavedResumes = new HashSet<SavedResume>();
            this.ReceivedResumes = new HashSet<ReceivedResume>();
            this.Inboxes = new HashSet<Inbox>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public string hremail { get; set; }
        public string Post { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Indsutry { get; set; }
        public Nullable<decimal> Phone { get; set; }
        public string Website { get; set; }
        public Nullable<System.DateTime> Establish { get; set; }
        public string Password { get; set; }
    
        public virtual ICollection<Job> Jobs { get; set; }
        public virtual ICollection<SavedResume> SavedResumes { get; set; }
        public virtual ICollection<ReceivedResume> ReceivedResumes { get; set; }
        public virtual ICollection<Inbox> Inboxes { get; set; }
    }
}
