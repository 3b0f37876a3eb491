// Stand-in for Microsoft.Web.UI.WebControls, not the real one: only the members this project calls.
// TreeView is the ASP.NET tree view (it keeps its nodes across postbacks) with the node styles given as
// CSS text; SelectExpands makes a click on a book's text expand it, AutoPostBack expands by postback.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	/// <summary>
	/// A tree view with CSS node styles
	/// </summary>
	public class TreeView : System.Web.UI.WebControls.TreeView
	{
		#region Overridden Methods

		protected override void OnPreRender(EventArgs e)
		{
			EnableClientScript = !AutoPostBack;
			if(SelectExpands)
				SetSelectExpands(Nodes);

			NodeStyle.CssClass = ClientID + "_Default";
			HoverNodeStyle.CssClass = ClientID + "_Hover";
			SelectedNodeStyle.CssClass = ClientID + "_Selected";

			base.OnPreRender(e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<style type=\"text/css\">." + NodeStyle.CssClass + "{" + DefaultStyle + "} ." +
				HoverNodeStyle.CssClass + "{" + HoverStyle + "} ." + SelectedNodeStyle.CssClass + "{" + SelectedStyle + "}</style>");
			base.Render(writer);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Lets a click on the text of a node with children expand it
		/// </summary>
		void SetSelectExpands(TreeNodeCollection nodes)
		{
			foreach(System.Web.UI.WebControls.TreeNode node in nodes)
			{
				if(node.ChildNodes.Count > 0)
					node.SelectAction = TreeNodeSelectAction.SelectExpand;
				SetSelectExpands(node.ChildNodes);
			}
		}
		#endregion

		#region Properties

		public bool SelectExpands;
		public bool AutoPostBack;

		public CssCollection DefaultStyle;
		public CssCollection HoverStyle;
		public CssCollection SelectedStyle;
		#endregion
	}

	/// <summary>
	/// A node of a TreeView
	/// </summary>
	public class TreeNode : System.Web.UI.WebControls.TreeNode
	{
	}
}
