/*
 * Shows job details and job lists, filters jobs by keyword or by salary, and lets a signed-in user
 * apply for a job. Details, the job lists and saving go through the injected IJobRepositry, while
 * the two filters query CareerEntities directly and render the JObsspecs view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Template.Models;

namespace Template.Controllers
{
    public class JobsController : Controller
    {
        private IJobRepositry jobs;
        public JobsController(IJobRepositry jobs)
        {
            this.jobs = jobs;
        }

        /// <summary>
        /// Specific job Details
        /// </summary>
        /// <returns></returns>
        public ActionResult JobDetails(int Id)
        {
            Job job = jobs.JobDetails(Id);
            return View(job);
        }



        /// <summary>
        /// Specific Jobs By KeyWords(i.e keywords selected in sidebar)
        /// </summary>
        /// <returns></returns>
        public ActionResult JObsspecs(string jobspecs)
        {

            CareerEntities ent = new CareerEntities();
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            // A job matches when its Experience or Requirements text contains the keyword.
            var ss = ent.Jobs.Where(x => x.Experience.Contains(jobspecs) || x.Requirements.Contains(jobspecs));
            foreach (Job job in ss)
            {
                list.Add(job);
            }


            return View(list);
        }

        /// <summary>
        /// Specific Jobs By salary range
        /// </summary>
        /// <returns></returns>
        public ActionResult JObsspecssal(int jobspecs)
        {

            CareerEntities ent = new CareerEntities();
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            // Both bounds are strict: for 50000, a job paying 40000 to 60000 matches, but one with
            // MinSalary 50000 does not.
            var ss = ent.Jobs.Where(x => x.MaxSalary > jobspecs && x.MinSalary < jobspecs);
            foreach (Job job in ss)
            {
                list.Add(job);
            }

            // Salary results share the JObsspecs view with the keyword results.
            return View("JObsspecs", list);


        }
        //SaveJob or Apply For Job
        /// <summary>
        /// Sends Job Notification towards Employer and Apply Also Saves THe Job to user Account For Later View
        /// </summary>
        /// <param name="Id">Job Id</param>
        /// <returns></returns>
        public ActionResult SaveJob(int Id)
        {
            // Requires a signed-in user in "UID"; anyone else is redirected home before anything
            // is saved.
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userId = (int)Session["UID"];
            SavedJob saved = new SavedJob();
            saved.JobId = Id;
            // Apply_Status is always true here, so saving a job also records an application.
            saved.Apply_Status = true;
            saved.UserId = userId;
            jobs.SaveJob(saved);
            return RedirectToAction("CreateCV", "Profiles");
        }
        public ActionResult Jobs()
        {
            var jobslist = jobs.Jobs();
            return View(jobslist);
        }
        public ActionResult ViewAllJobs(System.Collections.ArrayList jobarray)
        {
            return View(jobarray);
        }
        public ActionResult ViewJobs()
        {
            var jobslist = jobs.ViewJobs();
            // The jobs are rendered through the ViewAllJobs view.
            return View("ViewAllJobs",jobslist);
        }
    }
}
