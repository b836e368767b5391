/*
 * Checks the product list with its category tree, filters, keyword search and paging, the product
 * detail page, the photo list and the latest-news control.
 */
using Xunit;

[Collection("site")]
public class ProductTests(Site site)
{
	[Fact]
	public void ProductListShowsTreeAndPages()
	{
		string page = site.Get("product.aspx");
		// Order is checked by comparing positions in the page: 刀具 with its empty sublist comes
		// before 机床, and 机床's subcategories follow it.
		int machines = page.IndexOf("<li><a href=\"product.aspx?id=20\">机床</a>");
		Assert.True(page.IndexOf("<li><a href=\"product.aspx?id=21\">刀具</a>\n<ul></ul>") < machines);
		Assert.True(machines < page.IndexOf("<a href=\"product.aspx?id=20&amp;id2=23\">普通机床</a>"));
		Assert.True(machines < page.IndexOf("<a href=\"product.aspx?id=20&amp;id2=22\">数控机床</a>"));
		Assert.Equal(5, Site.Count(page, "href=\"productshow.aspx"));
		Assert.Contains("<a href=\"productshow.aspx?id=18\"><img src=\"product18.jpg\" alt=\"\" />刀具18</a>", page);

		// Eight products at five a page leave three on page two.
		page = site.Get("product2.html");
		Assert.Equal(3, Site.Count(page, "href=\"productshow.aspx"));
		Assert.Contains("productshow.aspx?id=11\"", page);
	}

	[Fact]
	public void ProductFiltersAndKeywordSearch()
	{
		string page = site.Get("product.aspx?id=20&id2=22");
		Assert.Contains("<h2>数控机床</h2>", page);
		// The pattern matches ids 11, 12 and 13 exactly.
		Assert.Equal(3, Site.Count(page, "href=\"productshow.aspx\\?id=1[123]\""));

		page = site.Get("product.aspx?id=21");
		Assert.Contains("<h2>刀具</h2>", page);
		Assert.Equal(3, Site.Count(page, "href=\"productshow.aspx\\?id=1[678]\""));

		// The trailing quote is dropped: the heading shows the keyword without it, and the same
		// three products are found.
		page = site.Get("product.aspx?kw=车床'");
		Assert.Contains("<h2>搜索“车床”结果</h2>", page);
		Assert.Equal(3, Site.Count(page, "href=\"productshow.aspx\\?id=1[123]\""));

		// With a keyword the pager's base URL ends in &, so links use pageno=n instead of n.html.
		Assert.Contains("<a href=\"product.aspx?kw=1&pageno=2\">2</a>", site.Get("product.aspx?kw=1"));
	}

	[Fact]
	public void ProductDetailShowsFieldsTreeAndLatestNews()
	{
		string page = site.Get("productshow.aspx?id=11");
		Assert.Matches("<title>\\s*数控车床11-示例公司网站\\s*</title>", page);
		Assert.Contains("<h2>数控机床</h2>", page);
		Assert.Contains("<img src=\"product11.jpg\" alt=\"\" /> <img src=\"big11.jpg\" alt=\"\" />", page);
		Assert.Contains("<p>型号11</p>\n<p>产地11</p>\n<div>产品11</div>\n<div>参数11</div>", page);
		Assert.Contains("<a href=\"product.aspx?id=20&amp;id2=22\">数控机床</a>", page);
		Assert.Contains("<a href=\"newsshow.aspx?id=9\">新闻9</a>", page);

		Assert.Contains("<h2>刀具</h2>", site.Get("productshow.aspx?id=16"));
	}

	[Fact]
	public void PhotoListShowsNineAPage()
	{
		string page = site.Get("photo.aspx");
		Assert.Contains("<a href=\"photo.aspx?id=60\">厂房</a>", page);
		Assert.Equal(9, Site.Count(page, "<img src=\"photo"));
		Assert.Contains("<a href=\"photo2.html\">2</a>", page);

		// The second page of category 60 holds the one photo left after nine.
		page = site.Get("photo60-2.html");
		Assert.Equal(1, Site.Count(page, "<img src=\"photo"));
		Assert.Contains("<a href=\"photo19.jpg\"><img src=\"photo19.jpg\" alt=\"\" />照片19</a>", page);
	}

	[Fact]
	public void LatestNewsControlShowsThreeNewestTitlesShortened()
	{
		string page = site.Get("feedback.aspx");
		// The title is cut short compared with the full title in the export test, and only the
		// three newest titles are listed.
		Assert.Contains("<li><a href=\"newsshow.aspx?id=10\">行业新闻十的标题很长很长很长要在最新新闻</a></li>", page);
		Assert.Contains("<a href=\"newsshow.aspx?id=8\">新闻8</a>", page);
		Assert.Equal(3, Site.Count(page, "href=\"newsshow.aspx"));
	}
}
