namespace Template.Models
{
    using System.Collections.Generic;
    
    public partial class User
    {
        public User()
        {
            this.Academics = new HashSet<Academic>();
            this.Achievements = new HashSet<Achievement>();
            this.Expriences = new HashSet<Exprience>();
            this.Languages = new HashSet<Language>();
            this.Projects = new HashSet<Project>();
            this.SavedJobs = new HashSet<SavedJob>();
            this.Skills = new HashSet<Skill>();
            this.PersonalInformations = new HashSet<PersonalInformation>();
            this.Resumes = new HashSet<Resume>();
            this.ReceivedResumes = new HashSet<ReceivedResume>();
            this.Inboxes = new HashSet<Inbox>();
        }
    
        public int Id { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string EMail { get; set; }
        public string Password { get; set; }
        public string EducationLevel { get; set; }
        public string CareerLevel { get; set; }
    
        public virtual ICollection<Academic> Academics { get; set; }
        public virtual ICollection<Achievement> Achievements { get; set; }
        public virtual ICollection<Exprience> Expriences { get; set; }
        public virtual ICollection<Language> Languages { get; set; }
        public virtual ICollection<Project> Projects { get; set; }
        public virtual ICollection<SavedJob> SavedJobs { get; set; }
        public virtual ICollection<Skill> Skills { get; set; }
        public virtual ICollection<PersonalInformation> PersonalInformations { get; set; }
        public virtual ICollection<Resume> Resumes { get; set; }
        public virtual ICollection<ReceivedResume> ReceivedResumes { get; set; }
        public virtual ICollection<Inbox> Inboxes { get; set; }
    }
}
