/*
 * On the first request only, fills repeaters R1, R2, R4 and R5 with the class rows for category
 * ids 1, 2, 4 and 5, each sorted by ordernumber then classid, descending. It then copies the first
 * webinfo row into public string fields that the master markup can read, and sets the text and
 * link of Tornebex.
 */
using System;
using System.Data;

public partial class MasterPage : System.Web.UI.MasterPage
{
	Lucky sqldata = new Lucky();
	JScript js = new JScript();

	/// <summary>
	/// These fields are assigned only inside the null check on the webinfo row, so they stay null
	/// when that query returns no row.
	/// </summary>
	public string company, address, tel, fax, email, qq, content, img1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
			DataSet ds = sqldata.GetDs("select  * from [class] where id=1 order by ordernumber desc,classid desc", "temp");
			R1.DataSource = ds;
			R1.DataBind();
			ds.Clear();
			
			ds = sqldata.GetDs("select  * from [class] where id=2 order by ordernumber desc,classid desc", "temp");
			R2.DataSource = ds;
			R2.DataBind();
			ds.Clear();
			
			ds = sqldata.GetDs("select  * from [class] where id=4 order by ordernumber desc,classid desc", "temp");
			R4.DataSource = ds;
			R4.DataBind();
			ds.Clear();

			ds = sqldata.GetDs("select  * from [class] where id=5 order by ordernumber desc,classid desc", "temp");
			R5.DataSource = ds;
			R5.DataBind();

			DataRow dr = sqldata.GetDataRow("select * from webinfo");
			if (dr != null)
			{
				company = dr["company"].ToString();
				address = dr["address"].ToString();
				tel = dr["tel"].ToString();
				fax = dr["fax"].ToString();
				email = dr["email"].ToString();
				qq = dr["qq"].ToString();
				content = dr["content"].ToString();
				img1 = dr["img1"].ToString();
			}
			
			Tornebex.Text = "示例工作室";
            Tornebex.NavigateUrl = "http://www.studio.example/";
        }
	}
}
