/*
 * Serves organization accounts: posting, listing, editing and deleting their jobs, reviewing
 * received resumes, searching candidate profiles, saving a resume and replying to applicants. Most
 * actions require an organization session, checking the "OName" or "OID" key set by
 * AccountsController.SignIn, and read the organization id from Session["OID"]. Job changes go
 * through the injected IEmployer, but ownership checks, the candidate search, applicant details
 * and saved resumes query CareerEntities directly.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Template.Models;

namespace Template.Controllers
{
    public class EmployerController : Controller
    {
        private IEmployer emp;
        public EmployerController(IEmployer emp) 
        {
            this.emp = emp;
        }      
        /// <summary>
        /// Helper Action Result For Forms
        /// </summary>
        /// <returns></returns>
        public ActionResult Employer()
        {
            return View();
        }


        /// <summary>
        /// Defining Posting Jobs For Employer
        /// </summary>
        /// <returns></returns>
        public ActionResult PostJobs()
        {
            if (Session["OName"] != null)
                return View();
            return RedirectToAction("Index", "Home");
        }
        public ActionResult EmployerJobs()
        {
            if (Session["OName"] != null)
            {

                // The cast assumes "OID" holds an int whenever "OName" is set; SignIn sets both
                // together.
                int Id = (int)Session["OID"];
                System.Collections.ArrayList jobs = emp.EmployerJobs(Id);
                return View(jobs);
            }
            return RedirectToAction("Index", "Home");
        }
        
        public ActionResult PostJob(Job job)
        {
            if (Session["OName"] != null)
            {
                // The organization id and company name always come from the session and replace
                // whatever the form posted.
                job.OrganizationId = (int)Session["OID"] ;
                job.CompanyName = (string)Session["OName"];
                emp.PostJob(job);
                // TempData keeps the message across the redirect to the Employer form page.
                TempData["Success"] = "Job Has Been Posted";
                return RedirectToAction("Employer", "Employer");
            }
            return RedirectToAction("Index", "Home");

        }
        public ActionResult EditJob(int id)
        {
            if (Session["OName"] != null)
            {
                Job job = emp.EditJob(id);
                return View(job);
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult Edit(Job job)
        {
            
            if (Session["OName"] == null)
                return RedirectToAction("Index", "Home");
            int Id = (int)Session["OID"];
            job.OrganizationId = Id;
            // The edit is applied only when a job with this id already belongs to the signed-in
            // organization; otherwise nothing changes and the same redirect follows.
            if (new CareerEntities().Jobs.Any(x => x.Id == job.Id && x.OrganizationId == Id))
                emp.Edit(job);
            return RedirectToAction("EmployerJobs");
        }
        public ActionResult DeleteJob(int id)
        {
            if (Session["OName"] == null)
                return RedirectToAction("Index", "Home");
            int Id = (int)Session["OID"];
            CareerEntities career = new CareerEntities();
            // Uses the same ownership check as Edit, so a job of another organization is left
            // untouched.
            if (career.Jobs.Any(x => x.Id == id && x.OrganizationId == Id))
                emp.DeleteJob(id);
            return RedirectToAction("EmployerJobs"); 
        }
        public ActionResult SearchCV()
        {
            if (Session["OID"] == null)
                return RedirectToAction("Index", "Home");
            int id = (int)Session["OID"];
            return View(emp.Recieved(id));
        }
        /// <summary>
        /// Builds a candidate list in two passes and appends the results of both, so one person may
        /// appear more than once; any exception sends the employer back to SearchCV.
        /// </summary>
        public ActionResult Searched(string education,string expe, string skill, string skill2, string skill3,string location)
        {
            try
            { 
            CareerEntities ent = new CareerEntities();
            System.Collections.ArrayList results = new System.Collections.ArrayList();
            
            // A language row matches if its name contains any of the three skills: for skills
            // "SQL", "C#" and "Java", a "C#" row matches and its owner's profile becomes one
            // candidate; rows whose user has no profile are skipped.
            foreach (Language skills in ent.Languages.Where(x=>x.Name.Contains(skill)||x.Name.Contains(skill2)||x.Name.Contains(skill3)).ToList())
            {
                PersonalInformation info = ent.PersonalInformations.FirstOrDefault(x => x.UId == skills.UserId);
                if (info == null)
                    continue;
                RequiredCandidate can = new RequiredCandidate();
                can.name = info.FName+" "+info.LName;
                can.Location = info.Address;
                can.Experience = info.Expereince;
                can.ExpectedSalary = info.ExpectedSalary.ToString();
                results.Add(can);
            }
          
            // The second pass takes profiles whose country contains location or whose experience
            // contains expe; here the location shown joins address and country, while the first
            // pass shows the address alone.
            var li = ent.PersonalInformations.Where(x => x.Country.Contains(location)||x.Expereince.Contains(expe));
            foreach (PersonalInformation pos in li)
            {
                RequiredCandidate can = new RequiredCandidate();
                can.name = pos.FName + " " + pos.LName;
                can.Location = pos.Address + " " + pos.Country;
                can.ExpectedSalary = pos.ExpectedSalary.ToString();
                can.Experience = pos.Expereince;
                results.Add(can);
            }
            return View(results);
         }
            catch (Exception )
            {
                return RedirectToAction("SearchCV");
            }
        }


        public ActionResult CandidateDetails(string name)
        {
            if (Session["OID"] == null)
                return RedirectToAction("Index", "Home");
            int id = (int)Session["OID"];
            return PartialView(emp.Candidate(name,id));
        }
        public ActionResult ApplicantDetails(string name)
        {
            if (Session["OID"] == null)
                return RedirectToAction("Index", "Home");
            int id = (int)Session["OID"];
            CareerEntities ent = new CareerEntities();

            // First throws when no received resume has this name for the organization, or when its
            // user has no profile or account; this action has no catch.
            ReceivedResume rec = ent.ReceivedResumes.First(x => x.Name.Equals( name) && x.OrgId == id);
            PersonalInformation person=ent.PersonalInformations.First(x=>x.UId == rec.UserId);
            User user=ent.Users.First(x=>x.Id == rec.UserId);
            Applicant applicant=new Applicant();
            applicant.Name=name;
            applicant.Address=person.Address;
            applicant.CareerLevel=person.CareerLevel;
            applicant.EducationLevel=user.EducationLevel;
            applicant.Experience=person.Expereince;
            applicant.Job=rec.Job;
            return PartialView(applicant);
        }
        public ActionResult SaveResume(string name)
        {
            if (Session["OID"] == null)
                return RedirectToAction("Index", "Home");
             int id = (int)Session["OID"];
            CareerEntities ent = new CareerEntities();
            SavedResume res = new SavedResume();
            // Only the first space-separated word is kept, so "A B" looks up the first profile
            // whose first name is "A".
            string[] names = name.Split(' ');
            var tempname = names[0];
          // First throws when no profile has that first name.
          var info = ent.PersonalInformations.First(x => x.FName.Equals(tempname));
            res.UserName = tempname;
            res.Experience = info.Expereince;
            res.OrganizationId =id;
            ent.SavedResumes.Add(res);
            ent.SaveChanges();
            // Redirects to Searched without any search terms.
            return RedirectToAction("Searched"); 
        }
        public ActionResult Reply(string name)
        {
          Inbox inbox = emp.Reply(name);
            return View(inbox);
        }
  public ActionResult SendResponse(Inbox inb)
        {
            if (Session["OID"] == null)
                return RedirectToAction("Index", "Home");
              // The replying organization is always taken from the session, not from the posted
              // form.
              inb.OrgId = (int)Session["OID"]; 
            emp.Response(inb);
            return RedirectToAction("SearchCV");
        }

    }
}
