/*
 * Job-seeker account and the parent of the per-user resume tables. The constructor sets every
 * navigation collection to an empty set, so related rows can be added to a new User without null
 * checks. Child rows point back through their UserId, or UId for PersonalInformation.
 * AdminRepository.DeleteUser removes those rows by id before it removes the User itself.
 */
using System;
using System.Collections.Generic;

namespace Template.Models
{
    public partial class User
    {
        public User()
        {
            this.Academics = new HashSet<Academic>();
            this.Achievements = new HashSet<Achievement>();
            this.Expriences = new HashSet<Exprience>();
            this.Inboxes = new HashSet<Inbox>();
            this.PersonalInformations = new HashSet<PersonalInformation>();
            this.Projects = new HashSet<Project>();
            this.SavedJobs = new HashSet<SavedJob>();
            this.Skills = new HashSet<Skill>();
            this.Resumes = new HashSet<Resume>();
            this.Languages = new HashSet<Language>();
            this.ReceivedResumes = new HashSet<ReceivedResume>();
        }
    
        /// <summary>
        /// Value stored in the children's UserId and UId columns.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public Nullable<int> ExpectedSalary { get; set; }
        public string CareerLevel { get; set; }
        public string Experience { get; set; }
    
        public virtual ICollection<Academic> Academics { get; set; }
        public virtual ICollection<Achievement> Achievements { get; set; }
        public virtual ICollection<Exprience> Expriences { get; set; }
        public virtual ICollection<Inbox> Inboxes { get; set; }
        public virtual ICollection<PersonalInformation> PersonalInformations { get; set; }
        public virtual ICollection<Project> Projects { get; set; }
        public virtual ICollection<SavedJob> SavedJobs { get; set; }
        public virtual ICollection<Skill> Skills { get; set; }
        public virtual ICollection<Resume> Resumes { get; set; }
    }
}
