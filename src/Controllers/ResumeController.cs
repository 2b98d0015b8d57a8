using Template.Models;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace Template.Controllers
{
    public class ResumeController : Controller
    {
        
        public ActionResult Resume()
        {
            return View();
        }
        public ActionResult CreateLetter()
        {
            return View();
        }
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
            resume.UserID = (int)Session["UID"];
            HttpPostedFileBase file = Request.Files[0];
            file.SaveAs(Server.MapPath("~/Content/Resume/" + Path.GetFileName(file.FileName)));
            string FileName = Path.GetFileName(file.FileName);
            string path = FileName.ToString();
            resume.path=path;
            CareerEntities career = new CareerEntities();
            career.Resumes.Add(resume);
            career.SaveChanges();
            return RedirectToAction("CreateCV","Profiles");
        }
    }
}
