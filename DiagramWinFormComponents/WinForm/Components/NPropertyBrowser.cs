/*
 * Shows in a PropertyGrid the properties of one target taken from an associated drawing view: the
 * selection's anchor node, the document, its active layer, or the view itself, as picked in a mode
 * combo box. A 300 ms timer calls UpdatePropertyGrid(false), which reassigns the grid only when
 * the target node changed. Changing the combo and clicking the refresh button both force a
 * complete update. When a value is edited in the grid, either every view of the document or just
 * this view is refreshed. The combo's selected index is cast to and from PropertyBrowserMode, so
 * item order must follow the enum's numeric values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.UI;
using Nevron.UI.WinForm;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A property grid specialized for displaying the properties of 
	/// an associated view and its document.
	/// </summary>
	[LicenseProvider(typeof(NDWFCLicenseProvider)), 
	ToolboxItem(true), 
	ToolboxBitmap(typeof(NPropertyBrowser),"Images.PropertyBrowserIcon.bmp")]
	public class NPropertyBrowser : UserControl
	{
		#region Constructors and Destructor

		public NPropertyBrowser()
		{
			// MANDATORY for licensing
			Nevron.NSystemLoadAssemblyType type_0 = 
				new Nevron.NSystemLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Presentation.NPresentationLoadAssemblyType type_1 = 
				new Nevron.Presentation.NPresentationLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.NDiagramLoadAssemblyType type_2 = 
				new Nevron.Diagram.NDiagramLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Layout.NDiagramLayoutLoadAssemblyType type_3 = 
				new Nevron.Diagram.Layout.NDiagramLayoutLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Shapes.NDiagramShapesLoadAssemblyType type_4 = 
				new Nevron.Diagram.Shapes.NDiagramShapesLoadAssemblyType(); 
            
			// MANDATORY for licensing
			NDiagramWinFormLoadAssemblyType type_5 = 
				new NDiagramWinFormLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Templates.NDiagramTemplatesLoadAssemblyType type_6 = 
				new Nevron.Diagram.Templates.NDiagramTemplatesLoadAssemblyType(); 

			// MANDATORY for licensing
			LicenseManager.IsValid(this.GetType());

			InitializeComponent();

			m_Mode = PropertyBrowserMode.SelectionAnchor;
			m_View = null;

			m_ComboMode.Items.Add(new NListBoxItem((int)PropertyBrowserMode.SelectionAnchor, 
				"Selection Anchor"));
			m_ComboMode.Items.Add(new NListBoxItem((int)PropertyBrowserMode.Document, 
				"Document"));
			m_ComboMode.Items.Add(new NListBoxItem((int)PropertyBrowserMode.ActiveLayer, 
				"Active Layer"));
			m_ComboMode.Items.Add(new NListBoxItem((int)PropertyBrowserMode.View, 
				"View"));
			// Setting the index raises SelectedIndexChanged; the handler resets m_Mode from the
			// index and calls UpdatePropertyGrid(true), which returns at once because m_View is
			// still null.
			m_ComboMode.SelectedIndex = 0;

			m_ComboMode.ImageList = NDWFCR.ImageListPropertyBrowser;

			m_ToolTip = new ToolTip();

			m_ButtonRefresh.Image = NDWFCR.BitmapRefreshPropertyBrowserButton;

			// The timer polls the view because nothing here subscribes to its selection or
			// document changes. 300 ms matches the DefaultValue on RefreshInterval.
			m_Timer = new Timer();
			m_Timer.Interval = 300;
			m_Timer.Tick += new EventHandler(OnTimerTick);
			m_Timer.Start();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets/sets the view associated with the property browser
		/// </summary>
		[Category("Data"), 
		Description("Gets/sets the view associated with the property browser")]
		public NDrawingView View
		{
			get
			{
				return m_View;
			}
			set
			{
				// Assigning a view does not update the grid directly; the next timer tick, a mode
				// change or the refresh button loads it.
				m_View = value;
			}
		}
		/// <summary>
		/// Gets the object selector panel
		/// </summary>
		[Browsable(false)]
		public Panel ObjectSelectorPanel
		{
			get
			{
				return m_ObjectSelectorPanel;
			}
		}
		/// <summary>
		/// Gets the property grid
		/// </summary>
		[Browsable(false)]
		public PropertyGrid PropertyGrid
		{
			get
			{
				return m_PropertyGrid;
			}
		}
		/// <summary>
		/// Gets/sets the mode of the property browser
		/// </summary>
		[Category("Behavior"), 
		Description("Gets/sets the mode of the property browser"), 
		DefaultValue(PropertyBrowserMode.SelectionAnchor)]
		public PropertyBrowserMode Mode
		{
			get
			{
				return m_Mode;
			}
			set
			{
				if(m_Mode == value)
					return;

				// The combo shows the new mode, and its change handler updates the grid at once.
				m_Mode = value;
				m_ComboMode.SelectedIndex = (int)value;
			}
		}
		/// <summary>
		/// Gets/sets the auto refresh interval
		/// </summary>
		[Category("Behavior"), 
		Description("Gets/sets the auto refresh interval"), 
		DefaultValue(300)]
		public int RefreshInterval
		{
			get
			{
				return m_Timer.Interval;
			}
			set
			{
				// A Windows Forms Timer rejects intervals below 1 with an
				// ArgumentOutOfRangeException.
				m_Timer.Interval = value;
			}
		}
		/// <summary>
		/// Gets/sets whether the property browser is automatically refreshed
		/// </summary>
		[Category("Behavior"), 
		Description("Gets/sets whether the property browser is automatically refreshed"), 
		DefaultValue(true)]
		public bool AutoRefresh
		{
			get
			{
				return m_Timer.Enabled;
			}
			set
			{
				// With the timer off, the grid changes only through the combo box or the refresh
				// button.
				m_Timer.Enabled = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Updates the property grid
		/// </summary>
		/// <param name="complete">Whether a complete update is required</param>
		public virtual void UpdatePropertyGrid(bool complete)
		{
			// only update when visible
			if(m_View == null || !this.Visible)
				return;

			// control the property grid's content
			INNode node = null;
			// A mode whose target is missing leaves node null, which clears the grid. This happens
			// when there is no anchor node, or no document in Document or ActiveLayer mode.
			switch(m_Mode)
			{
			case PropertyBrowserMode.SelectionAnchor:
				node = m_View.Selection.AnchorNode;
				break;
			case PropertyBrowserMode.Document:
				if(m_View.Document != null)
					node = m_View.Document;
				break;
			case PropertyBrowserMode.ActiveLayer:
				if(m_View.Document != null)
					node = m_View.Document.ActiveLayer;
				break;
			case PropertyBrowserMode.View:
				node = m_View;
				break;
			}

			// Reassigning SelectedObject rebuilds the grid and loses its scroll and expansion
			// state, so the timer path only does it when the target node changed; a complete
			// update forces it and also refreshes the grid, which may ignore an unchanged object.
			if(m_PropertyGrid.SelectedObject != node || complete)
			{
				// set the selected object
				m_PropertyGrid.SelectedObject = node;
				if(complete)
					m_PropertyGrid.Refresh();
			}
		}
		/// <summary>
		/// Called when a property value has changed
		/// </summary>
		protected virtual void OnPropertyValueChanged(Object s,PropertyValueChangedEventArgs e)
		{
			if(m_View == null)
				return;

			// The first three modes edit objects owned by the document, so every view showing it
			// may need redrawing. In View mode, only this view's own settings changed.
			switch(m_Mode)
			{
			case PropertyBrowserMode.SelectionAnchor:
			case PropertyBrowserMode.Document:
			case PropertyBrowserMode.ActiveLayer:
				if(m_View.Document != null)
					m_View.Document.SmartRefreshAllViews();			
				break;
			case PropertyBrowserMode.View:
				m_View.Refresh();
				break;
			}
		}
		#endregion

		#region Component Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The timer and tooltip are not added to the designer's components container, so they
			// are disposed here. Disposing the timer also stops further ticks.
			if(m_Timer != null)
				m_Timer.Dispose();
			if(m_ToolTip != null)
				m_ToolTip.Dispose();

			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.m_ObjectSelectorPanel = new System.Windows.Forms.Panel();
			this.m_ButtonRefresh = new Nevron.UI.WinForm.Controls.NButton();
			this.m_ComboMode = new Nevron.UI.WinForm.Controls.NComboBox();
			this.m_ObjectSelectorPanelSplitter = new System.Windows.Forms.Splitter();
			this.m_ObjectSelectorPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_PropertyGrid
			// 
			this.m_PropertyGrid.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(231)), ((System.Byte)(191)));
			this.m_PropertyGrid.CommandsVisibleIfAvailable = true;
			this.m_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PropertyGrid.LargeButtons = false;
			this.m_PropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.m_PropertyGrid.Location = new System.Drawing.Point(0, 31);
			this.m_PropertyGrid.Name = "m_PropertyGrid";
			this.m_PropertyGrid.Size = new System.Drawing.Size(384, 356);
			this.m_PropertyGrid.TabIndex = 6;
			this.m_PropertyGrid.Text = "PropertyGrid";
			this.m_PropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.m_PropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.m_PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyValueChanged);
			// 
			// m_ObjectSelectorPanel
			// 
			this.m_ObjectSelectorPanel.Controls.Add(this.m_ButtonRefresh);
			this.m_ObjectSelectorPanel.Controls.Add(this.m_ComboMode);
			this.m_ObjectSelectorPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_ObjectSelectorPanel.Location = new System.Drawing.Point(0, 0);
			this.m_ObjectSelectorPanel.Name = "m_ObjectSelectorPanel";
			this.m_ObjectSelectorPanel.Size = new System.Drawing.Size(384, 28);
			this.m_ObjectSelectorPanel.TabIndex = 7;
			// 
			// m_ButtonRefresh
			// 
			this.m_ButtonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_ButtonRefresh.Location = new System.Drawing.Point(354, 3);
			this.m_ButtonRefresh.Name = "m_ButtonRefresh";
			this.m_ButtonRefresh.Size = new System.Drawing.Size(27, 23);
			this.m_ButtonRefresh.TabIndex = 2;
			this.m_ButtonRefresh.Click += new System.EventHandler(this.OnButtonRefresh);
			this.m_ButtonRefresh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.m_ButtonRefresh.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			// 
			// m_ComboMode
			// 
			this.m_ComboMode.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.m_ComboMode.Location = new System.Drawing.Point(3, 3);
			this.m_ComboMode.Name = "m_ComboMode";
			this.m_ComboMode.Size = new System.Drawing.Size(348, 22);
			this.m_ComboMode.TabIndex = 1;
			this.m_ComboMode.SelectedIndexChanged += new System.EventHandler(this.OnComboModeSelectedIndexChanged);
			// 
			// m_ObjectSelectorPanelSplitter
			// 
			this.m_ObjectSelectorPanelSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_ObjectSelectorPanelSplitter.Enabled = false;
			this.m_ObjectSelectorPanelSplitter.Location = new System.Drawing.Point(0, 28);
			this.m_ObjectSelectorPanelSplitter.Name = "m_ObjectSelectorPanelSplitter";
			this.m_ObjectSelectorPanelSplitter.Size = new System.Drawing.Size(384, 3);
			this.m_ObjectSelectorPanelSplitter.TabIndex = 8;
			this.m_ObjectSelectorPanelSplitter.TabStop = false;
			// 
			// NPropertyBrowser
			// 
			this.Controls.Add(this.m_PropertyGrid);
			this.Controls.Add(this.m_ObjectSelectorPanelSplitter);
			this.Controls.Add(this.m_ObjectSelectorPanel);
			this.Name = "NPropertyBrowser";
			this.Size = new System.Drawing.Size(384, 387);
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.m_ObjectSelectorPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Handlers
		private void OnComboModeSelectedIndexChanged(object sender, EventArgs e)
		{			
			// Keeps m_Mode in step when the user picks an item. Passing true rebuilds the grid
			// even if the new target happens to equal the old one.
			m_Mode = (PropertyBrowserMode)m_ComboMode.SelectedIndex;
			UpdatePropertyGrid(true);
		}
		private void OnTimerTick(object sender, EventArgs e)
		{
			// Timer ticks pass false so the grid keeps its scroll and expansion state while the
			// target stays the same.
			UpdatePropertyGrid(false);
		}
		private void OnButtonRefresh(object sender, EventArgs e)
		{
			UpdatePropertyGrid(true);
		}
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			// Comparing first avoids resetting the tooltip on every mouse move over the button.
			if(m_ToolTip.GetToolTip(m_ButtonRefresh) != "Refresh properties")
				m_ToolTip.SetToolTip(m_ButtonRefresh, "Refresh properties");
		}
		private void OnMouseLeave(object sender, EventArgs e)
		{
			// Wired to both the button's and the control's MouseLeave, so the tooltip text is
			// cleared when the pointer leaves either.
			m_ToolTip.SetToolTip(m_ButtonRefresh, "");
		}
		#endregion

		#region Private Fields
		/// <summary>
		/// Read by both UpdatePropertyGrid and OnPropertyValueChanged to choose the target. Written
		/// by the Mode setter and the combo handler.
		/// </summary>
		private PropertyBrowserMode m_Mode;
		private NDrawingView m_View;
		private Timer m_Timer;
		private ToolTip m_ToolTip;
		private System.Windows.Forms.PropertyGrid m_PropertyGrid;
		private System.Windows.Forms.Panel m_ObjectSelectorPanel;
		private System.Windows.Forms.Splitter m_ObjectSelectorPanelSplitter;
		private Nevron.UI.WinForm.Controls.NComboBox m_ComboMode;
		private Nevron.UI.WinForm.Controls.NButton m_ButtonRefresh;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
