using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Template.Models
{
    
    public class AdminRepository:IAdminRepository
    {
        CareerEntities career = new CareerEntities();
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
            foreach (Organization user in career.Organizations) {
                 emp.Add(user);
            }
            return emp;
        }
        public ArrayList Users()
        {
            ArrayList emp = new ArrayList();
            foreach (User user in career.Users)
            {
                emp.Add(user);
            }
            return emp;
        }
        public ArrayList Jobs()
        {
            ArrayList emp = new ArrayList();
            foreach (Job user in career.Jobs)
            {
                emp.Add(user);
            }
            return emp;
        }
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
        public void DeleteJob(int id) {
            var job = career.SavedJobs.Where(x => x.JobId== id);
            foreach (SavedJob j in job) {
                career.SavedJobs.Remove(j);
            }
            Job delete = career.Jobs.First(x => x.Id == id);
            career.Jobs.Remove(delete);
            career.SaveChanges();
        }
        public void DeleteEmp(int id) {
            var resume = career.SavedResumes.Where(x => x.OrganizationId == id);
               foreach (SavedResume j in resume) {
                 career.SavedResumes.Remove(j);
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
        public void DeleteUser(int id) {
           var info = career.PersonalInformations.Where(x => x.UId == id);
                 foreach (PersonalInformation pers in info) {
                     career.PersonalInformations.Remove(pers);
                 }
                 var lan = career.Languages.Where(x => x.UserId== id);
                 foreach (Language pers in lan)
                 {
                     career.Languages.Remove(pers);
                 }
                 var pro = career.Projects.Where(x => x.UserId == id);
                 foreach (Project pers in pro)
              {
                  career.Projects.Remove(pers);
              }
                 var saved = career.SavedJobs.Where(x => x.UserId == id);
                 foreach (SavedJob pers in saved)
                 {
                     career.SavedJobs.Remove(pers);
                 }
                 var skill = career.Skills.Where(x => x.UserId == id);
                 foreach (Skill pers in skill)
                 {
                     career.Skills.Remove(pers);
                 }
                var acad = career.Academics.Where(x => x.UserId == id);
                foreach (Academic pers in acad)
                 {
                     career.Academics.Remove(pers);
                 }
                 var achive = career.Achievements.Where(x => x.UserId == id);
                 foreach (Achievement pers in achive)
                 {
                     career.Achievements.Remove(pers);
                 }
                 var resume = career.Resumes.Where(x => x.UserID == id);
                 foreach (Resume pers in resume)
                 {
                     career.Resumes.Remove(pers);
                 }
                 var exp = career.Expriences.Where(x => x.UserId == id);
                 foreach (Exprience pers in exp)
                 {
                     career.Expriences.Remove(pers);
                 }
             User delete = career.Users.First(x => x.Id == id);
             career.Users.Remove(delete);
             career.SaveChanges();
        }
    }
}
