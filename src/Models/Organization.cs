/*
 * Employer account with its login fields. The constructor sets each navigation collection to an
 * empty set. AdminRepository.DeleteEmp removes its saved resumes and jobs before deleting it.
 */
using System.Collections.Generic;

namespace Template.Models
{
    public partial class Organization
    {
        public Organization()
        {
            this.Inboxes = new HashSet<Inbox>();
            this.Jobs = new HashSet<Job>();
            this.SavedResumes = new HashSet<SavedResume>();
            this.ReceivedResumes = new HashSet<ReceivedResume>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Location { get; set; }
        public string Company_size { get; set; }
        public string Category { get; set; }
    
        public virtual ICollection<Inbox> Inboxes { get; set; }
        public virtual ICollection<Job> Jobs { get; set; }
        public virtual ICollection<SavedResume> SavedResumes { get; set; }
    }
}
