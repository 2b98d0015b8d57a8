/*
 * Declares registration of users and organizations, and a check for whether an email is already
 * stored.
 */
using System;
using System.Web;

namespace Template.Models
{
    public interface IUserRepostry
    {
        bool RegisterUser(User user);
        bool RegisterOrganization(Organization org);
        bool Check(String email);
    }
}
