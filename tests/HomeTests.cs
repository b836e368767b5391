/*
 * Checks the master page's menus, contact line and credit link, and the home page's title, meta
 * tags, banners, profile, product links and photo lists.
 */
using Xunit;

[Collection("site")]
public class HomeTests(Site site)
{
	[Fact]
	public void MasterPageShowsMenusContactDetailsAndCredit()
	{
		string page = site.Get("Default.aspx");
		Assert.Contains("<a href=\"about.aspx?id=11\">企业文化</a> <a href=\"about.aspx?id=10\">公司简介</a>", page);
		Assert.Contains("<a href=\"product.aspx?id=21\">刀具</a> <a href=\"product.aspx?id=20\">机床</a>", page);
		Assert.Contains("<a href=\"news.aspx?id=40\">公司新闻</a>", page);
		Assert.Contains("<a href=\"contact.aspx?id=50\">联系方式</a>", page);
		// A subcategory name must not appear in the master menus.
		Assert.DoesNotContain("数控机床", page);
		Assert.Contains("公司：示例机床公司 地址：北京路1号 电话：010-1234 传真：010-5678 邮箱：info@example.com QQ：12345", page);
		Assert.Contains("<img src=\"logo.png\"", page);
		Assert.Contains("href=\"http://www.studio.example/\">示例工作室</a>", page);
	}

	[Fact]
	public void HomePageShowsTitleBannersProfileCasesAndPhotos()
	{
		string page = site.Get("Default.aspx");
		Assert.Matches("<title>\\s*示例公司网站\\s*</title>", page);
		Assert.Contains("<meta name=\"keywords\" content=\"机床,刀具\"", page);
		Assert.Contains("<meta name=\"description\" content=\"专业机床制造\"", page);
		// Banners appear with banner2 before banner1, and friend.jpg is left out.
		Assert.Contains("<img src=\"banner2.jpg\" alt=\"横幅二\" /></a><a href=\"about.aspx\"><img src=\"banner1.jpg\"", page);
		Assert.DoesNotContain("friend.jpg", page);
		Assert.Contains("简介摘要", page);
		// Count takes a regex, so the ? is escaped.
		Assert.Equal(8, Site.Count(page, "href=\"productshow.aspx\\?id="));
		Assert.Contains("'1|2|3|4|5'", page);
		// The photo list is one pipe-joined string in descending order.
		Assert.Contains("'photo28.jpg|photo27.jpg|photo26.jpg|photo25.jpg|photo24.jpg'", page);
	}
}
