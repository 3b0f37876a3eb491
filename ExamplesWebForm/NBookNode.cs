using System;
using System.Collections;
using System.Xml;
using Microsoft.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// A book of the examples catalogue: holds books and examples. In TreeNodes.xml a book is
	/// &lt;Book Name="..."&gt; and an example is &lt;Example Name="..." Url="..."/&gt;.
	/// </summary>
	public class NBookNode : NTreeNode
	{
		#region Constructors

		public NBookNode(string name, NBookNode parent)
			: base(name, parent)
		{
			m_arrChildren = new ArrayList();
		}
		#endregion

		#region Methods

		/// <summary>
		/// Adds the books and examples held by the XML element
		/// </summary>
		public void CreateFromXml(XmlElement element)
		{
			foreach(XmlNode xmlNode in element.ChildNodes)
			{
				XmlElement child = xmlNode as XmlElement;
				if(child == null)
					continue;

				string sName = child.GetAttribute("Name");
				if(child.Name == "Book")
				{
					NBookNode book = new NBookNode(sName, this);
					book.CreateFromXml(child);
					m_arrChildren.Add(book);
				}
				else if(child.Name == "Example")
				{
					m_arrChildren.Add(new NExampleNode(sName, child.GetAttribute("Url"), this));
				}
			}
		}

		/// <summary>
		/// Creates the tree view node of the book, collapsed, with the nodes of its children
		/// </summary>
		public override TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode();
			node.Text = m_sName;
			node.Expanded = false;

			foreach(NTreeNode child in m_arrChildren)
				node.ChildNodes.Add(child.CreateTreeNode());

			return node;
		}
		#endregion

		#region Definitions

		public ArrayList m_arrChildren;
		#endregion
	}
}
