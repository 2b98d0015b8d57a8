/*
 * Serves a signed-in job seeker's own pages: the resume builder and its section forms, saved jobs,
 * downloading an uploaded resume, and applying to a job. Each action reads the user's id from
 * Session["UID"], though some check Session["Name"] first, and a visitor without it is sent to
 * Home/Index. Section saves go through the injected IProfileRepository and then redirect to
 * ResumeBuilder, so that page is where every form post returns. The other actions open their own
 * CareerEntities context and query it directly. Uploaded files are written under ~/Content/Resume
 * with the user id as a name prefix, and AddResume serves them back from there.
 */
using Template.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
namespace Template.Controllers
{
    public class ProfilesController : Controller
    {
        /// <summary>
        /// Keeps the repository that CreateCV, ViewResume and the Save* actions delegate to.
        /// </summary>
        public ProfilesController(IProfileRepository pro)
        {
            profile = pro;
           
        }
        
        /// <summary>
        /// Builds the CV model for the builder page. First throws when the user has no
        /// PersonalInformation row, and the catch then supplies an empty record with FName taken
        /// from Session["Name"], so the view always receives a non-null personal.
        /// </summary>
        public ActionResult ResumeBuilder()
        {
            CV universalmodel = new CV();
            PersonalInformation personal;
            CareerEntities sql = new CareerEntities();
            if (Session["Name"] != null)
            {
                // The session is checked by Name, but the id is read from UID, so both keys must
                // be set at sign-in.
                int id = (int)Session["UID"];
                try
                {
                    personal = sql.PersonalInformations.First(x => x.UId == id);
                    universalmodel.personal = personal;
                    return View(universalmodel);
                }
                catch (Exception e)
                {
                    universalmodel.personal = new PersonalInformation();
                    universalmodel.personal.FName = (Session["Name"] as string);
                    return View(universalmodel);
                }
            }
            else
            {
                // Passes an empty User as route values to the home page.
                return RedirectToAction("Index", "Home", new User());
            }
        }
        /// <summary>
        /// Saves edits to personal details, with an optional uploaded file. Request.Files[0]
        /// requires the form to post at least one file field. An empty file input has ContentLength
        /// 0, which gives a null FileName, so no file is written and the repository receives null.
        /// Example: user 7 uploading "me.png" gives "7_me.png".
        /// </summary>
        public ActionResult SaveEditedPersonalInformation(PersonalInformation person)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            HttpPostedFileBase file = Request.Files[0];
            string FileName = file.ContentLength > 0 ? userid + "_" + Path.GetFileName(file.FileName) : null;
            // The extension check runs before SaveAs, so a rejected type writes nothing to disk
            // and also discards the posted text fields.
            if (FileName != null && !ResumeController.FileTypes.Contains(Path.GetExtension(FileName).ToLower()))
                return RedirectToAction("ResumeBuilder");
            if (FileName != null)
                file.SaveAs(Server.MapPath("~/Content/Resume/" + FileName));
            profile.SaveEditedInfo(person,userid,FileName);
              
            return RedirectToAction("ResumeBuilder");
        }
        /// <summary>
        /// Shows the jobs list from the repository to signed-in users.
        /// </summary>
        public ActionResult CreateCV()
        {
            if (Session["Name"] != null)
            {
                return View(profile.jobs());

            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        /// <summary>
        /// Collects the jobs this user has saved. It loads every Job, then searches each job's
        /// SavedJobs collection for a row with this user id. First throws when there is none, and
        /// the empty catch skips that job. The view receives an untyped ArrayList of Job.
        /// </summary>
        public ActionResult SavedJobs()
        {
            if (Session["Name"] != null)
            {
                int userid = (int)Session["UID"];
                ArrayList savedJobs = new ArrayList();
                CareerEntities sql = new CareerEntities();
                foreach (Job jobs in sql.Jobs.ToList())
                {
                    try{
                        jobs.SavedJobs.First(x => x.UserId == userid);
                        savedJobs.Add(jobs);
                    }
                    catch (Exception e) {
                    }
                }
                return View(savedJobs);
            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        /// <summary>
        /// Removes one saved-job row that matches both the job id and this user's id, so a user
        /// cannot remove another user's bookmark. If no row matches, First throws and the exception
        /// is not caught here.
        /// </summary>
        public ActionResult DeleteSavedJob(int id)
        {
            if (Session["Name"] != null)
            {
                int userid = (int)Session["UID"];
                CareerEntities career = new Models.CareerEntities();
                SavedJob jobs = career.SavedJobs.First(x => x.JobId == id && x.UserId == userid);
                career.SavedJobs.Remove(jobs);
                career.SaveChanges();
                return RedirectToAction("SavedJobs");
            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        /// <summary>
        /// Stamps the session id over any posted UId. It always inserts a new row rather than
        /// updating an existing one; edits go through SaveEditedPersonalInformation.
        /// </summary>
        public ActionResult SavePersonalInformation(PersonalInformation info)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            info.UId = (int)Session["UID"];
            CareerEntities sql = new CareerEntities();
            sql.PersonalInformations.Add(info);
            sql.SaveChanges();
            return RedirectToAction("ResumeBuilder");
        }
        /// <summary>
        /// Sends the user's uploaded resume as a download. The stored path is a bare file name that
        /// is resolved under ~/Content/Resume. CompleteRequest ends the request after the file is
        /// transmitted, and EmptyResult keeps MVC from writing anything more. If the user has no
        /// Resume row, First throws and the user is sent to CreateCV.
        /// </summary>
        public ActionResult AddResume()
        {
            CareerEntities sql = new CareerEntities();
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            try
            {
                Resume temp = sql.Resumes.First(x => x.UserID == userid);
                String filename = temp.path;
                Response.ContentType = "application/octet-stream";
                Response.AppendHeader("Content-Disposition", "attachment;filename=" + filename);
                Response.TransmitFile(Server.MapPath("~/Content/Resume/" + filename));
                HttpContext.ApplicationInstance.CompleteRequest();
                return new EmptyResult();


            }
            catch (Exception e)
            {
                return RedirectToAction("CreateCV", "Profiles");
            }
        }
        /// <summary>
        /// The whole body is inside the try, so a missing UID (the cast of null throws) or a
        /// repository failure also leads to CreateCV.
        /// </summary>
        public ActionResult ViewResume()
        {
            try
            {
                int userid = (int)Session["UID"];
                CVList list = profile.CV(userid);
                return View(list);
            }
            catch (Exception)
            {
                return RedirectToAction("CreateCV", "Profiles");
            }
        }
        /// <summary>
        /// Like the Save* actions after it: require a session, hand the posted entity and the user
        /// id to the repository, then return to the builder.
        /// </summary>
        public ActionResult SaveAcademics(Academic ac)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveAcademic(ac, userid);
            return RedirectToAction("ResumeBuilder");
        }

        public ActionResult SaveProjects(Project pro)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveProjects(pro, userid);
           return RedirectToAction("ResumeBuilder");
        }
        public ActionResult SaveExperience(Exprience ex)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveExperience(ex, userid);
            return RedirectToAction("ResumeBuilder");
            
        }
        public ActionResult SaveSkills(Skill skill)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveSkills(skill,userid);
            return RedirectToAction("ResumeBuilder");
      
            
        }
        public ActionResult SaveAchives(Achievement ac)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveAchive(ac,userid);
            return RedirectToAction("ResumeBuilder");
        }
        public ActionResult SaveLanguage(Language lan)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            profile.SaveLanguages(lan, userid);
            return RedirectToAction("ResumeBuilder");
        
        }
        /// <summary>
        /// Records an application as a ReceivedResume. The row stores the job's name and
        /// organization id, not the job id, and the applicant's first name is copied from
        /// PersonalInformation.
        /// </summary>
        public ActionResult Apply(int id)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            int userid = (int)Session["UID"];
            CareerEntities career = new CareerEntities();
            ReceivedResume res = new ReceivedResume();
            try {
                    Job job = career.Jobs.First(x => x.Id == id);
                    // Loads every ReceivedResume to look for an earlier application. Example: if
                    // the user already has a row with Job "Developer" and OrgId 3 and applies
                    // again to that job, the action returns to the job page without adding a row.
                    List<ReceivedResume> appliedJobs = career.ReceivedResumes.ToList();
                    foreach (ReceivedResume temp in appliedJobs)
                    {
                        if (temp.UserId == userid && temp.UserId != null && temp.Job == job.JobName && temp.OrgId == job.OrganizationId)
                        {
                            return RedirectToAction("JobDetails", "Jobs", new { id = id });
                        }
                    }
                    res.Job = job.JobName;
                    res.UserId = userid;
                    res.OrgId = job.OrganizationId;
                    PersonalInformation person = career.PersonalInformations.First(x => x.UId == userid);
                    res.Name = person.FName;
                    career.ReceivedResumes.Add(res);
                    career.SaveChanges();
                    return RedirectToAction("JobDetails", "Jobs", new { id = id });
            }
            catch (Exception e)
            {
                    if (!career.PersonalInformations.Any(x => x.UId == userid))
                        return RedirectToAction("ResumeBuilder");
                    Job job = career.Jobs.First(x => x.Id == id);
                    res.Job = job.JobName;
                    res.UserId = userid;
                    res.OrgId = job.OrganizationId;
                    PersonalInformation person = career.PersonalInformations.First(x => x.UId == userid);
                    res.Name = person.FName;
                    career.ReceivedResumes.Add(res);
                    career.SaveChanges();
                    return RedirectToAction("JobDetails", "Jobs", new { id = id });
            }
            
           
            
        }
        /// <summary>
        /// Assigned once in the constructor and shared by all actions.
        /// </summary>
        IProfileRepository profile;
        
    }
}
