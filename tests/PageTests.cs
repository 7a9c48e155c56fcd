using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// Drives the page that ./start.sh serves, posting its form back as a browser does.
public class PageTests
{
    const string Url = "http://127.0.0.1:8080/AttendanceMOD/AttendancePeriod_Master_Settings_New.aspx";
    const string Field = "ctl00$MainContent$";
    static readonly HttpClient Client = new HttpClient();
    readonly Dictionary<string, string> form = new Dictionary<string, string>();
    string html;

    public PageTests()
    {
        Show(Client.GetAsync(Url).Result);
    }

    // Keeps the fields that a browser would post: hidden ones, ticked boxes and selected options.
    void Show(HttpResponseMessage response)
    {
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        html = response.Content.ReadAsStringAsync().Result;
        form.Clear();
        foreach (Match input in Regex.Matches(html, "<input [^>]*>"))
            if (Regex.IsMatch(input.Value, "type=\"hidden\"| checked"))
                form[Regex.Match(input.Value, "name=\"([^\"]*)").Groups[1].Value] = Regex.Match(input.Value, "value=\"([^\"]*)").Groups[1].Value;
        foreach (Match select in Regex.Matches(html, "<select name=\"([^\"]*)\"[^>]*>\\s*(?:<option value[^>]*>[^<]*</option>\\s*)*<option selected=\"selected\" value=\"([^\"]*)"))
            form[select.Groups[1].Value] = select.Groups[2].Value;
    }

    void Post(string target, string argument = "")
    {
        form["__EVENTTARGET"] = target;
        form["__EVENTARGUMENT"] = argument;
        Show(Client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
    }

    void Pick(string list, string value)
    {
        form[Field + list] = value;
        Post(Field + list);
    }

    void Tick(int row, int period, bool ticked = true)
    {
        form.Remove(Field + "FpDeptment$" + row + "," + period);
        if (ticked)
            form[Field + "FpDeptment$" + row + "," + period] = "on";
    }

    bool Ticked(int row, int period) => html.Contains("FpDeptment$" + row + "," + period + "\" checked");

    static void Sql(string command) => Process.Start("psql", new[] { "postgresql://attendance:attendance@localhost/attendance", "-c", command }).WaitForExit();

    [Fact]
    public void OpeningFillsTheListsAndTheFirstCoursesGrid()
    {
        Assert.Equal("1", form[Field + "rblCourse"]);
        Assert.Equal("2026", form[Field + "ddlBatch"]);
        Assert.Equal("Monday", form[Field + "ddlDays"]);
        Assert.Contains("<option value=\"Saturday\">", html);
        Assert.Contains("<th>Department</th><th>1</th><th>2</th><th>3</th><th>4</th><th>5</th><th>6</th><th>7</th></tr>", html);
        Assert.Contains("<td>Select All</td>", html);
        Assert.Contains("<td>Computer Science</td>", html);
    }

    [Fact]
    public void PickingACourseShowsItsDepartmentsOrNoRecordsFound()
    {
        Pick("rblCourse", "2");
        Assert.Contains("<td>Business Administration</td>", html);
        Assert.DoesNotContain("<th>6</th>", html);
        Assert.DoesNotContain("No Records Found", html);
        Pick("rblCourse", "3");
        Assert.Contains("No Records Found", html);
        Assert.DoesNotContain("FpDeptment", html);
        Assert.DoesNotContain("btnSave", html);
    }

    [Fact]
    public void SelectAllTicksAndUnticksThatPeriodForEveryDepartment()
    {
        Tick(0, 4);
        Post(Field + "FpDeptment", "0,4");
        Assert.True(Ticked(1, 4) && Ticked(2, 4) && Ticked(3, 4));
        Assert.False(Ticked(1, 3));
        Tick(0, 4, false);
        Post(Field + "FpDeptment", "0,4");
        Assert.False(Ticked(1, 4) || Ticked(2, 4) || Ticked(3, 4));
    }

    [Fact]
    public void SaveReplacesThePeriodsOfThatBatchAndDayAndOkClosesThePopup()
    {
        Pick("ddlBatch", "2025");
        Pick("ddlDays", "Saturday");
        foreach (int period in new[] { 2, 1 })
        {
            foreach (string box in form.Keys.Where(key => key.Contains("FpDeptment$")).ToList())
                form.Remove(box);
            Tick(3, period);
            form[Field + "btnSave"] = "Save";
            Post("");
            Assert.Contains("Saved Successfully", html);
        }
        form[Field + "btn_errorclose"] = "Ok";
        Post("");
        Assert.DoesNotContain("Saved Successfully", html);
        Show(Client.GetAsync(Url).Result);
        Pick("ddlBatch", "2025");
        Pick("ddlDays", "Saturday");
        Assert.True(Ticked(3, 1));
        Assert.False(Ticked(3, 2) || Ticked(2, 1));
    }

    [Fact]
    public void SaveShowsTheDatabasesRefusalInThePopup()
    {
        Sql("INSERT INTO department VALUES ('ZOO', 'Zoology', 1)");
        Show(Client.GetAsync(Url).Result);
        Sql("DELETE FROM department WHERE dept_code = 'ZOO'");
        Tick(4, 1);
        form[Field + "btnSave"] = "Save";
        Post("");
        Assert.Contains("violates foreign key constraint", html);
    }
}
