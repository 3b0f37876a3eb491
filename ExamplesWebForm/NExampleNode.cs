using System;
using Microsoft.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// An example of the examples catalogue: its title and the URL of its control, relative to the site root.
	/// </summary>
	public class NExampleNode : NTreeNode
	{
		#region Constructors

		public NExampleNode(string name, string navigateUrl, NBookNode parent)
			: base(name, parent)
		{
			m_sNavigateUrl = navigateUrl;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Creates the tree view node that opens the example in the example frame
		/// </summary>
		public override TreeNode CreateTreeNode()
		{
			TreeNode node = new TreeNode();
			node.Text = m_sName;
			node.NavigateUrl = NExampleViewForm.NavigateUrl + "?ExampleUrl=" + m_sNavigateUrl;
			node.Target = "ExampleFrame";
			return node;
		}
		#endregion

		#region Definitions

		public string m_sNavigateUrl;
		#endregion
	}
}
