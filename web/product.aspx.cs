/*
 * Lists wenzhang rows five per page under id1=2. The list is narrowed by the id or id2 category,
 * or replaced by a title search from kw. Page_Load sets the heading, title and meta tags, binds
 * the class rows with id=2 and parses pageno before BindGrid runs. The page title therefore uses
 * the category name and not the search heading set later. BindGrid builds the query and link
 * prefix, pages through AdoPagerSh, binds the rows and writes pager links. R1_ItemDataBound adds
 * each category's child class rows.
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
public partial class product : System.Web.UI.Page
{
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    public string content, title, id,id2,ing1,url,dj,addtime,img1;
    public string classname = "产品中心";
    //分页
    private int pageIndex = 1;
    private int pageSize = 5;
    private int pageCount = -1;
    private int recordCount = -1;
    private AdoPagerSh mm_Pager;
    protected AdoPagerSh m_Pager
    {
        get
        {
            if (mm_Pager == null)
            {
                mm_Pager = new AdoPagerSh();
            }
            return mm_Pager;
        }
    }
    public static int pageMax;
    private string pageurl;
    
    protected void Page_Load(object sender, EventArgs e)
    {

        id = sqldata.Zero(Request["id"]);
        id2 = sqldata.Zero(Request["id2"]);
        if (!IsPostBack)
        {
            if (id != "0")
            {
                classname = sqldata.GetValue("select classname from [class] where classid=" + id);
            }
            if (id2 != "0")
            {
                // Checked second, so an id2 name replaces an id name.
                classname = sqldata.GetValue("select classname from [class] where classid=" + id2);
            }

            DataSet dsclass = sqldata.GetDs("select * from [class] where id=2 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = dsclass;
            R1.DataBind();

            this.Page.Title = classname;
            DataRow dw = sqldata.GetDataRow("select * from webinfo");
            if (dw != null)
            {
                this.Page.Title = classname + "-" + dw["name"].ToString();
                HtmlMeta m1 = new HtmlMeta();
                HtmlMeta m2 = new HtmlMeta();
                m1.Name = "keywords";
                m2.Name = "description";
                m1.Content = dw["keywords"].ToString();
                m2.Content = dw["description"].ToString();
                Literal l1 = new Literal();
                l1.Text = "\r\n";
                this.Page.Header.Controls.Add(l1);
                this.Page.Header.Controls.Add(m1);
                Literal l2 = new Literal();
                l2.Text = "\r\n";
                this.Page.Header.Controls.Add(l2);
                this.Page.Header.Controls.Add(m2);
            }

            this.pageurl = "product";
            string s = Request["pageno"];
            // Unparsable values keep page 1, and values below 1 become 1. "2" gives 2, "-1" gives
            // 1.
            if (!String.IsNullOrEmpty(s))
            {
                try
                {
                    this.pageIndex = Convert.ToInt32(s);
                }
                catch { }
                if (this.pageIndex < 1)
                {
                    this.pageIndex = 1;
                }

            }
            this.BindGrid();
        }

    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void BindGrid()
    {
        string sql = "select * from wenzhang where id1=2";  string cnd = "";
        // With no ids, every row with id1=2 is listed. id filters on id2, and id2 filters on id3
        // and overrides id. The later pageurl assignment in each branch stays. id=3 and id2=8 give
        // "product3-8-".
        if (id != "0")
        {
            pageurl = "product.aspx?id=" + id+"&";
            sql = "select * from wenzhang where id2="+id;
            pageurl = "product" + id + "-";
        }
        if (id2 != "0")
        {
            pageurl = "product.aspx?id=" + id + "&id2=" +id2+ "&";
            sql = "select * from wenzhang where id3=" + id2;
            pageurl = "product"+id+"-"+id2+"-";
        }

        string kw = Request["kw"];
        // A non-empty kw overrides both category filters. Single quotes are removed before
        // trimming, so " lamp's " becomes "lamps". That value goes URL-encoded, in the request's
        // encoding, into the link prefix ("product.aspx?kw=lamps&") and into the pattern %lamps%.
        // A kw made only of quotes and spaces ends empty, and the pattern then matches every id1=2
        // row with a non-null title.
        if (!string.IsNullOrEmpty(kw))
        {
            kw = kw.Replace("'", "").Trim();
            pageurl = "product.aspx?kw=" + HttpUtility.UrlEncode(kw, Request.ContentEncoding) + "&";
            sql = "select * from wenzhang where id1=2 and title like '%" + kw + "%'";
            // Resetting id after the query is chosen only changes what later readers of the field
            // see. The heading is HTML-encoded because it carries the typed text.
            id = "0";
            classname = "搜索“" + HttpUtility.HtmlEncode(kw) + "”结果";
        }
        DataTable dt1 = m_Pager.ExecutePager(this.pageIndex, this.pageSize, cnd, sql, "", "ordernumber desc,wenzhangid desc", out this.pageCount, out this.recordCount, "wenzhangid");
        RepeaterN.DataSource = dt1;
        RepeaterN.DataBind();

        // Called for any page count, including a single page or none.
        this.PageSpan.InnerHtml = sqldata.PageCute(pageCount, recordCount, pageIndex, pageurl, 5, pageSize);

    }
    /// <summary>
    /// Runs HTMLfilter, drops "&amp;nbsp;" and keeps the first len characters when the text is
    /// longer.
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
    /// Skips header, footer and separator items. For each data item, the row's classid picks the
    /// class rows whose id equals it, so classid 20 gets the rows with id=20. These rows are bound
    /// into that item's Repeater2, with one query per item.
    /// </summary>
    protected void R1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater Repeater2 = (Repeater)e.Item.FindControl("Repeater2");
            DataRowView drv = (DataRowView)e.Item.DataItem;

            string classid = drv["classid"].ToString();

            string sql = "select * from [class] where id=" + classid + " order by ordernumber desc,classid desc";
            DataSet ds = sqldata.GetDs(sql, "temp");

            Repeater2.DataSource = ds;
            Repeater2.DataBind();
        }
    }
}
