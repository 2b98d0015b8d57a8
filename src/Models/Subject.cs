/*
 * Pairs a name with an email address.
 */
using System.Web;

namespace Template.Models
{
    public class Subject
    {
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
