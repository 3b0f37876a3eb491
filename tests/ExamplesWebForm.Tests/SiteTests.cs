/*
 * Drives the examples site over HTTP through one shared NSite, fetching pages with Get and posting
 * forms with Post, which takes the page being answered and then pairs of field names and values.
 * Server-generated control names are read from the returned markup with NSite.Name and a regex
 * whose first group captures the name, so no test hard-codes a control ID. Each test follows one
 * job of the site: the banner, the navigation tree, search with its options, running an example
 * and viewing its sources, and the older NavigationForm pages.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ExamplesWebForm.Tests
{
	/// <summary>
	/// The jobs of the site, through its pages served by the host
	/// </summary>
	[Collection("Site")]
	public class SiteTests
	{
		/// <summary>
		/// xUnit passes in the NSite shared by the "Site" collection, so every test talks to the
		/// same host.
		/// </summary>
		public SiteTests(NSite site)
		{
			m_Site = site;
		}

		const string Navigation = "Framework/Navigation.aspx";
		const string GreetingUrl = "ExampleView.aspx?ExampleUrl=Examples/Greeting.ascx";

		/// <summary>
		/// Returns each search result anchor as "text|href" in page order, so Assert.Equal checks
		/// the ranking as well as the set; for example an anchor with href 'X' and text Greeting
		/// gives "Greeting|X", and a page with no results gives an empty array.
		/// </summary>
		static string[] ResultLinks(string page)
		{
			return Regex.Matches(page, "<a class='ResultLink' href='([^']*)' target='ExampleFrame'>([^<]*)</a>")
				.Cast<Match>().Select(m => m.Groups[2].Value + "|" + m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void BannerPageRenders()
		{
			string page = m_Site.Get("Framework/TopBanner.aspx");

			Assert.Contains("<td class=\"TopBanner\"></td>", page);
			Assert.Contains("href='../Themes/Default/Styles.css'", page);
		}

		[Fact]
		public void TreeBooksExpandAndLeavesOpenExamplesInTheFrame()
		{
			string page = m_Site.Get(Navigation);
			// The tree's generated name is read from its hidden ExpandStates field, and the node
			// span IDs used below are built from it; the span with suffix _0_0 starts hidden.
			string sTree = NSite.Name(page, "name=\"([^\"]+)_ExpandStates\"");
			Assert.Contains("<span id=\"" + sTree + "_0_0\" style=\"display:none;\"", page);
			Assert.Contains("href=\"" + GreetingUrl + "\" target=\"ExampleFrame\">Greeting</a>", page);

			// the client script of the tree marks the book expanded, the next postback keeps it so
			page = m_Site.Post(Navigation, page, sTree + "_ExpandStates", "|0|0_0|0_1_0|");
			Assert.Contains("<span id=\"" + sTree + "_0_0\" style=\"display:block;\"", page);

			// The leaf's href is relative to the Framework folder, so the example page is fetched
			// with that prefix.
			Assert.Contains("<p class=\"Description\">Type a name", m_Site.Get("Framework/" + GreetingUrl));
		}

		[Fact]
		public void SearchListsRankedExamplesLinkingToThem()
		{
			// Posting 1 to the tab strip's selected-index field switches to the Search pane
			// without clicking the tab.
			string page = m_Site.Post(Navigation, m_Site.Get(Navigation), "Nevron_TabStrip_SelectedIndex", "1");
			Assert.Contains("<td class=\"NavigationPaneCaption\">Search</td>", page);

			string sText = NSite.Name(page, "<input type=\"text\" name=\"([^\"]+)\" class=\"TextBox\"");
			string sButton = NSite.Name(page, "<input type=\"submit\" name=\"([^\"]+)\" value=\"Search\"");
			string sDescriptions = NSite.Name(page, "name=\"([^\"]+)\" /><label for=\"[^\"]+\">Search In Descriptions");
			string sCode = NSite.Name(page, "name=\"([^\"]+)\" /><label for=\"[^\"]+\">Search In Source Code");

			// "click": the counter in its title, description and source, the greeting in its source only
			string found = m_Site.Post(Navigation, page, sText, "click", sDescriptions, "on", sCode, "on", sButton, "Search");
			// Assert.Equal compares order too, so the counter, which matches in three places, must
			// be ranked above the greeting.
			Assert.Equal(new[] { "Click Counter|ExampleView.aspx?ExampleUrl=Examples/ClickCounter.ascx", "Greeting|" + GreetingUrl }, ResultLinks(found));

			// in descriptions only
			string sTitles = NSite.Name(page, "name=\"([^\"]+)\" checked=\"checked\" /><label for=\"[^\"]+\">Search In Titles");
			found = m_Site.Post(Navigation, page, sText, "answers", sTitles, null, sDescriptions, "on", sButton, "Search");
			Assert.Equal(new[] { "Greeting|" + GreetingUrl }, ResultLinks(found));
			// the description is the first paragraph alone: the counter's markup after it is not searched
			found = m_Site.Post(Navigation, page, sText, "server", sTitles, null, sDescriptions, "on", sButton, "Search");
			Assert.Empty(ResultLinks(found));

			// An empty search text lists nothing, even with the default options.
			Assert.Empty(ResultLinks(m_Site.Post(Navigation, page, sText, "", sButton, "Search")));
		}

		[Fact]
		public void ExampleRunsAndTabsShowHighlightedSources()
		{
			string sUrl = "Framework/" + GreetingUrl;
			string page = m_Site.Get(sUrl);

			// The regex captures the whole generated name, up to and including the NameText and
			// GreetButton endings.
			page = m_Site.Post(sUrl, page, NSite.Name(page, "name=\"([^\"]+NameText)\""), "Ann", NSite.Name(page, "name=\"([^\"]+GreetButton)\""), "Greet");
			Assert.Contains(">Hello, Ann!</span>", page);

			// Tab 1 shows the code-behind with keywords in blue spans and no longer renders the
			// running example's description; tab 2 shows the markup, HTML-encoded.
			string source = m_Site.Post(sUrl, page, "Nevron_TabStrip_SelectedIndex", "1");
			Assert.Contains("<span style='color:blue'>public</span>&nbsp;<span style='color:blue'>partial</span>&nbsp;<span style='color:blue'>class</span>&nbsp;GreetingExample", source);
			Assert.DoesNotContain("<p class=\"Description\">", source);

			string pageSource = m_Site.Post(sUrl, page, "Nevron_TabStrip_SelectedIndex", "2");
			Assert.Contains("&lt;p&nbsp;<span style='color:blue'>class</span>=<span style='color:maroon'>&quot;Description&quot;</span>&gt;", pageSource);

			// the counter shows its count again when its view state loads
			sUrl = "Framework/ExampleView.aspx?ExampleUrl=Examples/ClickCounter.ascx";
			page = m_Site.Get(sUrl);
			string sButton = NSite.Name(page, "name=\"([^\"]+CountButton)\"");
			// The two clicks are chained, each answering the page returned by the one before, so a
			// count of 2 requires state to carry over from one post to the next.
			page = m_Site.Post(sUrl, m_Site.Post(sUrl, page, sButton, "Click"), sButton, "Click");
			Assert.Contains(">Clicks: 2</span>", page);
		}

		[Fact]
		public void OlderPagesSwitchTabsExpandTheTreeAndSearch()
		{
			string page = m_Site.Get("NavigationForm.aspx");
			// On the older page the first multi-page view is the visible, unstyled div.
			Assert.Matches("MultiPageHolder\"[^>]*>\\s*<div><div>", page);
			Assert.Contains("href=\"" + GreetingUrl + "\" target=\"ExampleFrame\">Greeting</a>", page);

			// a click on a book's text expands it by postback
			Match book = Regex.Match(page, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;([^&]+)&#39;\\)\">Getting Started</a>");
			// The postback target separates names with $ but element IDs use _, so the span ID is
			// rebuilt by replacing each $.
			Assert.Contains(Regex.Replace(book.Groups[1].Value, "\\$", "_") + "_0_0\" style=\"display:none;\"", page);
			string expanded = m_Site.Post("NavigationForm.aspx", page, "__EVENTTARGET", book.Groups[1].Value, "__EVENTARGUMENT", book.Groups[2].Value);
			Assert.Contains(Regex.Replace(book.Groups[1].Value, "\\$", "_") + "_0_0\" style=\"display:block;\"", expanded);

			// The tab strip's hidden state field ends in _State; posting 1 must hide the first
			// view and show the second, which holds the Look For search form.
			string sTabStrip = NSite.Name(page, "name=\"([^\"]+)\" id=\"[^\"]+_State\"");
			page = m_Site.Post("NavigationForm.aspx", expanded, sTabStrip, "1");
			Assert.Matches("(?s)MultiPageHolder\"[^>]*>\\s*<div style=\"display:none\">.*<div><div>\\s*<table[^>]*>\\s*<tr>\\s*<td class=\"Text\"><nobr>Look For", page);

			string found = m_Site.Post("NavigationForm.aspx", page,
				NSite.Name(page, "<input type=\"text\" name=\"([^\"]+)\""), "greeting",
				NSite.Name(page, "<input type=\"submit\" name=\"([^\"]+)\" value=\"Search\""), "Search");
			Assert.Equal(new[] { "Greeting|" + GreetingUrl }, ResultLinks(found));

			// The older example page sits at the site root, so the same URL is fetched without the
			// Framework prefix.
			page = m_Site.Get(GreetingUrl);
			Assert.Matches("<div><div id=\"ExampleHolder\">\\s*<p class=\"Description\">", page);
			page = m_Site.Post(GreetingUrl, page, NSite.Name(page, "name=\"([^\"]+)\" id=\"[^\"]+_State\""), "1");
			Assert.Matches("<div style=\"display:none\"><div id=\"ExampleHolder\">", page);
			Assert.Matches("<div><div id=\"SourceViewHolder\">\\s*<span[^>]*><span style='color:blue'>using</span>", page);
		}

		/// <summary>
		/// Set once by the constructor; every test gets and posts through it.
		/// </summary>
		NSite m_Site;
	}
}
