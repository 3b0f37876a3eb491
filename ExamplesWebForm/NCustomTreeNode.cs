/*
 * A TreeNode subclass whose pre-text and post-text rendering overrides only call the base
 * TreeNode, so its output matches a plain TreeNode; the overrides are the hooks for extra markup
 * around the node text.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NCustomTreeNode.
	/// </summary>
	public class NCustomTreeNode : TreeNode
	{
		#region Constructors

		public NCustomTreeNode()
		{
			
		}
		#endregion

		#region Overridden Methods

		protected override void RenderPreText(HtmlTextWriter writer)
		{
			base.RenderPreText (writer);
		}

		protected override void RenderPostText(HtmlTextWriter writer)
		{
			base.RenderPostText (writer);
		}
		#endregion
	}
}
