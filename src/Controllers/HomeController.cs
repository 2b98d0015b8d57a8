/*
 * Serves the public pages and a simple job search, whose results are shown in the ViewAllJobs
 * view.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Template.Models;

namespace Template.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// Contact Us Controller For Contact US Page
        /// </summary>
        /// <returns></returns>
        public ActionResult ContactUs()
        {
            return View();
        }

        /// <summary>
        /// ViewAll jobs by Specifications
        /// </summary>
        /// <returns></returns>
        public ActionResult ViewAllJobs(ArrayList joblist)
        {
            // The list is whatever the model binder builds from the request.
            return View(joblist);
        }
        /// <summary>
        /// Job Search
        /// </summary>
        /// <param name="job"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public ActionResult JobSearch(string job, string location)
        {
            CareerEntities ent = new CareerEntities();
            ArrayList list = new ArrayList();
            // A job matches when its name contains job or its location contains location, so
            // either term alone can bring in results.
            foreach (Job jobv in ent.Jobs.Where(x=>x.JobName.Contains(job)||x.Location.Contains(location)))
            {
                list.Add(jobv);
            }

            // Reuses the ViewAllJobs view by name instead of a JobSearch view.
            return View("ViewAllJobs", list);
        }

    }
}
