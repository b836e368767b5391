/*
 * Runs a feedback page that either stores a visitor's message or lists approved messages. A
 * request with action=add saves the submitted fields as a new feedback row through an OleDb
 * adapter, then tries to mail a notice using the mail settings in the webinfo row, and answers
 * with the bare text "ok". Any other first load sets the page title and the keywords and
 * description meta tags from webinfo. It then shows one page of feedback rows with flag=1, newest
 * first, through RepeaterN, with page links in PageSpan.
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

public class feedback : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    /// <summary>
    /// title starts as a fixed caption, and Page_Load joins it to the site name for the browser
    /// title.
    /// </summary>
    public string content, classname, id, ing1, url, dj, addtime, title = "在线咨询", img1;
    private AdoPagerSh mm_Pager;
    /// <summary>
    /// The pager is created on first use, so BindGrid can read this property without checking for
    /// null.
    /// </summary>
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
    /// <summary>
    /// pageCount and recordCount start at -1 and are set by ExecutePager's out parameters. pageSize
    /// limits each page to 5 rows.
    /// </summary>
    int pageIndex = 1, pageSize = 5, pageCount = -1, recordCount = -1;
    public static int pageMax;
    private string pageurl;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (Request["action"] == "add")
        {
            // Each of these fields must be present in the request, because Trim is called directly
            // on the value.
            string tel = Request["tel"].Trim();
            string lxr = Request["lxr"].Trim();
            string email = Request["email"].Trim();
            string company = Request["company"].Trim();
            string content = Request["content"].Trim();
            // Only content gets this replacement. The other fields are HtmlEncoded when they are
            // stored and mailed.
            if (!string.IsNullOrEmpty(content)) { content = content.Replace("<", "&lt"); }

            string strConn = sqldata.connstring();
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strConn);
            // The select is used to load the table's columns, so NewRow has the right schema. The
            // command builder derives the INSERT that Update runs from this same select, so it
            // must exist before Update.
            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("select * from feedback where feedbackid=0", conn);
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Clear();
            System.Data.OleDb.OleDbCommandBuilder builder = new System.Data.OleDb.OleDbCommandBuilder(da);
            da.Fill(ds, "feedback");
            System.Data.DataRow fq;
            fq = ds.Tables["feedback"].NewRow();
            fq["lxr"] = HttpUtility.HtmlEncode(lxr);
            fq["email"] = HttpUtility.HtmlEncode(email);
            fq["tel"] = HttpUtility.HtmlEncode(tel);
            fq["company"] = HttpUtility.HtmlEncode(company);
            fq["content"] = content;
            // The time is stored as text in the server's current culture format.
            fq["addtime"] = System.DateTime.Now.ToString();
            ds.Tables["feedback"].Rows.Add(fq);
            // The insert runs outside the try, so a database error stops the request before "ok"
            // is written.
            da.Update(ds, "feedback");
            // Mail failures are swallowed, so a saved message still gets "ok" even if the notice
            // cannot be sent.
            try
            {
                string smtp = "", username = "", pwd = "", email9 = "", title;

                string ca = "";
                title = "网站有新留言 " + lxr;
                // If webinfo has no row, the settings stay empty strings and SendMail is still
                // called with them.
                System.Data.DataRow rowss = sqldata.GetDataRow("select * from webinfo");
                if (rowss != null)
                {
                    smtp = rowss["smtp"].ToString();
                    username = rowss["username"].ToString();
                    pwd = rowss["pwd"].ToString();
                    email9 = rowss["email9"].ToString();
                }
                ca += "<strong>联系人：</strong>" + HttpUtility.HtmlEncode(lxr);
                ca += "<br><br><strong>邮箱：</strong>" + HttpUtility.HtmlEncode(email);
                ca += "<br><br><strong>电话：</strong>" + HttpUtility.HtmlEncode(tel);
                ca += "<br><br><strong>公司：</strong>" + HttpUtility.HtmlEncode(company);
                ca += "<br><br><strong>内容：</strong>" + content;
                sqldata.SendMail(ca, email9, title, smtp, username, pwd);

            }
            catch
            {
            }
            // Response.End stops page processing, so the client receives only "ok" and none of the
            // page markup.
            Response.Write("ok");
            Response.End();
        }
        // Meta tags and the list are built only on the first load and not on postbacks.
        if (!this.IsPostBack)
        {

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

                // The newline literals only separate the added meta tags in the head markup.
                Literal lit = new Literal();
                lit.Text = "\r\n";
                this.Page.Header.Controls.Add(lit);


                this.Page.Header.Controls.Add(myMeta4);

                Literal lit1 = new Literal();
                lit1.Text = "\r\n";
                this.Page.Header.Controls.Add(lit1);
                this.Page.Header.Controls.Add(myMeta5);
            }


            pageurl = "feedback";
            string pageno = Request["pageno"];
            if (!string.IsNullOrEmpty(pageno))
            {
                try
                {
                    // A non-numeric pageno is ignored and leaves pageIndex at 1. Values below 1
                    // are clamped, so "-3" becomes page 1.
                    pageIndex = System.Convert.ToInt32(pageno);
                }
                catch
                {

                }
                if (pageIndex < 1) pageIndex = 1;
            }
            BindGrid();
        }
    }
    protected Repeater RepeaterN;
    protected HtmlGenericControl PageSpan;
    protected news00 News9;


    void BindGrid()
    {

        string StrSQL = "select * from feedback where flag=1";
        string StrWhere = "";
        // The pager gets the 1-based page index, page size, base query and descending feedbackid
        // order, and reports the counts through out parameters.
        System.Data.DataTable dt = m_Pager.ExecutePager(pageIndex, pageSize, StrWhere, StrSQL, "", "feedbackid desc", out pageCount, out recordCount, "feedbackid");
        RepeaterN.DataSource = dt;
        RepeaterN.DataBind();

        // With one page or none, the link span is hidden instead of filled.
        if (pageCount > 1)
        {

            PageSpan.InnerHtml = sqldata.PageCute(pageCount, recordCount, pageIndex, pageurl, 5, pageSize);
        }
        else
        {
            this.PageSpan.Visible = false;
        }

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
