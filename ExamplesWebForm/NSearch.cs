/*
 * Ranks example nodes by how often the search words occur in their titles, page descriptions or
 * code-behind files. PerformSearch loads the example list from the tree XML on first use and
 * scores every node through GetResult for each enabled source. It returns NSearchResult items
 * sorted by descending rank. Callers set the source flags and m_Server first, because description
 * and code lookups map paths through m_Server.
 */
using System; 
using System.Xml; 
using System.Collections; 
using System.Text.RegularExpressions; 
using System.Web; 
using System.IO; 

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Defines the search matching options
	/// </summary>
	public enum SearchMatch
	{
		/// <summary>
		/// Member order matters: NSearchControl casts the drop-down's selected index to this enum,
		/// so index 0 is All, 1 is Any and 2 is Phrase.
		/// </summary>
		All, 
		Any, 
		Phrase
	}

	#region NSearch

	/// <summary>
	/// Defines a search class
	/// </summary>
	public class NSearch
	{
		#region Constructor

		public NSearch()
		{
			m_bSearchTitles = true; 
			m_bSearchDescriptions = false; 
			m_bSearchCode = false; 
		}
		#endregion
		#region Search
		
		public ArrayList PerformSearch(string treeFileName, string searchString, SearchMatch match)
		{
			// Load the arrExamples only once			
			if(m_arrExampleNodes == null)
			{
				// Load xml
				XmlDocument doc = new XmlDocument(); 
				doc.XmlResolver = null; 
				
				doc.Load(treeFileName); 
				
				NBookNode Root = new NBookNode("Contents",null); 
				Root.CreateFromXml(doc.DocumentElement);
				m_arrExampleNodes = new ArrayList();
				NTreeNode.GetExampleNodes(Root,m_arrExampleNodes);
			}

			ArrayList arrResults = new ArrayList(); 

			int Count = m_arrExampleNodes.Count;   
			for(int i=0; i<Count; i++)
			{
				int Rank = 0; 
				NExampleNode ExampleNode = (NExampleNode)m_arrExampleNodes[i]; 
				
				// search in the description - it is inside a Label control tag and is the first encountered paragraph
				if(m_bSearchDescriptions)
				{
					// Captures the text of the first p element with class Description, up to its
					// closing tag; Singleline lets the match span lines.
					Regex DescriptionRegex = new Regex("(?<=<(p\\sclass\\=\\\"Description\\\".*)>).*?(?=</p>)",RegexOpts); 
					string Content; 

					using(StreamReader sr = new StreamReader(m_Server.MapPath("~/" + ExampleNode.m_sNavigateUrl)))
					{
						Content = sr.ReadToEnd(); 
					}

					Content = DescriptionRegex.Match(Content).Value; 
					
					// This is an assignment, not an addition: each node's rank starts from the
					// description score, and the title and code scores add to it.
					Rank = GetResult(searchString,match,Content); 
				}
				
				// Search in titles
				if(m_bSearchTitles)
				{
					Rank += GetResult(searchString,match,ExampleNode.m_sName); 
				}

				// search in the source code
				if(m_bSearchCode)
				{ 
					// Both .cs and .vb code-behind files are scored when present, so an example
					// with both can count twice.
					string [] aExtensions = new string[]{".cs",".vb"}; 

					for(int j=0; j<aExtensions.Length; j++)
					{
						string MappedFile = m_Server.MapPath("~/" + ExampleNode.m_sNavigateUrl)+aExtensions[j];
					
						FileInfo fi = new FileInfo(MappedFile); 

						if(fi.Exists)
						{
							string Content; 
					
							using(StreamReader sr = new StreamReader(MappedFile))
							{
								Content = sr.ReadToEnd(); 
							}
						
							Rank += GetResult(searchString,match,Content); 
						}
					}
				}
				
				// If there is a match add it to the result array
				if(Rank > 0)
				{
					NSearchResult Result = new NSearchResult(Rank,ExampleNode); 
					arrResults.Add(Result); 
				}
			}
			
			if(arrResults.Count > 0)
			{
				// CompareTo orders by ascending rank, so Reverse puts the highest rank first.
				arrResults.Sort();
				arrResults.Reverse();
			}

			return arrResults; 
		}
		private int GetResult(string searchString,SearchMatch searchMatch, string content)
		{
			// Only spaces separate words; tabs and other whitespace stay part of a word.
			char [] Delimiters = new char[]{' '};  
			string [] aWords = searchString.Split(Delimiters, StringSplitOptions.RemoveEmptyEntries); 

			int WordsCount = aWords.Length; 
			int Rank = 0; 
			if(WordsCount == 0)
				return 0; 

			switch(searchMatch)
			{
				case SearchMatch.All	: 

					// All: every word must occur at least once, anywhere, even inside longer
					// words. The rank is the total count, so tree twice and node once give 3, but
					// any missing word gives 0.
					for(int i=0; i<WordsCount; i++)
					{
						string Word = aWords[i]; 

						Regex WordRegex = new Regex(Regex.Escape(Word),RegexOpts);
						int MatchCount = WordRegex.Matches(content).Count;
						
						if(MatchCount == 0)
							return 0; 
						else
							Rank += MatchCount; 
					}
					break;
				
				case SearchMatch.Any	: 
					
					for(int i=0; i<WordsCount; i++)
					{
						string Word = aWords[i]; 

						Regex WordRegex = new Regex(Regex.Escape(Word),RegexOpts);
						int MatchCount = WordRegex.Matches(content).Count;

						Rank += MatchCount; 
					}

					// Any: the summed count is averaged over the words and rounded up. For
					// example, 3 words with 4 hits give (4+2)/3 = 2, and a single hit still gives
					// 1.
					Rank = (Rank + WordsCount - 1) / WordsCount; 
					break; 

				case SearchMatch.Phrase: 
					
					// Replace spaces with a whitespace regex pattern in the searchString
					searchString = Regex.Escape(searchString).Replace("\\ ","\\s");
					Regex regex = new Regex(searchString,NSearch.RegexOpts);
					Rank = regex.Matches(content).Count; 
					
					break; 
			}

			return Rank; 
		}
		#endregion

		#region Public Data Members
		
		public bool m_bSearchTitles; 
		public bool m_bSearchDescriptions; 
		public bool m_bSearchCode;

		/// <summary>
		/// The server which has to map paths
		/// </summary>
		public HttpServerUtility m_Server; 

		#endregion

		#region Public Statics

		/// <summary>
		/// Compiled speeds up repeated matching, Singleline lets the dot cross newlines,
		/// ExplicitCapture stops unnamed groups from capturing, and IgnoreCase makes every search
		/// case-insensitive.
		/// </summary>
		public static RegexOptions RegexOpts = RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase;

		#endregion
		#region Private Members

		private ArrayList m_arrExampleNodes; 

		#endregion
	}

	/// <summary>
	/// Defines a search result class
	/// </summary>
	public struct NSearchResult: IComparable
	{
		#region Constructor

		public NSearchResult(int Rank,NExampleNode Node)
		{
			this.Rank = Rank; 
			this.Node = Node; 
		}
		#endregion

		#region Public Data Members

		public int Rank; 
		public NExampleNode Node;
		
		#endregion
		
		#region IComparable Members

		public int CompareTo(object obj)
		{
			if(!(obj is NSearchResult))
				throw new ArgumentException("obj is not NSearchResult"); 

			// The sign of the rank difference gives the order; an argument that is not an
			// NSearchResult throws.
			return Rank - ((NSearchResult)obj).Rank; 
		}
		#endregion
	}
	#endregion
}
