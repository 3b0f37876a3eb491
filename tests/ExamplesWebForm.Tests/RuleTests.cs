/*
 * Tests the examples site's catalogue loading, search and code highlighting directly, without
 * starting the host. One small catalogue string feeds both the tree tests and the search, which
 * reads it from a temporary file. Search results become "name:rank" strings, so one assertion
 * checks both order and ranks.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using Nevron.Examples.Framework.WebForm;
using Xunit;

namespace ExamplesWebForm.Tests
{
	/// <summary>
	/// The rules the pages rest on: the catalogue, the search's matching and ranking, the highlighters
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Charts holds an example followed by a nested book, and a second example sits at the top
		/// level, so depth-first order and nesting are both exercised.
		/// </summary>
		const string Catalogue = "<Contents><Book Name='Charts'><Example Name='Bar Chart' Url='Examples/Bar.ascx'/>" +
			"<Book Name='More'><Example Name='Bar Chart Bar Series' Url='Examples/Series.ascx'/></Book></Book>" +
			"<Example Name='Pie Chart' Url='Examples/Pie.ascx'/></Contents>";

		static NBookNode LoadCatalogue()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Catalogue);
			NBookNode root = new NBookNode("Contents", null);
			root.CreateFromXml(doc.DocumentElement);
			return root;
		}

		[Fact]
		public void CatalogueLoadsBooksAndExamplesIntoTreeNodes()
		{
			ArrayList examples = new ArrayList();
			NTreeNode.GetExampleNodes(LoadCatalogue(), examples);
			Assert.Equal(new[] { "Bar Chart|Examples/Bar.ascx", "Bar Chart Bar Series|Examples/Series.ascx", "Pie Chart|Examples/Pie.ascx" },
				examples.Cast<NExampleNode>().Select(n => n.m_sName + "|" + n.m_sNavigateUrl));

			// The node URLs are built from this static value, so it is set before CreateTreeNode
			// and stays set for later tests.
			NExampleViewForm.NavigateUrl = "ExampleView.aspx";
			System.Web.UI.WebControls.TreeNode root = LoadCatalogue().CreateTreeNode();
			System.Web.UI.WebControls.TreeNode book = root.ChildNodes[0];
			Assert.Equal("Charts", book.Text);
			Assert.False(book.Expanded);
			// The nested book is at index 1 because the Bar Chart example comes before it in
			// Charts.
			Assert.Equal("More", book.ChildNodes[1].Text);
			Assert.Equal("ExampleView.aspx?ExampleUrl=Examples/Pie.ascx", root.ChildNodes[1].NavigateUrl);
			Assert.Equal("ExampleFrame", root.ChildNodes[1].Target);
		}

		static string[] Search(string text, SearchMatch match)
		{
			// PerformSearch takes a file path, so the catalogue is written to a temporary file,
			// which is deleted after the search.
			string sFile = Path.GetTempFileName();
			File.WriteAllText(sFile, Catalogue);
			ArrayList results = new NSearch().PerformSearch(sFile, text, match);
			File.Delete(sFile);
			return results.Cast<NSearchResult>().Select(r => r.Node.m_sName + ":" + r.Rank).ToArray();
		}

		/// <summary>
		/// For Any with "bar series", Bar Chart Bar Series has 3 matches (bar twice, series once),
		/// and 3 over 2 words rounds up to 2; Bar Chart has 1 match, which rounds up to 1.
		/// </summary>
		[Fact]
		public void SearchMatchesAllAnyOrPhraseAndRanksByMatchCount()
		{
			// All: every word must match, the ranks add up; best first
			Assert.Equal(new[] { "Bar Chart Bar Series:3", "Bar Chart:2" }, Search("bar CHART", SearchMatch.All));
			// Any: the matches are divided by the number of words, rounded up, so one match of one word counts
			Assert.Equal(new[] { "Bar Chart Bar Series:2", "Bar Chart:1" }, Search("bar series", SearchMatch.Any));
			// the words are plain text, and spaces around them make no empty words
			Assert.Equal(new[] { "Bar Chart Bar Series:3", "Bar Chart:2" }, Search("  bar  CHART ", SearchMatch.All));
			Assert.Empty(Search(" ", SearchMatch.Any));
			// No example name contains the bracket, so with All no example qualifies.
			Assert.Empty(Search("bar (", SearchMatch.All));
			Assert.Empty(Search("chart.", SearchMatch.Phrase));
			// Phrase: the words in their order
			Assert.Equal(new[] { "Bar Chart Bar Series:1" }, Search("chart bar", SearchMatch.Phrase));
			Assert.Empty(Search("line", SearchMatch.Any));
		}

		[Fact]
		public void HighlightersEncodeAndMarkKeywordsCommentsAndStrings()
		{
			// Spaces become &nbsp;, the tab becomes four of them, CRLF and a lone LF both become
			// <br/>, and "if" is marked only outside the string and the comment.
			string html = new NCSCodeHighlighter().Highlight("if(a < b)\r\n\ts = \"if & //\"; /* if\n*/");
			Assert.Equal("<span style='color:blue'>if</span>(a&nbsp;&lt;&nbsp;b)<br/>&nbsp;&nbsp;&nbsp;&nbsp;s&nbsp;=&nbsp;" +
				"<span style='color:maroon'>&quot;if&nbsp;&amp;&nbsp;//&quot;</span>;&nbsp;<span style='color:green'>/*&nbsp;if<br/>*/</span>", html);

			// The lowercase dim is marked too, so VB keywords match regardless of case; the quote
			// that opens the comment is encoded as &#39;.
			html = new NVBCodeHighlighter().Highlight("dim s = \"Dim\" ' Dim");
			Assert.Equal("<span style='color:blue'>dim</span>&nbsp;s&nbsp;=&nbsp;<span style='color:maroon'>&quot;Dim&quot;</span>&nbsp;" +
				"<span style='color:green'>&#39;&nbsp;Dim</span>", html);
		}
	}
}
