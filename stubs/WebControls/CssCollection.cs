// Stand-in for Microsoft.Web.UI.WebControls, not the real one: only the members this project calls.
// CssCollection parses a CSS declaration list ("name: value; ...") and writes it back as a style attribute.
using System;
using System.Collections.Specialized;

namespace Microsoft.Web.UI.WebControls
{
	/// <summary>
	/// A list of CSS declarations
	/// </summary>
	public class CssCollection
	{
		#region Constructors

		public CssCollection(string cssText)
		{
			foreach(string sDeclaration in cssText.Split(';'))
			{
				int nColon = sDeclaration.IndexOf(':');
				if(nColon > 0)
					m_Declarations[sDeclaration.Substring(0, nColon).Trim()] = sDeclaration.Substring(nColon + 1).Trim();
			}
		}
		#endregion

		#region Overridden Methods

		/// <summary>
		/// Returns the declarations as the text of a style attribute
		/// </summary>
		public override string ToString()
		{
			string sText = "";
			foreach(string sName in m_Declarations.Keys)
				sText += sName + ":" + m_Declarations[sName] + ";";
			return sText;
		}
		#endregion

		#region Definitions

		internal NameValueCollection m_Declarations = new NameValueCollection();
		#endregion
	}
}
