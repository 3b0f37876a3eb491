using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Represents a node of a skin explorer tree view.
	/// </summary>
	internal class NSkinExplorerTreeNode : TreeNode
	{
		#region Constructors

		/// <summary>
		/// Leaves m_NodeType at the default SkinPartKind value.
		/// </summary>
		internal NSkinExplorerTreeNode()
		{

		}

		internal NSkinExplorerTreeNode(string text, SkinPartKind type) : base(text)
		{
			this.m_NodeType = type;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the root node.
		/// </summary>
		internal NSkinExplorerTreeNode RootNode
		{
			get
			{
				// A parentless node is its own root, so no cast is needed.
				TreeNode root = this.Parent;
				if(root == null)
					return this;

				TreeNode node = root;
				while(true)
				{
					root = root.Parent;
					if(root == null)
						break;
					node = root;
				}
				// The cast throws InvalidCastException if the topmost ancestor is a plain TreeNode
				// rather than an NSkinExplorerTreeNode.
				return (NSkinExplorerTreeNode)node;
			}
		}

		#endregion

		#region Fields

		internal SkinPartKind m_NodeType;
		#endregion
		
	}
}
