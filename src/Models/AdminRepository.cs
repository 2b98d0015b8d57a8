/*
 * Admin data access over one CareerEntities context kept for the repository's lifetime. It
 * provides site totals, full listings, single-record lookups and cascading deletes. Listings copy
 * each entity into an untyped ArrayList. Each delete first marks the dependent rows for removal
 * and then the parent row, and commits them with one SaveChanges at the end, so the removals are
 * saved together or not at all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Template.Models
{
    
    public class AdminRepository:IAdminRepository
    {
        /// <summary>
        /// Shared by every method, so entities it has loaded stay tracked for as long as the
        /// repository exists.
        /// </summary>
        CareerEntities career = new CareerEntities();
        /// <summary>
        /// Information overwrites and returns this same instance on every call, so an earlier
        /// result changes when the method is called again.
        /// </summary>
        AdminInformation admin = new AdminInformation();
        public AdminInformation Information()
        {
            admin.jobcount = career.Jobs.Count();
            admin.organization = career.Organizations.Count();
            admin.user = career.Users.Count();
            return admin;
        }
        public ArrayList Employers()
        {
            ArrayList emp = new ArrayList();
            foreach (Organization org in career.Organizations) {
                 emp.Add(org);
            }
            return emp;
        }
        public ArrayList Users()
        {
            ArrayList users = new ArrayList();
            foreach (User user in career.Users)
            {
                users.Add(user);
            }
            return users;
        }
        public ArrayList Jobs()
        {
            ArrayList jobs = new ArrayList();
            foreach (Job job in career.Jobs)
            {
                jobs.Add(job);
            }
            return jobs;
        }
        /// <summary>
        /// The detail lookups use First, which throws InvalidOperationException when no row has the
        /// id.
        /// </summary>
        public User UserDetail(int id) {
            User user = career.Users.First(x=>x.Id==id);
            return user;
        }
        public Job JobDetail(int id)
        {
            Job job = career.Jobs.First(x => x.Id == id);
            return job;
        }
        public Organization EmpDetails(int id) {
            Organization emp = career.Organizations.First(x=>x.Id==id);
            return emp;
        }
        /// <summary>
        /// Saved-job rows for the job are removed before the job itself, because they point to it
        /// by JobId.
        /// </summary>
        public void DeleteJob(int id) {
            var saved = career.SavedJobs.Where(x => x.JobId== id);
            foreach (SavedJob j in saved) {
                career.SavedJobs.Remove(j);
            }
            Job delete = career.Jobs.First(x => x.Id == id);
            career.Jobs.Remove(delete);
            career.SaveChanges();
        }
        /// <summary>
        /// Removal order: saved resumes of the organization, saved jobs pointing at its jobs, its
        /// jobs, then the organization.
        /// </summary>
        public void DeleteEmp(int id) {
            var resume = career.SavedResumes.Where(x => x.OrganizationId == id);
               foreach (SavedResume r in resume) {
                 career.SavedResumes.Remove(r);
            }
               career.SavedJobs.RemoveRange(career.SavedJobs.Where(x => x.Job.OrganizationId == id));
               var job = career.Jobs.Where(x => x.OrganizationId == id);
               foreach (Job j in job)
               {
                   career.Jobs.Remove(j);
               }
               Organization emp = career.Organizations.First(x => x.Id == id);
               career.Organizations.Remove(emp);
               career.SaveChanges();
        }
        /// <summary>
        /// Removes the user's personal information, languages, projects, saved jobs, skills,
        /// academics, achievements, resumes and experience, then the User row itself.
        /// </summary>
        public void DeleteUser(int id) {
           var info = career.PersonalInformations.Where(x => x.UId == id);
                 foreach (PersonalInformation pers in info) {
                     career.PersonalInformations.Remove(pers);
                 }
                 var lan = career.Languages.Where(x => x.UserId== id);
                 foreach (Language l in lan)
                 {
                     career.Languages.Remove(l);
                 }
                 var pro = career.Projects.Where(x => x.UserId == id);
                 foreach (Project p in pro)
              {
                  career.Projects.Remove(p);
              }
                 var saved = career.SavedJobs.Where(x => x.UserId == id);
                 foreach (SavedJob j in saved)
                 {
                     career.SavedJobs.Remove(j);
                 }
                 var skill = career.Skills.Where(x => x.UserId == id);
                 foreach (Skill s in skill)
                 {
                     career.Skills.Remove(s);
                 }
                var acad = career.Academics.Where(x => x.UserId == id);
                foreach (Academic a in acad)
                 {
                     career.Academics.Remove(a);
                 }
                 var achive = career.Achievements.Where(x => x.UserId == id);
                 foreach (Achievement a in achive)
                 {
                     career.Achievements.Remove(a);
                 }
                 var resume = career.Resumes.Where(x => x.UserID == id);
                 foreach (Resume r in resume)
                 {
                     career.Resumes.Remove(r);
                 }
                 var exp = career.Expriences.Where(x => x.UserId == id);
                 foreach (Exprience e in exp)
                 {
                     career.Expriences.Remove(e);
                 }
             User delete = career.Users.First(x => x.Id == id);
             career.Users.Remove(delete);
             career.SaveChanges();
        }
    }
}
