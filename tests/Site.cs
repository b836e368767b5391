using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

// Makes a fresh web/App_Data/data.db from the schema and seed.sql, starts the site with the README's
// start command and requests its pages over HTTP.
public class Site : IDisposable
{
	public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
	readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(3) };
	readonly Process server;

	public Site()
	{
		File.Delete(Path.Combine(Root, "web/App_Data/data.db"));
		Run("sqlite3", "web/App_Data/data.db", ".read web/App_Data/schema.sql", ".read tests/seed.sql");
		server = Process.Start(new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root });
		for (var until = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
		{
			try { Get("Default.aspx"); break; }
			catch (Exception) when (DateTime.Now < until) { }
		}
	}

	// The page's text; a page that answers with an error fails the test here.
	public string Get(string url) => http.GetStringAsync(url).Result;

	public string Post(string url, Dictionary<string, string> form) =>
		http.PostAsync(url, new FormUrlEncodedContent(form)).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;

	public string Sql(string sql) => Run("sqlite3", "web/App_Data/data.db", sql);

	public static int Count(string text, string pattern) => Regex.Matches(text, pattern).Count;

	static string Run(string file, params string[] args)
	{
		var start = new ProcessStartInfo(file, args) { WorkingDirectory = Root, RedirectStandardOutput = true };
		using var p = Process.Start(start);
		string output = p.StandardOutput.ReadToEnd().Trim();
		p.WaitForExit();
		Assert.Equal(0, p.ExitCode);
		return output;
	}

	public void Dispose() => server.Kill(true);
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
