/*
 * Wraps database access, input checks, mail and pager HTML. GetDataRow and GetValue narrow a GetDs
 * query to its first row and first column, and each query or AddData call builds its own
 * connection from connstring.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// The site's data helper: the Access database through OLE DB, input checks, mail and the pager.
/// </summary>
public class Lucky
{
	public string connstring()
	{
		return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["dbpath"]);
	}

	public DataSet GetDs(string sql, string tableName)
	{
		DataSet ds = new DataSet();
		new OleDbDataAdapter(sql, new OleDbConnection(connstring())).Fill(ds, tableName);
		return ds;
	}

	public DataRow GetDataRow(string sql)
	{
		DataTable dt = GetDs(sql, "temp").Tables[0];
		// No rows gives null rather than an exception.
		return dt.Rows.Count > 0 ? dt.Rows[0] : null;
	}

	public string GetValue(string sql)
	{
		DataRow dr = GetDataRow(sql);
		// No rows, like a null first column, gives an empty string.
		return dr == null ? "" : dr[0].ToString();
	}

	public void AddData(string sql)
	{
		OleDbConnection conn = new OleDbConnection(connstring());
		conn.Open();
		try
		{
			new OleDbCommand(sql, conn).ExecuteNonQuery();
		}
		finally
		{
			// Closing in finally frees the connection even when the statement throws; the
			// exception still reaches the caller.
			conn.Close();
		}
	}

	// The pages build SQL with the result, so anything but a whole number becomes "0".
	public string Zero(string s)
	{
		int n;
		// NumberStyles.None accepts digits only: "42" stays, while "-1", " 7", "abc" or anything
		// past int.MaxValue gives "0".
		return int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n) ? s : "0";
	}

	public string HTMLfilter(string s)
	{
		// A < with no later > is left as is.
		return Regex.Replace(s, "<[^>]*>", "");
	}

	public void SendMail(string body, string to, string subject, string smtpServer, string userName, string password)
	{
		MailMessage mail = new MailMessage(userName, to, subject, body);
		mail.IsBodyHtml = true;
		mail.BodyEncoding = Encoding.UTF8;
		mail.SubjectEncoding = Encoding.UTF8;
		SmtpClient client = new SmtpClient(smtpServer);
		client.Credentials = new NetworkCredential(userName, password);
		client.Send(mail);
	}

	// Page n links to pageurl + "pageno=n" when pageurl ends in "&", else to pageurl + "n.html".
	public string PageCute(int pageCount, int recordCount, int pageIndex, string pageurl, int numbers, int pageSize)
	{
		StringBuilder sb = new StringBuilder("共" + recordCount + "条记录 每页" + pageSize + "条 第" + pageIndex + "/" + pageCount + "页 ");
		sb.Append(PageLink(pageurl, 1, "首页", pageIndex > 1));
		sb.Append(PageLink(pageurl, pageIndex - 1, "上一页", pageIndex > 1));
		// Centres numbers page links on the current page within 1..pageCount: numbers 5, pageCount
		// 10 and pageIndex 8 give first = max(1, min(6, 6)) = 6, so pages 6 to 10.
		int first = Math.Max(1, Math.Min(pageIndex - numbers / 2, pageCount - numbers + 1));
		for (int i = first; i < first + numbers && i <= pageCount; i++)
		{
			sb.Append(PageLink(pageurl, i, i.ToString(), i != pageIndex));
		}
		// When pageCount is 0 this link and 尾页 stay plain text, and the loop above adds no
		// numbers.
		sb.Append(PageLink(pageurl, pageIndex + 1, "下一页", pageIndex < pageCount));
		sb.Append(PageLink(pageurl, pageCount, "尾页", pageIndex < pageCount));
		return sb.ToString();
	}

	string PageLink(string pageurl, int n, string text, bool link)
	{
		if (!link)
		{
			return text + " ";
		}
		return "<a href=\"" + pageurl + (pageurl.EndsWith("&") ? "pageno=" + n : n + ".html") + "\">" + text + "</a> ";
	}
}
