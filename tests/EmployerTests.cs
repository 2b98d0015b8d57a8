/*
 * Checks the employer side: applying to a job and how the application reaches the employer,
 * posting, editing and deleting jobs, searching, saving and replying to candidates, and sending
 * visitors home. Candidate builds a seeker whose profile carries unique language and country
 * values, so a search can hit just that seeker. Results are read from the pages and, for stored
 * values, straight from the database through Site.Sql.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class EmployerTests
{
    // A signed-in job seeker with personal information, a skill and a language.
    static Site Candidate(out string name, out string language, out string country)
    {
        var site = Site.Seeker(out name);
        language = Site.Unique("Lang");
        country = Site.Unique("Land");
        // The address, career level, experience and salary sent here are checked later on the
        // applicant and candidate pages.
        site.Post("Profiles/SavePersonalInformation", "FName", name, "LName", "Q", "Email", name + "@cv.test", "Country", country,
            "Address", "Main street", "CareerLevel", "Senior", "Expereince", "7 years", "ExpectedSalary", "99");
        site.Post("Profiles/SaveSkills", "Title", "Splicing");
        site.Post("Profiles/SaveLanguage", "Name", language, "Proficiency", "Fluent");
        return site;
    }

    [Fact]
    public void ApplicationReachesTheEmployerOnce()
    {
        var employer = Site.Employer(out _);
        string job = Site.Unique("Rigger");
        string id = employer.PostJob(job);
        var seeker = Candidate(out string name, out _, out _);
        // A seeker with a profile is sent back to the job details; a second apply to the same job
        // adds no ReceivedResume row, while applying to another job adds one, so the count goes 1
        // then 2.
        seeker.Get("Profiles/Apply/" + id);
        Assert.Equal("/Jobs/JobDetails/" + id, seeker.Path);
        seeker.Get("Profiles/Apply/" + id);
        Assert.Equal("1", Site.Sql($"SELECT COUNT(*) FROM ReceivedResume WHERE Name = '{name}'"));
        seeker.Get("Profiles/Apply/" + employer.PostJob(Site.Unique("Diver")));
        Assert.Equal("2", Site.Sql($"SELECT COUNT(*) FROM ReceivedResume WHERE Name = '{name}'"));
        // A seeker without saved personal information is sent to the resume builder instead of
        // applying.
        var noCv = Site.Seeker(out _);
        noCv.Get("Profiles/Apply/" + id);
        Assert.Equal("/Profiles/ResumeBuilder", noCv.Path);

        string received = employer.Get("Employer/SearchCV");
        // The received list must show the applicant's name and the job title side by side in one
        // row.
        Assert.Contains($"<td>{name}</td><td>{job}</td>", received);
        string applicant = employer.Get("Employer/ApplicantDetails?name=" + name);
        // The applicant page joins the job title with the seeker's profile details.
        foreach (string text in new[] { job, "Main street", "Senior", "Bachelor", "7 years" }) Assert.Contains(text, applicant);
        string candidate = employer.Get("Employer/CandidateDetails?name=" + name);
        foreach (string text in new[] { "Main street", "99", "Splicing" }) Assert.Contains(text, candidate);
    }

    [Fact]
    public void EmployerPostsEditsAndDeletesAJob()
    {
        var employer = Site.Employer(out string company);
        string job = Site.Unique("Fitter");
        string id = employer.PostJob(job, "Location", "Oslo", "Requirements", "Ropes", "Date_Posted", "2026-12-01", "Vacancy", "2");
        Assert.Contains(job, employer.Get("Employer/EmployerJobs"));
        Assert.Contains(job, new Site().Get("Jobs/Jobs"));

        var form = new List<string>();
        // Every input on the edit form is sent back as it was, except the one whose value is the
        // job title, which gets Lead appended; the pattern needs name before value inside each
        // input tag.
        foreach (Match m in Regex.Matches(employer.Get("Employer/EditJob/" + id), "<input[^>]*name=\"(\\w+)\"[^>]*value=\"([^\"]*)\""))
            form.AddRange(new[] { m.Groups[1].Value, m.Groups[2].Value == job ? job + " Lead" : m.Groups[2].Value });
        employer.Post("Employer/Edit", form.ToArray());
        Assert.Equal("/Employer/EmployerJobs", employer.Path);
        // The stored row is read field by field, showing the edit changed only the title and kept
        // the company, place, requirements, vacancy and date.
        Assert.Equal($"{job} Lead|{company}|Oslo|Ropes|2|2026-12-01 00:00:00",
            Site.Sql($"SELECT CONCAT_WS('|', JobName, CompanyName, Location, Requirements, Vacancy, Date_Posted) FROM Job WHERE Id = {id}"));

        var other = Site.Employer(out _);
        // A second employer's edit and delete of this job must have no effect, since the edited
        // title is still listed afterwards.
        other.Post("Employer/Edit", "Id", id, "JobName", "Taken");
        other.Get("Employer/DeleteJob/" + id);
        Assert.Contains($"{job} Lead", new Site().Get("Jobs/Jobs"));

        // Two seekers save the job, so the delete must remove several SavedJob rows, not just one.
        Site.Seeker(out _).Get("Jobs/SaveJob/" + id);
        Site.Seeker(out _).Get("Jobs/SaveJob/" + id);
        employer.Get("Employer/DeleteJob/" + id);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM SavedJob WHERE JobId = " + id));
        Assert.DoesNotContain(job, employer.Get("Employer/EmployerJobs"));
        Assert.DoesNotContain(job, new Site().Get("Jobs/Jobs"));
    }

    [Fact]
    public void SearchSaveAndReplyToACandidate()
    {
        var employer = Site.Employer(out _);
        Candidate(out string name, out string language, out string country);
        // The skill parameter is expected to match the candidate's language, and the location
        // parameter the country, each returning this candidate's row.
        Assert.Contains($"<td>{name} Q</td>", employer.Get("Employer/Searched?skill=" + language));
        Assert.Contains($"<td>{name} Q</td><td>Main street {country}</td>", employer.Get("Employer/Searched?location=" + country));

        // The saved resume is stored under the first name alone with the 7 years experience; a
        // second seeker's first name is this name minus its first letter, so it is contained in
        // the first, yet their candidate page must show their own Side street address.
        employer.Get("Employer/SaveResume?name=" + name + " Q");
        Site.Seeker(out _).Post("Profiles/SavePersonalInformation", "FName", name.Substring(1), "Address", "Side street");
        Assert.Contains("Side street", employer.Get("Employer/CandidateDetails?name=" + name.Substring(1)));
        Assert.Equal("7 years", Site.Sql($"SELECT Experience FROM SavedResume WHERE UserName = '{name}'"));

        // The reply form is prefilled with the candidate's e-mail; sending stores subject and
        // message in Inbox under the candidate's name and returns to SearchCV.
        string reply = employer.Get("Employer/Reply?name=" + name);
        Assert.Contains(name + "@cv.test", reply);
        employer.Post("Employer/SendResponse", "ResName", name, "Email", name + "@cv.test", "Subject", "Interview", "Message", "Come on Monday");
        Assert.Equal("/Employer/SearchCV", employer.Path);
        Assert.Equal("Interview Come on Monday", Site.Sql($"SELECT CONCAT(Subject, ' ', Message) FROM Inbox WHERE ResName = '{name}'"));
    }

    [Fact]
    public void EmployerPagesSendAVisitorHome()
    {
        var site = new Site();
        // A visitor who is not signed in must get the home page for every employer page listed.
        foreach (string page in new[] { "Employer/PostJobs", "Employer/EmployerJobs", "Employer/EditJob/1", "Employer/Edit", "Employer/DeleteJob/1" })
            Assert.Contains("Find a job", site.Get(page));
    }
}
