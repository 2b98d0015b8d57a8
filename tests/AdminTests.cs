/*
 * Checks the admin area: the counters on Admin/Index, the user, employer and job lists with their
 * detail pages, the deletes and what they remove with them, and that other visitors are turned
 * away. Admin signs in with the admin login. Count and Id scrape numbers out of the returned HTML
 * with regular expressions, so they depend on the exact markup of those pages.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AdminTests
{
    static Site Admin()
    {
        var site = new Site();
        site.Post("Accounts/SignIn", "EMail", "admin", "Password", "admin");
        return site;
    }

    /// <summary>
    /// Reads the digits right after the element with that id, so id="jobs"&gt;12&lt; gives 12; the
    /// index page is fetched anew on every call.
    /// </summary>
    static int Count(Site admin, string what) => int.Parse(Regex.Match(admin.Get("Admin/Index"), $"id=\"{what}\">(\\d+)<").Groups[1].Value);

    // The id in the list's link to the detail partial, on the row that names the entry.
    static string Id(string list, string name, string detail) => Regex.Match(list, name + $".*?/Admin/{detail}/(\\d+)").Groups[1].Value;

    [Fact]
    public void CountsListsAndDetails()
    {
        var admin = Admin();
        // Counts are taken before the new seeker, employer and job are made, so each one is
        // expected to rise by exactly one.
        int users = Count(admin, "users"), employers = Count(admin, "employers"), jobs = Count(admin, "jobs");
        Site.Seeker(out string seeker);
        string job = Site.Unique("Pilot");
        Site.Employer(out string company).PostJob(job, "Location", "Lima");
        Assert.Equal(users + 1, Count(admin, "users"));
        Assert.Equal(employers + 1, Count(admin, "employers"));
        Assert.Equal(jobs + 1, Count(admin, "jobs"));

        // Because . does not cross line breaks, the name and its detail link must share one line
        // of HTML; .*? takes the nearest link after the name.
        string id = Id(admin.Get("Admin/UserDetail"), seeker, "DetailsUser");
        Assert.Contains(seeker + "@mail.test", admin.Get("Admin/DetailsUser/" + id));
        id = Id(admin.Get("Admin/EmployerDetail"), company, "DetailEmployer");
        Assert.Contains(company + "@hr.test", admin.Get("Admin/DetailEmployer/" + id));
        id = Id(admin.Get("Admin/AllJobs"), job, "DetailsJob");
        Assert.Contains("Lima", admin.Get("Admin/DetailsJob/" + id));
    }

    [Fact]
    public void DeletesTakeWhatDependsOnThem()
    {
        var admin = Admin();
        var employer = Site.Employer(out string company);
        string first = Site.Unique("Cook"), second = Site.Unique("Baker");
        string firstId = employer.PostJob(first);
        string secondId = employer.PostJob(second);

        var seeker = Site.Seeker(out string name);
        seeker.Post("Profiles/SavePersonalInformation", "FName", name);
        seeker.Post("Profiles/SaveSkills", "Title", "Baking");
        seeker.Post("Profiles/SaveLanguage", "Name", "Basque");
        seeker.Get("Jobs/SaveJob/" + firstId);
        seeker.Get("Jobs/SaveJob/" + secondId);
        seeker.Upload("Resume/Save", name + ".txt", new byte[] { 1 }, "Title", "cv");
        string userId = Id(admin.Get("Admin/UserDetail"), name, "DetailsUser");

        admin.Get("Admin/DeleteJob/" + firstId);
        // After a job delete the admin is expected back on the job list, with the deleted title
        // gone.
        Assert.Equal("/Admin/AllJobs", admin.Path);
        Assert.DoesNotContain(first, admin.Get("Admin/AllJobs"));

        // Removing the employer must also remove its remaining job and the SavedJob rows pointing
        // at it, which is checked straight in the database.
        admin.Get("Admin/DeleteEmployer/" + Id(admin.Get("Admin/EmployerDetail"), company, "DetailEmployer"));
        Assert.DoesNotContain(company, admin.Get("Admin/EmployerDetail"));
        Assert.DoesNotContain(second, admin.Get("Admin/AllJobs"));
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM SavedJob WHERE JobId = " + secondId));

        // Deleting the user must clear every table holding the seeker's data; the five counts are
        // summed so a single query checks them all.
        admin.Get("Admin/DeleteUser/" + userId);
        Assert.DoesNotContain(name, admin.Get("Admin/UserDetail"));
        Assert.Equal("0", Site.Sql("SELECT (SELECT COUNT(*) FROM PersonalInformation WHERE UId = " + userId + ") + (SELECT COUNT(*) FROM Skill WHERE UserId = " + userId +
            ") + (SELECT COUNT(*) FROM Language WHERE UserId = " + userId + ") + (SELECT COUNT(*) FROM SavedJob WHERE UserId = " + userId +
            ") + (SELECT COUNT(*) FROM Resume WHERE UserID = " + userId + ")"));
    }

    [Fact]
    public void AdminPagesSendOthersHome()
    {
        // Both a plain visitor and a signed-in seeker must get the home page, recognised by its
        // Find a job text, for every admin page listed.
        foreach (var site in new[] { new Site(), Site.Seeker(out _) })
            foreach (string page in new[] { "Admin/Index", "Admin/UserDetail", "Admin/EmployerDetail", "Admin/AllJobs", "Admin/DeleteUser/1", "Admin/DetailsUser/1" })
                Assert.Contains("Find a job", site.Get(page));
    }
}
