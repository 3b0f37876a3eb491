/*
 * Shows two borderless NTreeView controls side by side, so a skin's tree drawing can be compared
 * in two modes. Both are filled with the same generated hierarchy and fully expanded. The right
 * view adds hot tracking and keeps its selection visible when it loses focus.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
#region NTreeViewPreview
    /// <summary>
    /// This class provides preview for the NTreeView element.
    /// </summary>
    internal class NTreeViewPreview : NSkinControlPreview
    {
#region Constructors
        internal NTreeViewPreview()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Population must follow InitializeComponent, which creates both views; expanding
            // afterwards shows every level at once.
            this.PopulateTreeView(this.nTreeView1);
			this.PopulateTreeView(this.nTreeView2);
			this.nTreeView1.ExpandAll();
			this.nTreeView2.ExpandAll();
		}
#endregion

#region Implementation

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		internal void PopulateTreeView(TreeView view)
		{
			// Each level gets two children, so one call adds 2 roots, 4 level-1, 8 level-2 and 16
			// level-3 nodes, 30 in all; every label uses only the root index i.
			int defaultChildrenCount = 2;
			
			// Redrawing is held off until EndUpdate, so the 30 nodes appear in a single repaint.
			view.BeginUpdate();			
				
			//child node
			for(int i = 0; i < defaultChildrenCount; i++)
			{
				TreeNode rootNode = new TreeNode("Root Tree Node No " + i);
				for(int j = 0; j < defaultChildrenCount; j++)
				{
					TreeNode childNode1 = new TreeNode("Level 1 Sub-Tree Node No " + i);
					
					for(int k = 0; k < defaultChildrenCount; k++)
					{					
						TreeNode childNode2 = new TreeNode("Level 2 Sub-Tree Node No " + i);
						
						for(int l = 0; l < defaultChildrenCount; l++)
						{
							TreeNode childNode3 = new TreeNode("Level 3 Sub-Tree Node No " + i);
							childNode2.Nodes.Add(childNode3);
						}

						childNode1.Nodes.Add(childNode2);
					}

					rootNode.Nodes.Add(childNode1);
				}

				view.Nodes.Add(rootNode);
			}			

			view.EndUpdate();
		}

        private void InitializeComponent()
        {
            this.nTreeView1 = new NTreeView();
            this.nTreeView2 = new NTreeView();
            this.SuspendLayout();
            // 
            // nTreeView1
            // 
            this.nTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nTreeView1.ImageIndex = -1;
            this.nTreeView1.Location = new System.Drawing.Point(8, 8);
            this.nTreeView1.Name = "nTreeView1";
            this.nTreeView1.SelectedImageIndex = -1;
            this.nTreeView1.Size = new System.Drawing.Size(216, 208);
            this.nTreeView1.TabIndex = 0;
            // 
            // nTreeView2
            // 
            this.nTreeView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nTreeView2.HideSelection = false;
            this.nTreeView2.HotTracking = true;
            this.nTreeView2.ImageIndex = -1;
            this.nTreeView2.Location = new System.Drawing.Point(232, 8);
            this.nTreeView2.Name = "nTreeView2";
            this.nTreeView2.SelectedImageIndex = -1;
            this.nTreeView2.Size = new System.Drawing.Size(216, 208);
            this.nTreeView2.TabIndex = 1;
            // 
            // NTreeViewPreview
            // 
            this.Controls.Add(this.nTreeView2);
            this.Controls.Add(this.nTreeView1);
            this.Name = "NTreeViewPreview";
            this.Size = new System.Drawing.Size(464, 224);
            this.ResumeLayout(false);
        }
#endregion

#region Fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private NTreeView nTreeView1;
        private NTreeView nTreeView2;
#endregion
    }
#endregion
}
