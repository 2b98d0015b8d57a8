/*
 * Adds a User's names, e-mail and education level, plus the Language and ReceivedResume entries
 * linked to that user as collections.
 */
namespace Template.Models
{
    using System.Collections.Generic;
    
    public partial class User
    {
        public string FName { get; set; }
        public string LName { get; set; }
        public string EMail { get; set; }
        public string EducationLevel { get; set; }
    
        public virtual ICollection<Language> Languages { get; set; }
        public virtual ICollection<ReceivedResume> ReceivedResumes { get; set; }
    }
}
