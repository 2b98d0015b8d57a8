/*
 * Entity for a job posting. OrganizationId links it to the posting Organization, and
 * EmployerRepository.DeleteJob also finds that organization through CompanyName. The constructor
 * starts SavedJobs as an empty set so a new job has no null collection.
 */
using System;
using System.Collections.Generic;

namespace Template.Models
{
    public partial class Job
    {
        public Job()
        {
            this.SavedJobs = new HashSet<SavedJob>();
        }
    
        public int Id { get; set; }
        public string JobName { get; set; }
        public string CompanyName { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public Nullable<System.DateTime> Date_Posted { get; set; }
        public Nullable<System.DateTime> Date_Expired { get; set; }
        public string Job_Type { get; set; }
        public Nullable<int> OrganizationId { get; set; }
        public string Requirements { get; set; }
        public Nullable<int> Vacancy { get; set; }
        public string Qualification { get; set; }
        public Nullable<int> MinSalary { get; set; }
        public Nullable<int> MaxSalary { get; set; }
        public string Experience { get; set; }
    
        /// <summary>
        /// ProfilesController.SavedJobs searches this collection, job by job, for the current
        /// user's bookmark.
        /// </summary>
        public virtual ICollection<SavedJob> SavedJobs { get; set; }
        public virtual Organization Organization { get; set; }
    }
}
