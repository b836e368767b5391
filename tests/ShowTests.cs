/*
 * Checks the plain-text export of the category and article tables, where each field is wrapped as
 * [name]value[/name] and each record ends with {<hr>}.
 */
using Xunit;

[Collection("site")]
public class ShowTests(Site site)
{
	[Fact]
	public void ClassExportTagsEveryCategory()
	{
		string text = site.Get("show.aspx?table=class");
		Assert.StartsWith("[classid]1[/classid][classname]关于我们[/classname][id]0[/id]{<hr>}", text);
		Assert.Contains("[classid]22[/classid][classname]数控机床[/classname][id]20[/id]{<hr>}", text);
		Assert.Equal(15, Site.Count(text, "\\{<hr>}"));
		Assert.DoesNotContain("<html", text);
	}

	[Fact]
	public void ArticleExportFiltersByModuleAndId()
	{
		string text = site.Get("show.aspx?table=wenzhang&id1=4");
		// Module 4 holds eight articles, all in category 40 or 41.
		Assert.Equal(8, Site.Count(text, "\\[id1\\]4\\[/id1\\]<hr>\\[id2\\]4[01]\\[/id2\\]"));
		Assert.Equal(8, Site.Count(text, "\\{<hr>}"));
		Assert.Contains("[wenzhangid]10[/wenzhangid]<hr>[title]行业新闻十的标题很长很长很长要在最新新闻里截短[/title]<hr>[img1][/img1]<hr>[id1]4[/id1]<hr>[id2]41[/id2]<hr>[content]<b>行业</b>动态[/content]{<hr>}", text);

		Assert.Equal(4, Site.Count(site.Get("show.aspx?table=wenzhang&wenzhangid=25"), "\\{<hr>}"));
		// A non-numeric id1 returns 28 records rather than an error, and an unknown table gets the
		// normal HTML page.
		Assert.Equal(28, Site.Count(site.Get("show.aspx?table=wenzhang&id1=x"), "\\{<hr>}"));
		Assert.Contains("<title>数据导出</title>", site.Get("show.aspx?table=other"));
	}
}
