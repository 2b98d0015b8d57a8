/*
 * Checks the report page Pages/Default.aspx: templates 1 and 2 and any unknown number are served
 * as HTML with every placeholder filled, while template 3 comes back as an Excel file to download.
 * A leftover {{ in the page would mean a placeholder was not replaced.
 */
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Template 7 is expected to show the same heading as template 1, which is the fallback for
    /// numbers it does not know.
    /// </summary>
    [Theory]
    [InlineData("1", "Report 2347687")]
    [InlineData("2", "Act No. 2347687")]
    [InlineData("7", "Report 2347687")]
    public void HtmlTemplatesAreFilledAndUnknownFallsBackToOne(string template, string heading)
    {
        var site = new Site();
        string page = site.Get("Pages/Default.aspx?Template=" + template);
        Assert.Equal("text/html", site.Response.Content.Headers.ContentType.MediaType);
        Assert.Contains(heading, page);
        foreach (string value in new[] { "234-234-DD-9", "2003/01/01", "2003/03/03", "Что-нибудь умное", "Такой Т.О." })
            Assert.Contains(value, page);
        Assert.DoesNotContain("{{", page);
    }

    [Fact]
    public void TemplateThreeIsAnExcelAttachment()
    {
        var site = new Site();
        string page = site.Get("Pages/Default.aspx?Template=3");
        Assert.Equal("application/vnd.ms-excel", site.Response.Content.Headers.ContentType.MediaType);
        // The content disposition must name the file after the template number, here
        // Template_3.xls.
        Assert.Equal("attachment; filename=Template_3.xls", site.Response.Content.Headers.ContentDisposition.ToString());
        Assert.Contains("<td>2347687</td>", page);
        Assert.DoesNotContain("{{", page);
    }
}
