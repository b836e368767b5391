/*
 * Shows one item from the wenzhang table, chosen by the id request value, and fills the page's
 * public fields from its columns. The item's class name comes from id2 unless id3 is not "0", in
 * which case id3 wins. On first load it also binds a two-level category menu. R1 holds the classes
 * whose id column is 2, and R1_ItemDataBound fills each item's nested repeater with classes whose
 * id equals that row's classid. The title and meta tags come from webinfo, as on the feedback
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class productshow : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    public string classname, id, wenzhangid, title, content, id1, id2, id3;
    public string ordernumber, img1, img2, flag, dj, content1, title1, t1, t11, t2, t22, t3, t33, addtime, img3, t4, t44, t5, t55, t6, t66;
    public string  banner, email;
    protected Repeater R1;

    protected void Page_Load(object sender, System.EventArgs e)
    {


        // id is read before the postback check, so it is set on every request.
        id = sqldata.Zero(Request["id"]);
        if (!this.IsPostBack)
        {
            System.Data.DataRow row = sqldata.GetDataRow("select * from [wenzhang] where wenzhangid=" + id);
            if (row != null)
            {
                this.title = row["title"].ToString();
                this.img1 = row["img1"].ToString();
                this.img2 = row["img2"].ToString();
                this.content = row["content"].ToString();
                this.content1 = row["content1"].ToString();
                
                this.t1 = row["t1"].ToString();
                this.t2 = row["t2"].ToString();
                this.id2 = row["id2"].ToString();
                this.id3 = row["id3"].ToString();
                // Example: with id2=4 and id3=9 the name of class 9 is shown. With id3="0" the
                // name of class 4 is kept.
                classname = sqldata.GetValue("select classname from [class] where classid=" + id2);
                if (id3 != "0")
                {
                    classname = sqldata.GetValue("select classname from [class] where classid=" + id3);
                }
                
                // This title is replaced below when webinfo has a row. If no item matched, title
                // stays null and the final title becomes "-" plus the site name.
                this.Page.Title = title;
            }
            // Binding this DataSet raises R1_ItemDataBound once per row, which builds the second
            // menu level.
            DataSet ds = sqldata.GetDs("select * from [class] where id=2 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = ds;
            R1.DataBind();

            System.Data.DataRow rowf = sqldata.GetDataRow("select * from webinfo");
            if (rowf != null)
            {

                this.Page.Title = title + "-" + rowf["name"].ToString();
                System.Web.UI.HtmlControls.HtmlMeta myMeta4 = new System.Web.UI.HtmlControls.HtmlMeta();
                System.Web.UI.HtmlControls.HtmlMeta myMeta5 = new System.Web.UI.HtmlControls.HtmlMeta();


                myMeta4.Name = "keywords";
                myMeta5.Name = "description";
                myMeta4.Content = rowf["keywords"].ToString();
                myMeta5.Content = rowf["description"].ToString();

                Literal lit = new Literal();
                lit.Text = "\r\n";
                this.Page.Header.Controls.Add(lit);


                this.Page.Header.Controls.Add(myMeta4);

                Literal lit1 = new Literal();
                lit1.Text = "\r\n";
                this.Page.Header.Controls.Add(lit1);
                this.Page.Header.Controls.Add(myMeta5);
            }



        }

    }
    protected news00 News9;


    /// <summary>
    /// Only Item and AlternatingItem rows carry data, so header and footer rows are skipped.
    /// DataItem is a DataRowView because R1 is bound to a DataSet.
    /// </summary>
    protected void R1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater R2 = (Repeater)e.Item.FindControl("Repeater2");
            DataRowView dr = (DataRowView)e.Item.DataItem;
            string classid = dr["classid"].ToString();
            string strSQL;
            strSQL = "select * from [class] where id=" + classid + " order by ordernumber desc,classid desc";
            DataSet ds1 = sqldata.GetDs(strSQL, "temp");
            R2.DataSource = ds1;
            R2.DataBind();

        }

    }
    /// <summary>
    /// Filters the text with HTMLfilter, drops every "&amp;nbsp;", then cuts it to len characters.
    /// For example, "abcdef" with len 4 gives "abcd", and shorter text is returned unchanged. len
    /// must be zero or more, because a negative len reaches Substring.
    /// </summary>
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
    /// <summary>
    /// Hides the base Profile with the typed DefaultProfile taken from the current context.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }

    protected new HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
