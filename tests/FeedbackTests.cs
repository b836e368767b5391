/*
 * Posts a consultation message and checks how it is stored and mailed, then checks that the public
 * list shows only approved messages.
 */
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using Xunit;

[Collection("site")]
public class FeedbackTests(Site site)
{
	[Fact]
	public void PostedMessageIsStoredUnapprovedAndMailed()
	{
		var mail = new StringBuilder();
		// A local SMTP sink prints each received message to standard output; -u keeps it
		// unbuffered, so lines arrive at once.
		using var sink = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:25") { RedirectStandardOutput = true, RedirectStandardError = true });
		// The handler runs off the test thread, so appends take a lock.
		sink.OutputDataReceived += (sender, e) => { lock (mail) mail.AppendLine(e.Data); };
		sink.BeginOutputReadLine();
		for (int i = 0; ; i++)
		{
			// Retries every 200 ms; after 50 failures, about 10 s, the exception is no longer
			// caught and the test fails.
			try { new TcpClient("127.0.0.1", 25).Dispose(); break; }
			catch (SocketException) when (i < 50) { Thread.Sleep(200); }
		}

		var form = new Dictionary<string, string> { ["action"] = "add", ["lxr"] = "<b>王五</b>", ["tel"] = "13800000000", ["email"] = "w@example.com", ["company"] = "王氏", ["content"] = "想了解数控车床" };
		Assert.Equal("ok", site.Post("feedback.aspx", form));
		Assert.Equal("&lt;b&gt;王五&lt;/b&gt;|13800000000|王氏|想了解数控车床|0", site.Sql("select lxr, tel, company, content, flag from feedback where email='w@example.com'"));
		for (int i = 0; i < 100 && !mail.ToString().Contains("END MESSAGE"); i++) Thread.Sleep(100);
		sink.Kill();
		sink.WaitForExit();
		Assert.Contains("To: owner@example.com", mail.ToString());
		// The name appears in the mail as its UTF-8 bytes, each written as = and two hex digits.
		Assert.Contains(string.Concat(Encoding.UTF8.GetBytes("王五").Select(b => $"={b:X2}")), mail.ToString());

		// The sink is stopped now, yet the post must still answer ok and store the row.
		form["email"] = "nomail@example.com";
		Assert.Equal("ok", site.Post("feedback.aspx", form));
		Assert.Equal("1", site.Sql("select count(*) from feedback where email='nomail@example.com'"));
	}

	[Fact]
	public void OnlyApprovedMessagesAreListedFiveAPage()
	{
		string page = site.Get("feedback.aspx");
		Assert.Matches("<title>\\s*在线咨询-示例公司网站\\s*</title>", page);
		Assert.Contains("<div><b>客户7</b> 2026-05-07<p>留言7</p></div>", page);
		Assert.Equal(5, Site.Count(page, "<b>客户"));
		Assert.Contains("<a href=\"feedback2.html\">下一页</a>", page);

		page = site.Get("feedback2.html");
		Assert.Equal(2, Site.Count(page, "<b>客户"));
		Assert.Contains("<b>客户1</b>", page);
		Assert.DoesNotContain("客户8", page + site.Get("feedback.aspx"));
	}
}
