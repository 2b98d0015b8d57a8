/*
 * Updates a job seeker's personal information, stores CV entries and assembles a CVList from all
 * of a user's rows. One CareerEntities context lasts as long as the repository, so every method
 * shares its tracked entities, and each save method commits at once with SaveChanges. Child rows
 * are linked to their owner only through the UserId that is set here from the id argument.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Security.Claims;


namespace Template.Models
{
    public class ProfileRepository : IProfileRepository
    {
        /// <summary>
        /// This context is shared, so entities loaded by one call stay tracked for later calls on
        /// the same instance.
        /// </summary>
        CareerEntities ce = new CareerEntities();
        public void SaveEditedInfo(PersonalInformation person,int userid,string path)
        {
            // Loads the stored record to update. First throws if the user has no personal
            // information row.
            PersonalInformation x = ce.PersonalInformations.First(p => p.UId == userid);
            x.FName = person.FName;
            x.LName = person.LName;
            x.Father_sName = person.Father_sName;
            x.Email = person.Email;
            x.DOB = person.DOB;
            x.Country = person.Country;
            x.CNIC = person.CNIC;
            x.CareerLevel = person.CareerLevel;
            x.Address = person.Address;
            x.About = person.About;
            x.ExpectedSalary = person.ExpectedSalary;
            x.LinkedIn = person.LinkedIn;
            x.Mobile = person.Mobile;
            x.UId = userid;
            // A null path keeps the current picture, so saving only text fields leaves ProfilePic
            // unchanged.
            x.ProfilePic = path ?? x.ProfilePic;

            // Also stamps the caller's object with the user id, and the caller can see this change
            // after the call.
            person.UId = userid;

            // Marking the entry Modified makes SaveChanges write every column, not only the ones
            // that changed.
            ce.Entry(x).State = System.Data.Entity.EntityState.Modified;
            ce.SaveChanges();
        }
        public CVList CV(int userid)
        {
            try
            {
                CVList cv = new CVList();
                // retrives data details personal data from db
                PersonalInformation person = ce.PersonalInformations.First(x => x.UId == userid);
                // These Where calls build deferred queries. Each one runs against the database
                // only when its foreach loop below enumerates it.
                var aca = ce.Academics.Where(x => x.UserId == userid);
                var lang = ce.Languages.Where(x => x.UserId == userid);
                var skill = ce.Skills.Where(x => x.UserId == userid);
                var pro = ce.Projects.Where(x => x.UserId == userid);
                var ach = ce.Achievements.Where(x => x.UserId == userid);
                var exp = ce.Expriences.Where(x => x.UserId == userid);
                cv.person = person;
                // adding prsnl data to cv
                foreach (Academic a in aca)
                {
                    cv.academics.Add(a);
                }
                foreach (Exprience e in exp)
                {
                    cv.expe.Add(e);
                }
                foreach (Language l in lang)
                {
                    cv.langus.Add(l);
                }
                foreach (Achievement a in ach)
                {
                    cv.achives.Add(a);
                }
                foreach (Project p in pro)
                {
                    cv.projects.Add(p);
                }
                foreach (Skill s in skill)
                {
                    cv.skills.Add(s);
                }
                return cv;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing personal record or a database error, returns null
                // instead of a partly filled CV, so callers must check for null.
                return null;
            }
        }
        public void SaveAcademic(Academic ac,int id)
        {
            // The id argument overrides any UserId already on the incoming entry and ties the new
            // row to that user. The other Save methods follow the same pattern.
            ac.UserId = id;
            ce.Academics.Add(ac);
            ce.SaveChanges();
        }
        public void SaveProjects(Project pro, int id)
        {
            pro.UserId = id;
            ce.Projects.Add(pro);
            ce.SaveChanges();
        }
        public void SaveAchive(Achievement ac, int id)
        {
            ac.UserId = id;
            ce.Achievements.Add(ac);
            ce.SaveChanges();
        }
        public void SaveLanguages(Language lan, int id)
        {
            lan.UserId = id;
            ce.Languages.Add(lan);
            ce.SaveChanges();
        }
        public void SaveSkills(Skill skill, int id)
        {
            skill.UserId = id;
            ce.Skills.Add(skill);
            ce.SaveChanges();
        }
        public void SaveExperience(Exprience ex, int id)
        {
            ex.UserId = id;
            ce.Expriences.Add(ex);
            ce.SaveChanges();
        }
        public ArrayList jobs()
        {
            ArrayList arr = new ArrayList();
            // Enumerates every job through the shared context into a new list.
            foreach (Job x in ce.Jobs)
            {
                arr.Add(x);
            }
            return arr;
        }
    }
}
