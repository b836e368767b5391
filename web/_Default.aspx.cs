/*
 * Builds the home page on the first, non-postback request. It first sets the page title and
 * keywords/description meta tags from the webinfo row. It then binds the top five youqing rows
 * with the lb value '首页banner' to both slideshow repeaters and reads one wenzhang content value
 * into about. Last, it binds eight wenzhang rows with id1=2 and folds five rows with id1=6 into
 * three pipe-separated strings. On postbacks nothing runs, so the public fields stay null.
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
using System.Xml.Serialization;

public partial class _Default : System.Web.UI.Page
{
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a webinfo row, the title and the meta tags are not set.
            DataRow dw = sqldata.GetDataRow("select * from webinfo");
            if (dw != null)
            {
                this.Page.Title = dw["name"].ToString();
                HtmlMeta m1 = new HtmlMeta();
                HtmlMeta m2 = new HtmlMeta();
                m1.Name = "keywords";
                m2.Name = "description";
                m1.Content = dw["keywords"].ToString();
                m2.Content = dw["description"].ToString();
                Literal l1 = new Literal();
                // Each newline literal is added just before its meta tag, so every tag renders on
                // its own line in the head.
                l1.Text = "\r\n";
                this.Page.Header.Controls.Add(l1);
                this.Page.Header.Controls.Add(m1);
                Literal l2 = new Literal();
                l2.Text = "\r\n";
                this.Page.Header.Controls.Add(l2);
                this.Page.Header.Controls.Add(m2);
            }

            //幻灯
            DataSet dsyouqing = sqldata.GetDs("select top 5 * from [youqing] where lb='首页banner' order by ordernumber desc,youqingid desc", "temp");            
            // One data set feeds both slideshow repeaters, so both show the same five rows in the
            // same order.
            Rflash.DataSource = dsyouqing;
            Rflash.DataBind();
            Rflash1.DataSource = dsyouqing;
            Rflash1.DataBind();

            //公司简介
            about = sqldata.GetValue("select top 1 content1 from wenzhang where id1=1 order by ordernumber desc,wenzhangid desc");

            //案例效果
            dsyouqing.Clear();
            dsyouqing = sqldata.GetDs("select top 8 * from [wenzhang] where id1=2 order by ordernumber desc,wenzhangid desc", "temp");
            R2.DataSource = dsyouqing;
            R2.DataBind();

            dsyouqing=sqldata.GetDs("select top 5 * from wenzhang where id1=6 order by ordernumber desc,wenzhangid desc","temp");
            // Builds three parallel lists. For three rows with img1 values a, b and c, titles
            // becomes "1|2|3", imgs becomes "a|b|c" and urls becomes
            // "photo.aspx|photo.aspx|photo.aspx". One row gives no separator, and no rows leaves
            // all three null.
            for (int i = 0; i < dsyouqing.Tables[0].Rows.Count; i++)
            {
                titles += (i + 1).ToString();
                imgs += dsyouqing.Tables[0].Rows[i]["img1"].ToString();
                urls += "photo.aspx";
                if (i < dsyouqing.Tables[0].Rows.Count - 1 && dsyouqing.Tables[0].Rows.Count > 1)
                {
                    titles += "|";
                    imgs += "|";
                    urls += "|";
                }
            }
        }
    }
    /// <summary>
    /// These are assigned only during the first load and are never reset.
    /// </summary>
    public string about, titles, imgs, urls;
}
