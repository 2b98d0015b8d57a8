/*
 * Wraps a single PersonalInformation, exposed as the public field personal.
 */
namespace Template.Models
{
    public class CV
    {
        public PersonalInformation personal;
    }
}
