/*
 * Checks the job seeker's side: browsing, searching and filtering jobs, saving personal
 * information and a photo, filling every CV section, uploading a resume file, saving jobs and
 * sending visitors home. PostedJob has a new employer post a job with a unique name and place and
 * a fixed salary range of 100 to 500, then returns its id, so each test can find its own job among
 * others. Checks read the page text or, for files, the exact bytes of the response.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SeekerTests
{
    static string PostedJob(out string name, out string place)
    {
        name = Site.Unique("Welder");
        place = Site.Unique("Town");
        // Requirements embeds the job name so the keyword filter can match only this job; the 100
        // to 500 range is what the salary filter is tested against.
        return Site.Employer(out _).PostJob(name, "Location", place, "Requirements", "TIG " + name, "Experience", "3 years",
            "MinSalary", "100", "MaxSalary", "500", "Description", "Welds frames");
    }

    [Fact]
    public void BrowseListsAPostedJobAndDetailsShowIt()
    {
        string id = PostedJob(out string name, out string place);
        var site = new Site();
        Assert.Contains(name, site.Get("Jobs/Jobs"));
        Assert.Contains(name, site.Get("Jobs/ViewJobs"));
        Assert.Contains("<h1>Jobs</h1>", site.Get("Home/ViewAllJobs"));
        Assert.Contains("<h1>Jobs</h1>", site.Get("Jobs/ViewAllJobs"));
        string details = site.Get("Jobs/JobDetails/" + id);
        Assert.Contains("Welds frames", details);
        Assert.Contains("/Profiles/Apply/" + id, details);
        Assert.Contains("/Jobs/SaveJob/" + id, details);
    }

    [Fact]
    public void SearchByTitleOrLocation()
    {
        PostedJob(out string name, out string place);
        var site = new Site();
        // A fragment of the name from its third character on still finds the job, so the title
        // search matches part of a title.
        Assert.Contains(name, site.Get("Home/JobSearch?job=" + name.Substring(2)));
        Assert.Contains(name, site.Get("Home/JobSearch?location=" + place));
        Assert.DoesNotContain(name, site.Get("Home/JobSearch?job=nothing-like-it&location=nowhere"));
    }

    [Fact]
    public void FilterByKeywordAndSalary()
    {
        PostedJob(out string name, out _);
        var site = new Site();
        Assert.Contains(name, site.Get("Jobs/JObsspecs?jobspecs=TIG " + name));
        Assert.DoesNotContain(name, site.Get("Jobs/JObsspecs?jobspecs=nothing-like-it"));
        // 300 lies inside 100 to 500 and finds the job, while 900 is above the maximum and does
        // not.
        Assert.Contains(name, site.Get("Jobs/JObsspecssal?jobspecs=300"));
        Assert.DoesNotContain(name, site.Get("Jobs/JObsspecssal?jobspecs=900"));
    }

    [Fact]
    public void CheckEmailKnowsSavedPersonalInformation()
    {
        var site = Site.Seeker(out string name);
        site.Post("Profiles/SavePersonalInformation", "FName", name, "Email", name + "@cv.test");
        // CheckEmail answers with the literal text true or false, based on the e-mail saved in
        // personal information.
        Assert.Equal("true", site.Get("Accounts/CheckEmail?Email=" + name + "@cv.test"));
        Assert.Equal("false", site.Get("Accounts/CheckEmail?Email=" + Site.Unique("nobody") + "@cv.test"));
    }

    [Fact]
    public void PersonalInformationSavedThenEditedWithPhoto()
    {
        var site = Site.Seeker(out string name);
        // Before any save the builder offers the save action; afterwards it offers the edit action
        // with the stored values filled in.
        Assert.Contains("SavePersonalInformation", site.Get("Profiles/ResumeBuilder"));
        site.Post("Profiles/SavePersonalInformation", "FName", name, "Country", "Chile", "DOB", "1990-02-03");
        string builder = site.Get("Profiles/ResumeBuilder");
        Assert.Contains("SaveEditedPersonalInformation", builder);
        Assert.Contains("value=\"Chile\"", builder);
        string photo = name + ".png";
        site.Upload("Profiles/SaveEditedPersonalInformation", photo, new byte[] { 1, 2, 3 }, "FName", name, "LName", "Edited", "Country", "Peru");
        Assert.Equal("/Profiles/ResumeBuilder", site.Path);
        string cv = site.Get("Profiles/ViewResume");
        Assert.Contains(name + " Edited", cv);
        Assert.Contains("Peru", cv);
        // The photo's link is taken from the CV page and fetched, and must return the three
        // uploaded bytes unchanged.
        string src = Regex.Match(cv, "Content/Resume/[^\"]*" + photo).Value;
        site.Get(src);
        Assert.Equal(new byte[] { 1, 2, 3 }, site.Response.Content.ReadAsByteArrayAsync().Result);
        // An upload with an empty file name and no bytes must keep the earlier photo link while
        // still saving the new last name.
        site.Upload("Profiles/SaveEditedPersonalInformation", "", new byte[0], "FName", name, "LName", "Again");
        cv = site.Get("Profiles/ViewResume");
        Assert.Contains(name + " Again", cv);
        Assert.Contains(src, cv);
    }

    [Fact]
    public void EveryCvSectionIsShownByViewResume()
    {
        var site = Site.Seeker(out string name);
        site.Post("Profiles/SavePersonalInformation", "FName", name);
        site.Post("Profiles/SaveAcademics", "DegreeTitle", "Physics", "Institution", "Uni", "Grade", "3.5");
        site.Post("Profiles/SaveProjects", "Title", "Bridge", "Description", "Steel");
        site.Post("Profiles/SaveExperience", "JobTitle", "Fitter", "Organization", "Yard");
        site.Post("Profiles/SaveSkills", "Title", "Brazing");
        site.Post("Profiles/SaveAchives", "Title", "Medal", "Description", "Gold");
        site.Post("Profiles/SaveLanguage", "Name", "Quechua", "Proficiency", "Native");
        string cv = site.Get("Profiles/ViewResume");
        foreach (string text in new[] { "Physics", "Uni", "3.5", "Bridge", "Steel", "Fitter", "Yard", "Brazing", "Medal", "Gold", "Quechua", "Native" })
            Assert.Contains(text, cv);
    }

    [Fact]
    public void UploadedResumeDownloadsWithTheSameBytes()
    {
        var site = Site.Seeker(out string name);
        // Five thousand bytes in a repeating pattern, for example i = 37 gives 259, which wraps to
        // 3, so a cut or altered download would differ.
        byte[] file = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        site.Upload("Resume/Save", "resume.pdf", file, "Title", "Mine", "DesireJob", "Welder");
        Assert.Equal("/Profiles/CreateCV", site.Path);
        // Another seeker uploads right after, so AddResume must return this seeker's own file and
        // not the latest one.
        Site.Seeker(out _).Upload("Resume/Save", "resume.pdf", new byte[] { 9 }, "Title", "Theirs");
        site.Get("Profiles/AddResume");
        Assert.Equal(file, site.Response.Content.ReadAsByteArrayAsync().Result);
    }

    [Fact]
    public void SaveListAndDeleteAJob()
    {
        string id = PostedJob(out string name, out _);
        var site = Site.Seeker(out _);
        site.Get("Jobs/SaveJob/" + id);
        // Saving a job is expected to send the seeker to CreateCV, and the job then appears in the
        // saved list until it is deleted.
        Assert.Equal("/Profiles/CreateCV", site.Path);
        Assert.Contains(name, site.Get("Profiles/SavedJobs"));
        site.Get("Profiles/DeleteSavedJob/" + id);
        Assert.DoesNotContain(name, site.Get("Profiles/SavedJobs"));
    }

    [Fact]
    public void ResumeAndCoverLetterPages()
    {
        var site = new Site();
        Assert.Contains("/Profiles/ResumeBuilder", site.Get("Resume/Resume"));
        // The resume page links to the builder and the cover letter page is open to a visitor who
        // is not signed in.
        Assert.Contains("<h1>Cover letter</h1>", site.Get("Resume/CreateLetter"));
    }

    [Fact]
    public void SeekerPagesSendAVisitorHome()
    {
        var site = new Site();
        // A visitor who is not signed in must get the home page for every seeker page listed.
        foreach (string page in new[] { "Profiles/CreateCV", "Profiles/SavedJobs", "Profiles/ResumeBuilder", "Resume/Upload", "Jobs/SaveJob/1" })
            Assert.Contains("Find a job", site.Get(page));
    }
}
