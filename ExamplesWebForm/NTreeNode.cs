using System;
using System.Collections;
using Microsoft.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// A node of the examples catalogue read from TreeNodes.xml: a book or an example.
	/// </summary>
	public abstract class NTreeNode
	{
		#region Constructors

		public NTreeNode(string name, NBookNode parent)
		{
			m_sName = name;
			m_Parent = parent;
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// Creates the tree view node of this node and its children
		/// </summary>
		public abstract TreeNode CreateTreeNode();
		#endregion

		#region Static Methods

		/// <summary>
		/// Adds the example nodes found below the node (or the node itself) to the array, in tree order
		/// </summary>
		public static void GetExampleNodes(NTreeNode node, ArrayList arrExampleNodes)
		{
			NBookNode book = node as NBookNode;
			if(book == null)
			{
				arrExampleNodes.Add(node);
				return;
			}

			foreach(NTreeNode child in book.m_arrChildren)
				GetExampleNodes(child, arrExampleNodes);
		}
		#endregion

		#region Static Members

		// Node styles of the older tree
		public static CssCollection CssStyle = new CssCollection(
			"font-size:11px; font-family:Tahoma; color: black; padding:1px; padding-left:3px;");

		public static CssCollection HoverCssStyle = new CssCollection(
			"font-size:11px; font-family:Tahoma; color: black; background-color: #FFD69A; padding:1px; padding-left:3px;");

		public static CssCollection SelectedCssStyle = new CssCollection(
			"font-size:11px; font-family:Tahoma; color: white; background-color: #EE9515; padding:1px; padding-left:3px;");
		#endregion

		#region Definitions

		public string m_sName;
		public NBookNode m_Parent;
		#endregion
	}
}
