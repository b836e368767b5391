/*
 * Shows one content article from the category group whose class rows have id=5. The category comes
 * from the id query value, or from the group's first class row when none is given. The page loads
 * the category name and image, using the image of classid 5 when that one is empty, and binds the
 * group's class rows. The page title joins the title of the wenzhang row whose id2 matches with
 * the site name from webinfo.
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
public partial class contact : System.Web.UI.Page
{
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    public string content, title, id,ing1,url,dj,addtime,img1,classname;
    protected void Page_Load(object sender, EventArgs e)
    {
        id = sqldata.Zero(Request["id"]);
        if (!IsPostBack)
        {
            // "0" from Zero means no id. The top class row with id=5, ordered by ordernumber then
            // classid (both descending), becomes the category.
            if(id=="0")
            {
                id = sqldata.GetValue("select classid from [class] where id=5 order by ordernumber desc,classid desc");
            }
            classname = sqldata.GetValue("select classname from [class] where classid=" + id);
            
            img1 = sqldata.GetValue("select img from [class] where classid=" + id);
            // A null or empty category image is replaced by the image of classid 5.
            if (string.IsNullOrEmpty(img1))
            {
                img1 = sqldata.GetValue("select img from [class] where classid=5");
            }

            DataSet dsclass = sqldata.GetDs("select * from [class] where id=5 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = dsclass;
            R1.DataBind();
            DataRow dr = sqldata.GetDataRow("select * from [wenzhang] where id2=" + id);
            if (dr != null)
            {
                title = dr["title"].ToString();
                content = dr["content"].ToString();
                this.Page.Title = title;
            }
            dr = sqldata.GetDataRow("select * from webinfo");
            if (dr != null)
            {
                // Overrides the earlier title. "Contact" and "Site" give "Contact-Site". When no
                // article matched, title is null and only "-Site" remains.
                this.Page.Title = title + "-" + dr["name"].ToString();
                HtmlMeta m1 = new HtmlMeta();
                HtmlMeta m2 = new HtmlMeta();
                m1.Name = "keywords";
                m2.Name = "description";
                m1.Content = dr["keywords"].ToString();
                m2.Content = dr["description"].ToString();
                Literal l1 = new Literal();
                l1.Text = "\r\n";
                this.Page.Header.Controls.Add(l1);
                this.Page.Header.Controls.Add(m1);
                Literal l2 = new Literal();
                l2.Text = "\r\n";
                this.Page.Header.Controls.Add(l2);
                this.Page.Header.Controls.Add(m2);
            }

        }

    }
}
