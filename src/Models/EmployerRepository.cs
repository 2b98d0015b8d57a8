/*
 * Employer data access on one CareerEntities field: an organization's jobs and received
 * applications, applicant lookup, posting, editing and deleting jobs, and sending Inbox messages.
 * Applicants are matched to PersonalInformation by FName, and also by Email in Response, rather
 * than by user id, because ReceivedResume stores the applicant's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Template.Models
{
    public class EmployerRepository : IEmployer
    {
        public ArrayList EmployerJobs(int id)
        {
            ArrayList mylist = new ArrayList();
            foreach (Job job in ce.Jobs.Where(x=>x.OrganizationId==id))
            {
                mylist.Add(job);
            }  
            
            return mylist;
        }
        public ArrayList Recieved(int id)
        {
            ArrayList mylist = new ArrayList();
            foreach (ReceivedResume res in ce.ReceivedResumes.Where(x=>x.OrgId==id))
            {
                mylist.Add(res);
            }
            return mylist;
        }
        /// <summary>
        /// Uses only the first space-separated word of the name. Example: "Ali Khan" looks up FName
        /// "Ali", and the first matching PersonalInformation is used; First throws if none matches.
        /// The empty catch keeps whatever skill titles were added before a query failure.
        /// </summary>
        public CandidateDetails Candidate(String name,int id) {
            String[] temps = name.Split(' ');
            String tempname = temps[0];
            PersonalInformation person =  ce.PersonalInformations.First(x=>x.FName.Equals(tempname));
            
            CandidateDetails details = new CandidateDetails();
            details.Name = name;
            details.Address = person.Address;
            details.CareerLevel = person.CareerLevel;
            details.Expected = person.ExpectedSalary.ToString();
            details.Experience = person.Expereince;
            try {
                foreach (Skill skill in ce.Skills.Where(x => x.UserId == person.UId))
                {
                    details.skills.Add(skill.Title);
                }
            }
            
            catch(Exception){
            
            }
            return details;
            
          
        }
        public void PostJob(Job job) {
            ce.Jobs.Add(job);
            ce.SaveChanges();
        }
        public Job EditJob(int id)
        {
            Job temp = ce.Jobs.First(x => x.Id == id);
            return temp;
        }
        /// <summary>
        /// Attaches the posted job and marks the whole entity modified, so every column is written
        /// from the posted values, including fields the form left null.
        /// </summary>
        public void Edit(Job job)
        {
            ce.Entry(job).State=System.Data.Entity.EntityState.Modified;
            ce.SaveChanges();
        }
        /// <summary>
        /// Prefills a message with the recipient's name and the email of the first
        /// PersonalInformation having that FName; the caller supplies the remaining fields.
        /// </summary>
        public Inbox Reply(String name)
        {
            PersonalInformation info = ce.PersonalInformations.First(x => x.FName.Equals(name));
            Inbox inb = new Inbox();
            inb.ResName = name;
            inb.Email = info.Email;
            return inb;
        }
        /// <summary>
        /// Finds the recipient by both name and email to set UserId before the message is stored.
        /// </summary>
        public void Response(Inbox inb)
        {
            PersonalInformation temp = ce.PersonalInformations.First(x => x.FName.Equals(inb.ResName) && x.Email.Equals(inb.Email));
            inb.UserId = temp.UId;
            ce.Inboxes.Add(inb);
            ce.SaveChanges();
        }
        /// <summary>
        /// Finds the organization through the job's CompanyName, then fetches the job again,
        /// requiring that it belongs to that organization; either First throws if nothing matches.
        /// Saved-job rows go first, and if that save fails the catch tries removing the job alone.
        /// </summary>
        public void DeleteJob(int id)
        {
            Job temp = ce.Jobs.First(x=>x.Id==id);
            Organization org = ce.Organizations.First(x => x.Name.Equals(temp.CompanyName));
            Job job = ce.Jobs.First(x => x.OrganizationId == org.Id && x.Id == temp.Id);
            try {
                ce.SavedJobs.RemoveRange(ce.SavedJobs.Where(x => x.JobId == id));
                ce.Jobs.Remove(job);
                ce.SaveChanges();
            }
            catch (Exception) {
                ce.Jobs.Remove(job);
                ce.SaveChanges();
            }
        }
        /// <summary>
        /// Created with the repository and used by all of its methods.
        /// </summary>
        CareerEntities ce = new   CareerEntities();
    }
}
