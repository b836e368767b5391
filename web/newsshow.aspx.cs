/*
 * Shows one wenzhang article chosen by the id query value, adds one to its view count and finds
 * its neighbours in the same id2 category. The article's id2 is read first because both neighbour
 * queries filter on it. When no article matches, id2 stays "0" and the neighbours are sought among
 * rows with id2=0. Here the page title is the article title alone, without the site name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelriMex.Logic;
public partial class newsshow : System.Web.UI.Page
{
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    public string content, title, id,ing1,url,dj,addtime,img1,title1,t1,title2,t2,id11,id22;
    public string classname = "新闻中心";
    public string id2 = "0";
    protected void Page_Load(object sender, EventArgs e)
    {
        id = sqldata.Zero(Request["id"]);
        if (!IsPostBack)
        {
            img1 = sqldata.GetValue("select img from [class] where classid=4");

            DataSet dsclass = sqldata.GetDs("select * from [class] where id=4 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = dsclass;
            R1.DataBind();
            DataRow dr = sqldata.GetDataRow("select * from wenzhang where wenzhangid=" + id);
            if (dr != null)
            {
                title = dr["title"].ToString();
                content = dr["content"].ToString();
                dj = dr["dj"].ToString();
                id2 = dr["id2"].ToString();
                // Keeps only the date part, in yyyy-MM-dd form.
                addtime =Convert.ToDateTime(dr["addtime"].ToString()).ToString("yyyy-MM-dd");
                this.Page.Title = title;
                classname = sqldata.GetValue("select classname from [class] where classid=" + id2);
                // dj was read before this update, so the shown count excludes the current view.
                // Every non-postback request adds one.
                sqldata.AddData("update wenzhang set dj=dj+1 where wenzhangid="+id);
            }
            // The next article is the smallest wenzhangid above the current one within the same
            // id2. With ids 3, 7 and 9, viewing 7 gives 9. When there is none, t1 gets a
            // placeholder text instead.
            dr = sqldata.GetDataRow("select top 1 * from wenzhang where wenzhangid>" + id + " and id2=" + id2 + " order by wenzhangid asc");
            if (dr != null)
            {
                title1 = dr["title"].ToString();
                id11 = dr["wenzhangid"].ToString();
            }
            else
            {
                t1 = "暂无";
            }

            // The previous article follows the mirror rule: the largest lower wenzhangid, so
            // viewing 7 gives 3. When there is none, t2 gets the placeholder.
            dr = sqldata.GetDataRow("select top 1 * from wenzhang where wenzhangid<" + id + " and id2=" + id2 + " order by wenzhangid desc");
            if (dr != null)
            {
                title2 = dr["title"].ToString();
                id22 = dr["wenzhangid"].ToString();
            }
            else
            {
                t2 = "暂无";
            }
        }

    }

    /// <summary>
    /// Runs HTMLfilter, strips "&amp;nbsp;" and cuts the result to at most len characters.
    /// </summary>
    public string trim(string str,int len)
    {
        str=sqldata.HTMLfilter(str);
        str = str.Replace("&nbsp;", "");
        if (str.Length > len)
        {
            str = str.Substring(0, len);
        }
        return str;
    }
}
