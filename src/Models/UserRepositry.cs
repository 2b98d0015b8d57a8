/*
 * Registers users and organizations and checks whether an email is already stored. All three
 * methods use one CareerEntities context that lasts as long as the repository.
 */
using System;
using System.Linq;
using System.Web;
using System.Security.Claims;

namespace Template.Models
{
    public class UserRepositry:IUserRepostry
    {
        CareerEntities _ment = new CareerEntities();
        public bool RegisterUser(User user)
        {
           
            _ment.Users.Add(user);
            _ment.SaveChanges();
            // Returns true whenever SaveChanges completes. A failed save throws an exception
            // instead of returning false.
            return true;
        }
        public bool RegisterOrganization(Organization org)
        {
            _ment.Organizations.Add(org);
            _ment.SaveChanges();
            return true;
        }
        public bool Check(String email)
        {
            // Counts PersonalInformations rows, not Users rows, whose Email equals the argument.
            // Entity Framework turns Equals into a database equality test.
            int count = _ment.PersonalInformations.Count(x => x.Email.Equals(email));
            // Any count above zero gives true, duplicates included. For example, two matching rows
            // give a count of 2 and return true.
            if (count > 0)
            {
                return true;
            }
            else
                return false;
        }
    }
}
