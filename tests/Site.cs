using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace LORRAREN.Tests
{
    // The site as run.sh serves it, from a copy of src/ with a fresh database made from schema.sql.
    public sealed class Site : IDisposable
    {
        public const string Url = "http://127.0.0.1:18080";
        /// <summary>
        /// Four levels up from the test output folder is the repository root that holds src/ and
        /// run.sh.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
        private readonly string _dir = Directory.CreateTempSubdirectory("lorraren").FullName;
        private readonly Process _server;

        public Site()
        {
            // The trailing /. copies the contents of src, hidden files too, into the temp folder
            // instead of into a src subfolder.
            Run("cp", "-r", Path.Combine(Root, "src") + "/.", _dir);
            // Removing the copied database makes run.sh start from a fresh one.
            File.Delete(Path.Combine(_dir, "App_Data/ASPNETDB.sdf"));
            var start = new ProcessStartInfo("bash", new[] { Path.Combine(Root, "run.sh"), _dir });
            start.Environment["PORT"] = "18080";
            _server = Process.Start(start);
            using var http = new HttpClient();
            // Polls once a second; connection errors are swallowed for the first 120 tries, about
            // two minutes, after which the exception escapes and the fixture fails.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    if (http.GetAsync(Url + "/WebApplication1/WebForm1.aspx").Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException) when (tries < 120)
                {
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Works on the same file the site uses; sqlite3 prints one row per line with columns split
        /// by |.
        /// </summary>
        public string Sql(string sql) => Run("sqlite3", Path.Combine(_dir, "App_Data/ASPNETDB.sdf"), sql);

        private static string Run(string file, params string[] args)
        {
            var process = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true });
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // A failing command fails the test instead of giving empty output.
            Assert.Equal(0, process.ExitCode);
            return output.Trim();
        }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree that run.sh started, not just bash.
            _server.Kill(true);
            Directory.Delete(_dir, true);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    // A visitor with its own cookies: opens pages and posts their form back with its hidden fields, as a browser does.
    public sealed class Browser
    {
        private readonly HttpClient _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        private Uri _page;
        public string Html { get; private set; }
        public string Path => _page.AbsolutePath;

        public string Get(string path) => Load(_http.GetAsync(Site.Url + path).Result);

        public string Post(params (string Name, string Value)[] fields)
        {
            // Hidden fields such as view state are sent back, so the server accepts the postback.
            var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"(.*?)\" id=\".*?\" value=\"(.*?)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            foreach (var field in fields)
                form[field.Name] = field.Value;
            var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"(.*?)\"").Groups[1].Value);
            return Load(_http.PostAsync(new Uri(_page, action), new FormUrlEncodedContent(form)).Result);
        }

        // A grid's link command, such as Page$2, Select$0, Edit$0 or Delete$0.
        public string Command(string control, string argument) => Post(("__EVENTTARGET", control), ("__EVENTARGUMENT", argument));

        // Opens the page of a paging grid (four rows a page) that shows the row of the key, and gives that row.
        public int Open(string path, string grid, string[] keys, string key)
        {
            var index = Array.IndexOf(keys, key);
            Get(path);
            if (index >= 4)
                Command(grid, "Page$" + (index / 4 + 1));
            // e.g. index 9 opens Page$3 and gives row 1.
            return index % 4;
        }

        // The texts of the plain table cells of the page, in order.
        public string[] Cells() => Regex.Matches(Html, "<td>([^<]+)</td>").Select(m => m.Groups[1].Value).ToArray();

        private string Load(HttpResponseMessage response)
        {
            _page = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, Html);
            return Html;
        }
    }
}
