/*
 * Turns source text into HTML by matching one regular expression, built from a language's comment,
 * string and keyword patterns, and wrapping each match in a colored span. The text between matches
 * and the matches themselves both pass through Encode. Subclasses only pass their patterns to the
 * constructor.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Turns source code into HTML: the text encoded, its layout kept, keywords, comments and strings colored.
	/// </summary>
	public abstract class NCodeHighlighter
	{
		#region Constructors

		protected NCodeHighlighter(string commentPattern, string stringPattern, string keywords, RegexOptions options)
		{
			// Alternatives are tried in order at each position, so a quote inside a comment stays
			// part of the comment. Keywords go in unescaped and joined with |, so each must be a
			// plain word. Singleline lets a block comment span lines, and ExplicitCapture keeps
			// the inner keyword group from capturing.
			m_Tokens = new Regex("(?<Comment>" + commentPattern + ")|(?<String>" + stringPattern + ")|(?<Keyword>\\b(" +
				keywords.Replace(" ", "|") + ")\\b)", options | RegexOptions.Singleline | RegexOptions.ExplicitCapture);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns the source as HTML
		/// </summary>
		public string Highlight(string source)
		{
			StringBuilder html = new StringBuilder();
			int nPos = 0;

			foreach(Match match in m_Tokens.Matches(source))
			{
				// Matches come in ascending, non-overlapping order, so this gap is never negative;
				// for int x the keyword int at 0 leaves an empty gap, nPos becomes 3, and the tail
				// " x" is added after the loop.
				html.Append(Encode(source.Substring(nPos, match.Index - nPos)));

				string sColor = match.Groups["Comment"].Success ? "green" : match.Groups["String"].Success ? "maroon" : "blue";
				html.Append("<span style='color:" + sColor + "'>" + Encode(match.Value) + "</span>");
				nPos = match.Index + match.Length;
			}

			html.Append(Encode(source.Substring(nPos)));
			return html.ToString();
		}

		/// <summary>
		/// Encodes the text as HTML that keeps its spaces, tabs and line breaks
		/// </summary>
		protected static string Encode(string text)
		{
			// HtmlEncode runs first so the inserted &nbsp; and <br/> are not encoded again; a tab
			// becomes four spaces and then four &nbsp;, and CRLF is folded into a single break.
			return HttpUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\t", "    ").Replace(" ", "&nbsp;").Replace("\n", "<br/>");
		}
		#endregion

		#region Definitions

		protected Regex m_Tokens;
		#endregion
	}

	/// <summary>
	/// Highlights C# source code
	/// </summary>
	public class NCSCodeHighlighter : NCodeHighlighter
	{
		public NCSCodeHighlighter()
			: base(@"//[^\n]*|/\*.*?\*/", @"@""(""""|[^""])*""|""(\\.|[^""\\\n])*""|'(\\.|[^'\\\n])*'",
			"abstract as base bool break byte case catch char checked class const continue decimal default delegate do double " +
			"else enum event explicit extern false finally fixed float for foreach get goto if implicit in int interface internal " +
			"is lock long namespace new null object operator out override params partial private protected public readonly ref " +
			"return sbyte sealed set short sizeof stackalloc static string struct switch this throw true try typeof uint ulong " +
			"unchecked unsafe ushort using value virtual void volatile while", RegexOptions.None)
		{
		}
	}

	/// <summary>
	/// Highlights VB.NET source code
	/// </summary>
	public class NVBCodeHighlighter : NCodeHighlighter
	{
		/// <summary>
		/// IgnoreCase also applies to the comment pattern, so rem and Rem start comments just as
		/// REM does.
		/// </summary>
		public NVBCodeHighlighter()
			: base(@"'[^\n]*|\bREM\b[^\n]*", @"""(""""|[^""\n])*""",
			"AddHandler AddressOf And AndAlso As Boolean ByRef ByVal Byte Call Case Catch Char Class Const CType Date Decimal " +
			"Declare Default Delegate Dim Do Double Each Else ElseIf End Enum Event Exit False Finally For Friend Function Get " +
			"Handles If Implements Imports In Inherits Integer Interface Is Long Loop Me Mod Module MustInherit MustOverride " +
			"MyBase Namespace New Next Not Nothing NotInheritable Object Of On Optional Or OrElse Overloads Overridable " +
			"Overrides Private Property Protected Public RaiseEvent ReadOnly ReDim Return Select Set Shadows Shared Short " +
			"Single Static Step String Structure Sub Then Throw To True Try TypeOf Until When While With WithEvents",
			RegexOptions.IgnoreCase)
		{
		}
	}
}
