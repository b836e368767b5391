/*
 * Checks the about, contact, news list and news detail pages by fetching them from the running
 * site and matching pieces of the HTML; one test also reads the stored hit count.
 */
using Xunit;

/// <summary>
/// All classes in the site collection share one Site, so they use the same server and database, and
/// changes such as hit counts carry over between tests.
/// </summary>
[Collection("site")]
public class ArticleTests(Site site)
{
	[Fact]
	public void AboutPageShowsCategoryArticleAndFallsBackToModuleBanner()
	{
		string page = site.Get("about.aspx?id=10");
		Assert.Matches("<title>\\s*公司简介-示例公司网站\\s*</title>", page);
		Assert.Contains("<img src=\"about.jpg\" alt=\"公司简介\" />", page);
		Assert.Contains("<h1>公司简介</h1>", page);
		Assert.Contains("<p>我们是示例机床公司</p>", page);
		Assert.Contains("<li><a href=\"about.aspx?id=11\">企业文化</a></li><li><a href=\"about.aspx?id=10\">公司简介</a></li>", page);

		// A non-numeric id still yields a page, here with the 企业文化 banner.
		page = site.Get("about.aspx?id=abc");
		Assert.Contains("<img src=\"culture.jpg\" alt=\"企业文化\" />", page);
	}

	[Fact]
	public void ContactPageShowsItsArticle()
	{
		string page = site.Get("contact.aspx");
		Assert.Contains("<img src=\"contact.jpg\" alt=\"联系方式\" />", page);
		Assert.Contains("<h1>联系方式</h1>", page);
		Assert.Contains("电话 010-1234", page);
	}

	[Fact]
	public void NewsListShowsFiveNewestWithShortText()
	{
		string page = site.Get("news.aspx");
		Assert.Equal(5, Site.Count(page, "href=\"newsshow.aspx"));
		Assert.Contains("<a href=\"newsshow.aspx?id=10\">", page);
		Assert.Contains("<a href=\"newsshow.aspx?id=9\">新闻9</a> 2026-03-09<p>第9条新闻</p>", page);
		Assert.Contains("<p>行业动态</p>", page);
		Assert.Contains("<a href=\"news2.html\">2</a>", page);
	}

	[Fact]
	public void NewsPagerKeepsToTheCategory()
	{
		string page = site.Get("news.aspx?id=40");
		Assert.Contains("<h2>公司新闻</h2>", page);
		Assert.Equal(5, Site.Count(page, "href=\"newsshow.aspx"));
		Assert.DoesNotContain("newsshow.aspx?id=10", page);
		Assert.Contains("<a href=\"news40-2.html\">下一页</a>", page);

		// Seven records at five a page give (7 + 5 - 1) / 5 = 2 pages, so page two holds only ids
		// 4 and 3.
		page = site.Get("news40-2.html");
		Assert.Equal(2, Site.Count(page, "href=\"newsshow.aspx"));
		Assert.Contains("newsshow.aspx?id=4\"", page);
		Assert.Contains("newsshow.aspx?id=3\"", page);
		Assert.Contains("共7条记录", page);

		Assert.Equal(8, Site.Count(site.Get("news.aspx?id=abc"), "href=\"newsshow.aspx") + Site.Count(site.Get("news2.html"), "href=\"newsshow.aspx"));
	}

	[Fact]
	public void NewsDetailCountsHitsAndLinksNeighbours()
	{
		// The first view shows 0 and two views leave 2 stored, so the page prints the count it
		// read before adding its own hit.
		Assert.Contains("点击：0", site.Get("newsshow.aspx?id=3"));
		string page = site.Get("newsshow.aspx?id=3");
		Assert.Contains("点击：1", page);
		Assert.Equal("2", site.Sql("select dj from wenzhang where wenzhangid=3"));
		Assert.Matches("<title>\\s*新闻3\\s*</title>", page);
		Assert.Contains("<h2>公司新闻</h2>", page);
		Assert.Contains("日期：2026-03-03", page);
		Assert.Contains("上一篇：<a href=\"newsshow.aspx?id=4\">新闻4</a>", page);
		// 上一篇 points to the next higher id and 下一篇 to the next lower one; id 3 has no lower
		// neighbour, so its link is empty.
		Assert.Contains("下一篇：<a href=\"newsshow.aspx?id=\"></a>暂无", page);
		Assert.Contains("下一篇：<a href=\"newsshow.aspx?id=4\">新闻4</a>", site.Get("newsshow.aspx?id=5"));

		Assert.Contains("上一篇：<a href=\"newsshow.aspx?id=\"></a>暂无", site.Get("newsshow.aspx?id="));
	}
}
