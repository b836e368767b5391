/*
 * Writes a plain-text dump of the class or wenzhang table, chosen by the table request value, with
 * each field wrapped in bracket tags and each record ending in {<hr>}, then ends the response. Any
 * other table value writes nothing here.
 */
using System;
using System.Data;
public partial class show : System.Web.UI.Page
{
	Lucky sqldata = new Lucky();
    protected void Page_Load(object sender, EventArgs e)
    {
        string table = "";
        string wenzhangid = "0";
        string id1 = "1";
        // The wenzhangid>0 condition gives the query a base clause, so each later filter can be
        // appended with " and ".
        string sql = "select * from wenzhang where wenzhangid>0";


        table = Request["table"];
        if (table == "class")
        {
            sql = "select * from [class]";

            DataSet ds = sqldata.GetDs(sql, "temp");

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Response.Write("[classid]" + ds.Tables[0].Rows[i]["classid"].ToString() + "[/classid]"
                    + "[classname]" + ds.Tables[0].Rows[i]["classname"].ToString() + "[/classname]"
                    + "[id]" + ds.Tables[0].Rows[i]["id"].ToString() + "[/id]" + "{<hr>}");
            }
            Response.End();
        }

        if (table == "wenzhang")
        {
            // A filter is skipped when Zero returns "0". For example, id1=3 with wenzhangid=10
            // gives "... wenzhangid>0 and id1=3 and wenzhangid>=10".
            id1 = sqldata.Zero(Request["id1"]);
            if (id1 != "0")
            {
                sql = sql + " and id1=" + id1;
            }
            
            wenzhangid = sqldata.Zero(Request["wenzhangid"]);
            if (wenzhangid != "0")
            {
                sql = sql + " and wenzhangid>=" + wenzhangid;
            }

            string wz = "";
            DataSet ds = sqldata.GetDs(sql, "temp");

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Every field except content ends with <hr>, and content ends with {<hr>}, so a
                // reader can split the text into records on {<hr>} before splitting fields.
                wz = wz + "[wenzhangid]" + ds.Tables[0].Rows[i]["wenzhangid"].ToString() + "[/wenzhangid]" + "<hr>";
                wz = wz + "[title]" + ds.Tables[0].Rows[i]["title"].ToString() + "[/title]" + "<hr>";
                wz = wz + "[img1]" + ds.Tables[0].Rows[i]["img1"].ToString() + "[/img1]" + "<hr>";
                wz = wz + "[id1]" + ds.Tables[0].Rows[i]["id1"].ToString() + "[/id1]" + "<hr>";
                wz = wz + "[id2]" + ds.Tables[0].Rows[i]["id2"].ToString() + "[/id2]" + "<hr>";
                wz = wz + "[content]" + ds.Tables[0].Rows[i]["content"].ToString() + "[/content]" + "{<hr>}";
            }
            Response.Write(wz);
            Response.End();
        }
    }
}
