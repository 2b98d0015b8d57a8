/*
 * Serves the administrator's pages: overview information, lists of employers, users and jobs,
 * detail partial views for modal dialogs, and deletions. Every action first checks that
 * Session["Name"] is "admin", the value AccountsController.SignIn sets for the configured admin,
 * and otherwise redirects to the home page. Data is read, and deletions are made, through the
 * injected IAdminRepository.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Template.Models;
using System.Collections;

namespace Template.Controllers
{
    public class AdminController : Controller
    {
        private IAdminRepository admins;
        /// <summary>
        /// The repository comes from the Ninject binding for IAdminRepository.
        /// </summary>
        public AdminController(IAdminRepository admin)
        {
            admins = admin;
        }
        // GET: Admin
        public ActionResult Index()
        {
            // Only the "admin" name reaches the view; users, organizations and anonymous visitors
            // all go back home.
            if (Session["Name"] =="admin")
                return View(admins.Information());
            return RedirectToAction("Index","Home");
        }
        public ActionResult EmployerDetail()
        {
            if (Session["Name"] == "admin")
            {
                ArrayList employers = admins.Employers();
                return View(employers);
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult UserDetail()
        {
            if (Session["Name"] == "admin")
            {
                ArrayList users = admins.Users();
                return View(users);
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult AllJobs()
        {
            if (Session["Name"] == "admin")
            {
                ArrayList job = admins.Jobs();
                return View(job);
            }
            return RedirectToAction("Index", "Home");
        }
        /// <summary>
        /// Definations For PartialView of Modals(jquery) 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>

        public ActionResult DetailsUser(int id)
        {
            // These three actions return partial views for modals; a caller who is not the admin
            // gets a redirect to the home page instead of the fragment.
            if (Session["Name"] != "admin")
                return RedirectToAction("Index", "Home");
            User user = admins.UserDetail(id);
            return PartialView(user);
        }
        public ActionResult DetailsJob(int id)
        {
            if (Session["Name"] != "admin")
                return RedirectToAction("Index", "Home");
            Job job = admins.JobDetail(id);
            return PartialView(job);
        }
        public ActionResult DetailEmployer(int id)
        {
            if (Session["Name"] != "admin")
                return RedirectToAction("Index", "Home");
            Organization org = admins.EmpDetails(id);
            return PartialView(org);
        }
        public ActionResult DeleteJob(int id)
        {
            if (Session["Name"] == "admin")
            {
                admins.DeleteJob(id);
                // After the delete, the admin is sent back to the list the job came from, which is
                // now reloaded from the repository.
                return RedirectToAction("AllJobs","Admin");
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult DeleteEmployer(int id)
        {
            if (Session["Name"] == "admin")
            {
                admins.DeleteEmp(id);
                // Returns to the employer list after the delete.
                return RedirectToAction("EmployerDetail", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult DeleteUser(int id)
        {
            if (Session["Name"] == "admin")
            {
                admins.DeleteUser(id);
                // Returns to the user list after the delete.
                return RedirectToAction("UserDetail","Admin");
            }
            return RedirectToAction("Index", "Home");
        }
    }
}
