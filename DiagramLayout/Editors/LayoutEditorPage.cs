/*
 * Hosts a property grid that edits one layout against a fixed node list, inside a host form with
 * OK, Cancel and Apply buttons. On load the grid shows the layout. Apply is enabled only while the
 * layout reports it can arrange the nodes, and every property edit rechecks that. Apply runs the
 * layout on the nodes and refreshes the document's views when the layout has a document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using Nevron;
using Nevron.Editors;
using Nevron.Dom;
using Nevron.Filters;
using Nevron.Diagram.Filters;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Editors
{
	//_____________________________________________________________________________________
	//_____________________________________________________________________________________
	/// <summary>
	/// Summary description for LayoutEditorPage.
	/// </summary>
	//_____________________________________________________________________________________
	internal class LayoutEditorPage : NHostableUserControl
	{
		public Nevron.Diagram.Layout.NLayout m_Layout;
		public NNodeList m_Elements;
		private System.Windows.Forms.PropertyGrid PropertyGrid;
		private System.ComponentModel.Container components = null;

		#region Constructor
		//_____________________________________________________________________________________
		public LayoutEditorPage(Nevron.Diagram.Layout.NLayout layout, NNodeList elements)
		{
			// Both arguments are rejected here, so a null never reaches OnLoad, where CanLayout
			// throws on a null node list.
			if(layout == null)
				throw new ArgumentNullException("layout");
			if(elements == null)
				throw new ArgumentNullException("elements");

			InitializeComponent();

			this.m_Layout = layout;
			this.m_Elements = elements;
		}
		#endregion
		#region UI Events
		//_____________________________________________________________________________________
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);

			// The grid hides the layout's non-browsable properties, such as Name, Document,
			// Resolution and MeasurementUnit.
			this.PropertyGrid.SelectedObject = m_Layout;
			
			//apply button
			this.GetFormApplyButton().Enabled = this.m_Layout.CanLayout(m_Elements);
		}
		#endregion

		#region Cleanup
		//_____________________________________________________________________________________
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
		#endregion

		#region Component Designer generated code
		//_____________________________________________________________________________________
		private void InitializeComponent()
		{
			this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// PropertyGrid
			// 
			this.PropertyGrid.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(231)), ((System.Byte)(191)));
			this.PropertyGrid.CommandsVisibleIfAvailable = true;
			this.PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PropertyGrid.LargeButtons = false;
			this.PropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.PropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.PropertyGrid.Name = "PropertyGrid";
			this.PropertyGrid.Size = new System.Drawing.Size(560, 397);
			this.PropertyGrid.TabIndex = 37;
			this.PropertyGrid.Text = "PropertyGrid";
			this.PropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.PropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyGridPropertyValueChanged);
			// 
			// LayoutEditorPage
			// 
			this.Controls.Add(this.PropertyGrid);
			this.Name = "LayoutEditorPage";
			this.Size = new System.Drawing.Size(560, 397);
			this.ResumeLayout(false);
		}
		#endregion

		#region INHostableForm implementation
		//_____________________________________________________________________________________
		public override string GetFormTitle()
		{
			return this.m_Layout.Name;
		}
		//_____________________________________________________________________________________
		public override bool GetFormSizable()
		{
			return true;
		}
		//_____________________________________________________________________________________
		public override void OnFormApplyButtonClicked()
		{
			// Runs on the same node list the page was built with. A layout without a document
			// skips the view refresh.
			this.m_Layout.Layout(m_Elements);

			//if this is document base layout
			//update all views
			if(this.m_Layout.m_Document != null)
				this.m_Layout.m_Document.SmartRefreshAllViews();
		}
		//_____________________________________________________________________________________
		public override lI1I1IIl1I GetFormButtons()
		{
			return lI1I1IIl1I.OK |  lI1I1IIl1I.Cancel | lI1I1IIl1I.Apply;
		}
		#endregion

		#region Event Handlers
		//_____________________________________________________________________________________
		private void OnPropertyGridPropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// CanLayout counts the nodes passing the layout's current filter, so each edit can
			// change the result.
			this.GetFormApplyButton().Enabled = this.m_Layout.CanLayout(m_Elements);
		}
		#endregion
	}
}
