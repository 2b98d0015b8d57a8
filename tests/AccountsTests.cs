/*
 * Drives the site through its pages to check the shared layout, the Web API route, and sign-up,
 * sign-in and sign-out for job seekers, employers and the admin. Each test starts from a fresh
 * Site or one made by Site.Seeker or Site.Employer, and compares Site.Path with the page a step is
 * expected to lead to.
 */
using Xunit;

public class AccountsTests
{
    [Fact]
    public void LayoutLinksScreensAndRendersItsBundle()
    {
        var site = new Site();
        string home = site.Get("");
        Assert.Contains("/Content/Site.css", home);
        Assert.Contains("/Accounts/SignUp", home);
        Assert.Contains("/Home/ContactUs", home);
        Assert.Contains("Contact us", site.Get("Home/ContactUs"));
        // The bundle's text must include the nav rule, showing that the bundle serves real
        // Site.css content.
        Assert.Contains("nav", site.Get("Content/css"));
    }

    [Fact]
    public void WebApiRouteIsRegistered()
    {
        // The unknown-controller message shows that requests under api/ reach Web API routing
        // rather than the MVC pages.
        Assert.Contains("No type was found that matches the controller named 'jobs'", new Site().Get("api/jobs"));
    }

    [Fact]
    public void SeekerRegistersSignsInAndOut()
    {
        var site = Site.Seeker(out string name);
        Assert.Equal("/", site.Path);
        // A new seeker is expected on the home page with a sign-out link naming them, and after
        // signing out no sign-out link remains.
        Assert.Contains("Sign out " + name, site.Get(""));
        site.Get("Accounts/SignOut");
        Assert.DoesNotContain("Sign out", site.Get(""));
    }

    [Fact]
    public void EmployerRegistersAndLandsOnEmployerPage()
    {
        var site = new Site();
        // A newly registered organization is sent to the login page rather than being signed in.
        site.Post("Accounts/RegisterOrganization", "Name", "Acme", "hremail", Site.Unique("hr") + "@x", "Password", "pw");
        Assert.Equal("/Accounts/Login", site.Path);
        site = Site.Employer(out string name);
        Assert.Equal("/Employer/Employer", site.Path);
        Assert.Contains("Sign out " + name, site.Get(""));
        site.Get("Accounts/SignOutOrganization");
        Assert.DoesNotContain("Sign out", site.Get(""));
    }

    [Fact]
    public void AdminRuleAndWrongPassword()
    {
        var site = new Site();
        // An address that merely contains admin is sent back to login, while the exact login admin
        // with its password reaches /Admin.
        site.Post("Accounts/SignIn", "EMail", "site-admin@x", "Password", "admin");
        Assert.Equal("/Accounts/Login", site.Path);
        site.Post("Accounts/SignIn", "EMail", "admin", "Password", "admin");
        Assert.Equal("/Admin", site.Path);
        site = new Site();
        site.Post("Accounts/SignIn", "EMail", "nobody@x", "Password", "wrong");
        Assert.Equal("/Accounts/Login", site.Path);
    }
}
