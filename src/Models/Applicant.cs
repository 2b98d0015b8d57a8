/*
 * Flat view model of text fields describing a job applicant; it is not one of the context's entity
 * sets.
 */
using System;
using System.Web;

namespace Template.Models
{
    public class Applicant
    {
        public String Name { get; set; }
        public String Job { get; set; }  
        public String Experience { get; set; }
        public String CareerLevel { get; set; }
        public String EducationLevel { get; set; }
        public String Skill { get; set; }
        public String Address { get; set; }
        
        
    
    }
}
