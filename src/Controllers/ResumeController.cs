/*
 * Holds the resume pages and the resume file upload. Save stores the file under ~/Content/Resume
 * as "{UserID}_{original name}" and records a Resume row whose path is that name;
 * ProfilesController.AddResume later reads that row to serve the file. FileTypes is also used by
 * ProfilesController to check profile uploads.
 */
using Template.Models;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Template.Controllers
{
    public class ResumeController : Controller
    {
        
        /// <summary>
        /// Types a resume or photo may have: Content/Resume is served as it is, so no page or script may go there
        /// </summary>
        public static readonly string[] FileTypes = { ".pdf", ".doc", ".docx", ".odt", ".rtf", ".txt", ".jpg", ".jpeg", ".png", ".gif" };
        public ActionResult Resume()
        {
            return View();
        }
        public ActionResult CreateLetter()
        {
            return View();
        }
        /// <summary>
        /// The upload form is shown only to users with Session["Name"] set.
        /// </summary>
        public ActionResult Upload() {
            if (Session["Name"] != null)
            {
                return View();

            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        [HttpPost]
        public ActionResult Save(Resume resume)
        {
            if (Session["UID"] == null)
                return RedirectToAction("Index", "Home");
            resume.UserID = (int)Session["UID"];
            HttpPostedFileBase file = Request.Files[0];
            // Path.GetFileName drops any folder part of the client-sent name. Example: user 12
            // posting "C:\docs\cv.pdf" gives "12_cv.pdf".
            string FileName = resume.UserID + "_" + Path.GetFileName(file.FileName);
            // A name without an extension yields no match in FileTypes, so the upload is refused.
            if (!FileTypes.Contains(Path.GetExtension(FileName).ToLower()))
                return RedirectToAction("Upload");
            file.SaveAs(Server.MapPath("~/Content/Resume/" + FileName));
            resume.path=FileName;
            CareerEntities career = new CareerEntities();
            // Adds a new row on each upload, and AddResume serves whichever row First finds for
            // the user.
            career.Resumes.Add(resume);
            career.SaveChanges();
            return RedirectToAction("CreateCV","Profiles");
        }
    }
}
