/*
 * Declares the employer operations: listing and editing an employer's jobs, viewing received items
 * and candidate details, and replying through Inbox objects.
 */
namespace Template.Models
{
    using System;
    using System.Collections;
    public interface IEmployer
    {
        ArrayList EmployerJobs(int id);
        void PostJob(Job job);
        Job EditJob(int id);
        void Edit(Job job);
        void DeleteJob(int id);
        ArrayList Recieved(int id);
        CandidateDetails Candidate(String name,int id);
        Inbox Reply(String name);
        void Response(Inbox inb);
    }
}
