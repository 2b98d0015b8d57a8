/*
 * Holds the criteria for a wanted candidate: name, experience, location, expected salary and a
 * list of skills.
 */
using System.Collections;
using System.Web;

namespace Template.Models
{
    public class RequiredCandidate
    {
        public string name { get; set; }
        public string Experience { get; set; }
        public string Location { get; set; }
        public string ExpectedSalary { get; set; }
        
        /// <summary>
        /// This is a public field, not a property, and it stays null until it is assigned.
        /// </summary>
        public ArrayList skills;
       
    }
}
