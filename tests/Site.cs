using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// One visitor of the started site (SITE), with its own cookies; follows redirects like a browser.
public class Site
{
    public static readonly string Base = Environment.GetEnvironmentVariable("SITE") ?? "http://127.0.0.1:8081/";
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Base) };

    public string Path;          // where the last request ended, after redirects
    public HttpResponseMessage Response;

    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

    public string Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, url));

    public string Post(string url, params string[] form)
    {
        var fields = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < form.Length; i += 2) fields.Add(new KeyValuePair<string, string>(form[i], form[i + 1]));
        return Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(fields) });
    }

    public string Upload(string url, string fileName, byte[] file, params string[] form)
    {
        var content = new MultipartFormDataContent();
        for (int i = 0; i < form.Length; i += 2) content.Add(new StringContent(form[i + 1]), form[i]);
        var part = new ByteArrayContent(file);
        part.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data") { Name = "\"file\"", FileName = "\"" + fileName + "\"" };
        content.Add(part);
        return Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = content });
    }

    string Send(HttpRequestMessage request)
    {
        Response = http.SendAsync(request).Result;
        Path = Response.RequestMessage.RequestUri.AbsolutePath;
        return Response.Content.ReadAsStringAsync().Result;
    }

    // A job seeker registered through the sign-up form and signed in.
    public static Site Seeker(out string name)
    {
        var site = new Site();
        name = Unique("Sam");
        site.Post("Accounts/RegisterUser", "FName", name, "LName", "Seeker", "EMail", name + "@mail.test", "Password", "pw", "EducationLevel", "Bachelor");
        site.Post("Accounts/SignIn", "EMail", name + "@mail.test", "Password", "pw");
        return site;
    }

    // An employer registered through the employer sign-up form and signed in.
    public static Site Employer(out string name)
    {
        var site = new Site();
        name = Unique("Org");
        site.Post("Accounts/RegisterOrganization", "Name", name, "hremail", name + "@hr.test", "Password", "pw");
        site.Post("Accounts/SignIn", "EMail", name + "@hr.test", "Password", "pw");
        return site;
    }

    // Posts a job through the employer's form and returns its id, read from the public job list.
    public string PostJob(string jobName, params string[] fields)
    {
        var form = new List<string> { "JobName", jobName };
        form.AddRange(fields);
        Post("Employer/PostJob", form.ToArray());
        return System.Text.RegularExpressions.Regex.Match(Get("Jobs/Jobs"), "JobDetails/(\\d+)\">" + jobName + "<").Groups[1].Value;
    }

    // The first column of a query's rows, read from the site's MariaDB.
    public static string Sql(string query)
    {
        var p = Process.Start(new ProcessStartInfo("mariadb", new[] { "--socket=" + Environment.GetEnvironmentVariable("DBSOCK"), "-N", "career", "-e", query }) { RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }
}
