/*
 * Reads jobs and stores saved jobs through the CareerEntities Entity Framework context. Each
 * method creates its own context, so no tracked state is shared between calls.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Security.Claims;

namespace Template.Models
{
    public class JobRepositry : IJobRepositry
    {
        public Job JobDetails(int id)
        {
            CareerEntities ment = new CareerEntities();
            // First throws InvalidOperationException when no job has this id, so callers get an
            // exception rather than null.
            Job x = ment.Jobs.First(p => p.Id == id);
            return x;
        }
        public void SaveJob(SavedJob save)
        {
            // The collection initializer calls SavedJobs.Add(save) on the new context, which marks
            // the item for insert before SaveChanges writes it.
            CareerEntities ment = new CareerEntities()
            {
                SavedJobs = { save}
            };
            ment.SaveChanges();
        }
        public ArrayList Jobs()
        {
            CareerEntities ment = new CareerEntities();
            ArrayList a = new ArrayList();
            foreach (Job p in ment.Jobs)
            {
                a.Add(p);
            }

            return a;
        }
        /// <summary>
        /// Builds the same full list as Jobs, loading every job row.
        /// </summary>
        public ArrayList ViewJobs()
        {
            ArrayList a = new ArrayList();
            CareerEntities ment = new CareerEntities();
            foreach (Job p in ment.Jobs)
            {
                a.Add(p);
            }
            return a;
        }
    }
}
