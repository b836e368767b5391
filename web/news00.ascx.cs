/*
 * Binds R4 to the three highest-ordered wenzhang rows with id1 4. trim runs text through
 * HTMLfilter, removes &nbsp; entities and cuts the result to len characters.
 */
using System;
using System.Data;

public partial class news00 : System.Web.UI.UserControl
{
	Lucky sqldata = new Lucky();
	JScript js=new JScript();

	protected void Page_Load(object sender, EventArgs e)
	{
		DataSet ds = sqldata.GetDs("select top 3 * from [wenzhang] where id1=4 order by ordernumber desc,wenzhangid desc","temp");
		R4.DataSource = ds;
		R4.DataBind();
	}

	public string trim(string str, int len)
	{
		str = sqldata.HTMLfilter(str);
		str = str.Replace("&nbsp;", "");
		if (str.Length > len)
		{
			str = str.Substring(0, len);
		}
		return str;
	}
}
