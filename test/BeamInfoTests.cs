/*
 * Runs the whole app in memory through WebApplicationFactory, giving each client its own temporary
 * SQLite file and one granted permission. The tests drive the beam pages and list API over HTTP:
 * create, filter, edit, import and menu visibility.
 */
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BeamManagement.Tests;

public class BeamInfoTests
{
    private const string Page = "/BeamManagement/Infos/BeamInfo/", Part = "PartProjectId=11100000000000000000000000000000";
    private const string Names = """projectName":"Bridge","unitProjectName":"North","partProjectName":"Pier 1","code":""";
    private readonly HttpClient _client = Client("BeamManagement.BeamInfo");

    /// <summary>
    /// A fresh temporary database file per client keeps tests from sharing beams; an empty granted
    /// name grants no permission.
    /// </summary>
    private static HttpClient Client(string granted) => new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
        .UseSetting("ConnectionStrings:BeamManagement", "Data Source=" + Path.GetTempFileName()).UseSetting("GrantedPermissions:0", granted)).CreateClient();

    private async Task<HttpStatusCode> Post(string page, string fields, MultipartFormDataContent form = null)
    {
        form ??= [];
        // The antiforgery token is cut from the page's hidden input, because Razor Pages reject
        // the POST without it.
        form.Add(new StringContent((await _client.GetStringAsync(Page + page)).Split("Token\" type=\"hidden\" value=\"")[1].Split('"')[0]), "__RequestVerificationToken");
        foreach (var field in fields.Split('&'))
        {
            // Each name=value pair becomes a ViewModel field, so ExtraProperties[Span]=24 posts
            // ViewModel.ExtraProperties[Span] with the value 24. Values are not URL-decoded and
            // must not contain '=' or '&'.
            form.Add(new StringContent(field.Split('=')[1]), "ViewModel." + field.Split('=')[0]);
        }
        return (await _client.PostAsync(Page + page, form)).StatusCode;
    }

    private Task<HttpStatusCode> Create(string fields) =>
        Post("CreateModal", $"ProjectId=10000000000000000000000000000000&UnitProjectId=11000000000000000000000000000000&{Part}&{fields}");

    private Task<string> List(string query = "") => _client.GetStringAsync("/api/beam-management/beam-info?" + query);

    [Fact]
    public async Task Menu_ShowsBeamInfoOnlyWhenGranted()
    {
        Assert.Contains("<b>Beam management</b>\n            <a href=\"/BeamManagement/Infos/BeamInfo\">Beam info</a>", await _client.GetStringAsync(Page));
        Assert.DoesNotContain("Beam management", await Client("").GetStringAsync(Page));
    }

    [Fact]
    public async Task Create_StoresBeams_ListFiltersThem()
    {
        Assert.Equal(HttpStatusCode.NoContent, await Create("Code=B-1&ExtraProperties[Span]=24"));
        await Create("Code=C-2&CurrentState=2");
        // The empty BeamType and CurrentState parameters filter nothing, so only the Code=B
        // substring match drops C-2.
        var list = await List("Code=B&BeamType=&CurrentState=");
        Assert.Contains(Names + "\"B-1\"", list);
        Assert.Contains("""{"Span":"24"}""", list);
        Assert.DoesNotContain("C-2", list);
        // B-1 kept the default Planned state, so the filter for state 2, Stored, excludes it.
        Assert.DoesNotContain("B-1", await List("CurrentState=2"));
    }

    [Fact]
    public async Task Edit_UpdatesFieldsButNotProjects()
    {
        await Create("Code=B-1");
        // With one beam stored, the first id in the JSON is its 36-character GUID.
        var id = (await List()).Split("\"id\":\"")[1][..36];
        await Post("EditModal?id=" + id, "Code=B-9&ExtraProperties[Grade]=C50");
        var list = await List();
        // The project names are unchanged after the edit, because the update DTO carries no
        // project ids.
        Assert.Contains(id + "\",\"" + Names + "\"B-9\"", list);
        Assert.Contains("""{"Grade":"C50"}""", list);
    }

    [Theory]
    [InlineData("beams.xlsx")]
    [InlineData("beams.xls")]
    public async Task Import_StoresSheetRowsInPartProject(string fileName)
    {
        IWorkbook workbook = fileName.EndsWith('x') ? new XSSFWorkbook() : new HSSFWorkbook();
        var sheet = workbook.CreateSheet();
        // The rows are a header, a full row, a row with a blank code that must be skipped, and a
        // row with only a code.
        string[][] rows = [["Code", "Type", "Plan", "Span"], ["I-1", "T40", "2026-03-01", "30"], ["", "skipped"], ["I-2"]];
        for (var i = 0; i < rows.Length; i++)
        {
            var row = sheet.CreateRow(i);
            for (var j = 0; j < rows[i].Length; j++)
            {
                row.CreateCell(j).SetCellValue(rows[i][j]);
            }
        }
        // I-2 gets a numeric date cell to test the DateCellValue path, while I-1's text date goes
        // through DateTime.Parse.
        sheet.GetRow(3).CreateCell(2).SetCellValue(new DateTime(2026, 4, 1));
        var stream = new MemoryStream();
        workbook.Write(stream);
        // Only the part project id is posted; the import derives the other two ids from its
        // parents.
        await Post("ImportModal", Part, new() { { new ByteArrayContent(stream.ToArray()), "ViewModel.UploadFile", fileName } });
        var list = await List();
        Assert.Contains(Names + "\"I-1\"" + ""","beamType":"T40","planTime":"2026-03-01T00:00:00","currentState":0,"extraProperties":{"Span":"30"}""", list);
        Assert.Contains("I-2\",\"beamType\":null,\"planTime\":\"2026-04-01T00:00:00", list);
        // Exactly two code keys appear, so the blank-code row was not imported.
        Assert.Equal(2, list.Split("\"code\"").Length - 1);
    }
}
