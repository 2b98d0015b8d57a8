/*
 * Handles account actions: checking an email, sign-in for the admin, users and organizations,
 * sign-out, and registration. Identity is kept in session: "UID" and "Name" for a user, "OID" and
 * "OName" for an organization, and "Name" set to "admin" for the administrator; other controllers
 * read these keys to decide access. Registration goes through the injected IUserRepostry, while
 * sign-in queries CareerEntities directly.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using Template.Models;

namespace Template.Controllers
{
    public class AccountsController : Controller
    {
        private IUserRepostry userrepo;
        public AccountsController(IUserRepostry user)
        {
            userrepo = user;
        }
        /// <summary>
        /// This Function Is For Checking Email
        /// </summary>
        /// <param name="Email"></param>
        /// <returns></returns>
        public JsonResult CheckEmail(string Email)
        {
            // The value is read from Request["Email"], which searches the query string, form,
            // cookies and server variables, not from the bound Email parameter; the repository's
            // Check result is returned as JSON true or false, with GET allowed.
            string Emails = Request["Email"];
            
            var Availablity = userrepo.Check(Emails) ;
            if(Availablity)
            return Json(true, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// For Landing Upon Login Page
        /// </summary>
        /// <returns></returns>
        public ActionResult Login()
        {
            return View();
        }
        /// <summary>
        /// SignOut Function For SignOut The  
        /// </summary>
        /// <returns></returns>
        public ActionResult SignOut()
        {
            // Clears only the user keys; the organization keys "OID" and "OName" are left as they
            // are.
            Session["Name"] = null;
            Session["UID"] = null;
            return RedirectToAction("Index","Home");
        }
        public ActionResult SignOutOrganization()
        {
            
            Session["OName"] = null;
            Session["OID"] = null;
            return RedirectToAction("Index","Home");
        }
        /// <summary>
        /// Validation of Loggin Credentials for Both Employer and 
        /// </summary>
        /// <param name="EMail"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public ActionResult SignIn(string EMail,string Password)
        {
            try
            {
                // Admin credentials come from app settings; a null EMail or Password throws here,
                // the empty catch swallows it, and sign-in goes on to the user lookup.
                if (EMail.Equals(WebConfigurationManager.AppSettings["AdminEmail"]) && Password.Equals(WebConfigurationManager.AppSettings["AdminPassword"]))
                {
                    Session["Name"] = "admin";
                    return RedirectToAction("Index", "Admin");
                }
            }
            catch (Exception)
            {

              
            }
            User u;
            // The body of the using statement is the try below, so the context is disposed after
            // whichever redirect is returned.
            using (CareerEntities ent = new CareerEntities())
            try
            {
                /// For User Account Log IN
                u = ent.Users.First(x => x.EMail.Equals(EMail) && x.Password.Equals(Password));
                // First throws when no user matches EMail and Password, so any failure, not only a
                // wrong password, moves on to the organization lookup in the catch.
                Session["UID"] = u.Id;
                Session["Name"] = u.FName;
                return RedirectToAction("Index", "Home");
            }
            catch (Exception)
            {
                /// For Organization Account Log IN
                Organization org;
                try
                {
                    // Clears any earlier name so an organization session does not carry a user or
                    // admin name.
                    Session["Name"] = null;
                    // Organizations are matched on hremail; if this lookup also fails, the inner
                    // catch redirects to the login page.
                    org = ent.Organizations.First(x => x.hremail.Equals(EMail) && x.Password.Equals(Password));
                    Session["OID"] = org.Id;
                    Session["OName"] = org.Name;
                    return RedirectToAction("Employer", "Employer");
                }
               
                catch (Exception)
                { return RedirectToAction("Login","Accounts"); }
            }

           


        }
        /// <summary>
        /// landing the User on Signup Page
        /// </summary>
        /// <returns></returns>
        public ActionResult SignUp()
        {
            return View();
        }
        /// <summary>
        /// Registering the User
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public ActionResult RegisterUser(User u)
        {
            if (userrepo.RegisterUser(u))
                return RedirectToAction("Index", "Home");
            return RedirectToAction("SignUp", "Accounts");
        }
        /// <summary>
        /// Registering Organization
        /// </summary>
        /// <param name="org"></param>
        /// <returns></returns>
        public ActionResult RegisterOrganization(Organization org)
        {
            // Success leads to the login page, and failure goes back to the user SignUp page
            // rather than OrganizationSignUp.
            if (userrepo.RegisterOrganization(org))
                return RedirectToAction("Login", "Accounts");
            return RedirectToAction("SignUp", "Accounts");
        }
        /// <summary>
        /// Organization Signup landing
        /// </summary>
        /// <returns></returns>
        public ActionResult OrganizationSignUp()
        {
            return View();
        }
            
           
            
        }
}
