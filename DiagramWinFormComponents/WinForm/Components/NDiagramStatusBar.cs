using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A status bar specialized for displaying info about the mouse, position, state and grid size of an associated view 
	/// </summary>
	[LicenseProvider(typeof(NDWFCLicenseProvider)), ToolboxItem(true), ToolboxBitmap(typeof(NDiagramStatusBar),"Images.DiagramStatusBarIcon.bmp")]
	public class NDiagramStatusBar : NStatusBar
	{
		#region Constructors and Destructor
		/// <summary>
		/// Every Nevron assembly type is instantiated before the license check so that the check
		/// can see them all.
		/// </summary>
		public NDiagramStatusBar()
		{
			// MANDATORY for licensing
			Nevron.NSystemLoadAssemblyType type_0 = new Nevron.NSystemLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Presentation.NPresentationLoadAssemblyType type_1 = new Nevron.Presentation.NPresentationLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.NDiagramLoadAssemblyType type_2 = new Nevron.Diagram.NDiagramLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Layout.NDiagramLayoutLoadAssemblyType type_3 = new Nevron.Diagram.Layout.NDiagramLayoutLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Shapes.NDiagramShapesLoadAssemblyType type_4 = new Nevron.Diagram.Shapes.NDiagramShapesLoadAssemblyType(); 
            
			// MANDATORY for licensing
			NDiagramWinFormLoadAssemblyType type_5 = new NDiagramWinFormLoadAssemblyType(); 
            
			// MANDATORY for licensing
			Nevron.Diagram.Templates.NDiagramTemplatesLoadAssemblyType type_6 = new Nevron.Diagram.Templates.NDiagramTemplatesLoadAssemblyType(); 

			// MANDATORY for licensing
			LicenseManager.IsValid(this.GetType());

			m_View = null;

			// create the panels
			m_PrimaryPanel = new NStatusBarPanel();
			// Spring makes the primary panel take all width left over after the other panels.
			m_PrimaryPanel.AutoSize = StatusBarPanelAutoSize.Spring;
			this.Panels.Add(m_PrimaryPanel);

			m_SecondaryPanel = new NStatusBarPanel();
			m_SecondaryPanel.AutoSize = StatusBarPanelAutoSize.Contents;
			// Contents sizing lets the panel grow with its text but never below this width.
			m_SecondaryPanel.MinWidth = 250;
			this.Panels.Add(m_SecondaryPanel);

			m_MousePositionPanel = new NStatusBarPanel();
			m_MousePositionPanel.AutoSize = StatusBarPanelAutoSize.Contents;
			m_MousePositionPanel.MinWidth = 150;
			this.Panels.Add(m_MousePositionPanel);

			m_MeasurementUnitPanel = new NStatusBarPanel();
			// Fixed widths keep the unit and modifier panels from shifting as their text changes
			// or empties.
			m_MeasurementUnitPanel.AutoSize = StatusBarPanelAutoSize.None;
			m_MeasurementUnitPanel.Width = 100;
			m_MeasurementUnitPanel.MinWidth = 100;
			m_MeasurementUnitPanel.Alignment = HorizontalAlignment.Center;
			this.Panels.Add(m_MeasurementUnitPanel);

			m_ControlPanel = new NStatusBarPanel();
			m_ControlPanel.AutoSize = StatusBarPanelAutoSize.None;
			m_ControlPanel.Width = 40;
			m_ControlPanel.MinWidth = 40;
			m_ControlPanel.Alignment = HorizontalAlignment.Left;

			// The order panels are added in is their left-to-right order; the public panel
			// properties give access regardless of position.
			this.Panels.Add(m_ControlPanel);

			m_ShiftPanel = new NStatusBarPanel();
			m_ShiftPanel.AutoSize = StatusBarPanelAutoSize.None;
			m_ShiftPanel.Width = 40;
			m_ShiftPanel.MinWidth = 40;
			m_ShiftPanel.Alignment = HorizontalAlignment.Left;
			this.Panels.Add(m_ShiftPanel);

			// The status bar is polled rather than driven by view events; modifier keys and mouse
			// position refresh every 200 ms by default.
			m_Timer = new Timer();
			m_Timer.Interval = 200;
			m_Timer.Tick += new EventHandler(OnTimerTick);
			m_Timer.Start();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets/sets the view associated with the statusbar
		/// </summary>
		[Category("Data"), 
		Description("Gets/sets the view associated with the statusbar")]
		public NDrawingView View
		{
			get
			{
				return m_View;
			}
			set
			{
				m_View = value;
			}
		}
		/// <summary>
		/// Gets/sets the auto refresh interval
		/// </summary>
		[Category("Behavior"), 
		Description("Gets/sets the auto refresh interval"), 
		DefaultValue(200)]
		public int RefreshInterval
		{
			get
			{
				return m_Timer.Interval;
			}
			set
			{
				m_Timer.Interval = value;
			}
		}
		/// <summary>
		/// Gets/sets whether the statusbar is automatically refreshed
		/// </summary>
		[Category("Behavior"), 
		Description("Gets/sets whether the statusbar is automatically refreshed"), 
		DefaultValue(true)]
		public bool AutoRefresh
		{
			get
			{
				return m_Timer.Enabled;
			}
			set
			{
				m_Timer.Enabled = value;
			}
		}
		/// <summary>
		/// Gets the primary panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel PrimaryPanel
		{
			get
			{
				return m_PrimaryPanel;
			}
		}
		/// <summary>
		/// Gets the secondary panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel SecondaryPanel
		{
			get
			{
				return m_SecondaryPanel;
			}
		}
		/// <summary>
		/// Gets the mouse position panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel MousePositionPanel
		{
			get
			{
				return m_MousePositionPanel;
			}
		}
		/// <summary>
		/// Gets the measurement unit panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel MeasurementUnitPanel
		{
			get
			{
				return m_MeasurementUnitPanel;
			}
		}
		/// <summary>
		/// Gets the control panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel ControlPanel
		{
			get
			{
				return m_ControlPanel;
			}
		}
		/// <summary>
		/// Gets the shift panel
		/// </summary>
		[Browsable(false)]
		public NStatusBarPanel ShiftPanel
		{
			get
			{
				return m_ShiftPanel;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Updates the status bar
		/// </summary>
		public virtual void UpdateStatusBar()
		{
			// only update when visible
			if(m_View == null && !this.Visible)
				return;

			// panels common to all modes
			if((Control.ModifierKeys & Keys.Shift) != 0)
				m_ShiftPanel.Text = "SHIFT";
			else
				m_ShiftPanel.Text = "";

			// Control.ModifierKeys reads the current keyboard state, so the indicators follow the
			// keys even when the view does not have focus.
			if((Control.ModifierKeys & Keys.Control) != 0)
				m_ControlPanel.Text = "CTRL";
			else
				m_ControlPanel.Text = "";

			// Without a view only the modifier panels have anything to show; the others are
			// blanked so stale view text does not remain.
			if(m_View == null)
			{
				m_PrimaryPanel.Text = "";
				m_SecondaryPanel.Text = "";
				m_MousePositionPanel.Text = "";
				m_MeasurementUnitPanel.Text = "";
				return;
			}

			// A fresh info object is filled by the view on every tick, so the panels always
			// reflect the view's current state.
			NStatusBarInfo statusBarInfo = new NStatusBarInfo();
			m_View.UpdateStatusBarInfo(statusBarInfo);

            // set the primary panel
			m_PrimaryPanel.Text = statusBarInfo.Primary;
			// set the secondary panel
			m_SecondaryPanel.Text = statusBarInfo.Secondary;			
			// set the mouse position panel
			m_MousePositionPanel.Text = statusBarInfo.MousePosition;			
			
			// set the measurement unit panel
			m_MeasurementUnitPanel.Text = statusBarInfo.MeasurementUnit;			
		}
		#endregion

		#region Handlers
		/// <summary>
		/// Driven by m_Timer; stopping it through AutoRefresh leaves the panels showing their last
		/// text.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			UpdateStatusBar();
		}
		#endregion

		#region Private Fields
		private NDrawingView m_View;
		private Timer m_Timer;
		private NStatusBarPanel m_PrimaryPanel;
		private NStatusBarPanel m_SecondaryPanel;
		private NStatusBarPanel m_MousePositionPanel;
		private NStatusBarPanel m_MeasurementUnitPanel;
		private NStatusBarPanel m_ControlPanel;
		private NStatusBarPanel m_ShiftPanel;
		#endregion
	}

}
