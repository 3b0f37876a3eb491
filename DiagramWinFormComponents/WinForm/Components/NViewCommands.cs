/*
 * Defines the View-range commands of the diagram command bars: toggles for snapping to guidelines,
 * snapping to rulers and the status bar as check buttons, zoom in and zoom out as buttons, and a
 * zoom-percent combo built on an abstract combo base. Each command reaches its target through
 * m_Commander, and it reports disabled or unchecked, and does nothing when run, while the
 * commander or its target is missing. The zoom commands are disabled while the view layout is Fit
 * or Stretch. The combo maps a fixed list of option strings to zoom or fit calls, reads any other
 * text as a percentage, and reports the view's current scale back as its edit text.
 */
using System;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram.Layout;

namespace Nevron.Diagram.WinForm.Components
{
	public class NToggleSnapToGuidelinesCommand : NDiagramCheckButtonCommand
	{
		public NToggleSnapToGuidelinesCommand(): base((int)DiagramCommandRange.View, (int)ViewCommand.ToggleSnapToGuidelines, "Snap to guidelines", "Snap to guidelines")
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// Public Properties

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return true;
			}
		} 
		public override bool Checked
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				NDrawingView view = this.m_Commander.View;

				if (view == null) 
					return false;

				// The snap manager is read on every refresh, so the check mark follows the flag
				// even when something other than this command changes it.
				return view.SnapManager.SnapTo.Guidelines;
			}
		} 


		//////////////////////////////////////////////////////////////////////////
		// Public Methods

		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.View;

			// Flips the current flag instead of setting it from Checked, so each execution
			// toggles.
			if (view != null)
				view.SnapManager.SnapTo.Guidelines = !view.SnapManager.SnapTo.Guidelines;
		}
	}
	public class NToggleSnapToRulersCommand : NDiagramCheckButtonCommand
	{
		public NToggleSnapToRulersCommand(): base((int)DiagramCommandRange.View, (int)ViewCommand.ToggleSnapToRulers, "Snap to rulers", "Snap to rulers")
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// Public Properties

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return true;
			}
		} 
		public override bool Checked
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				NDrawingView view = this.m_Commander.View;

				if (view == null) 
					return false;

				return view.SnapManager.SnapTo.Rulers;
			}
		} 


		//////////////////////////////////////////////////////////////////////////
		// Public Methods

		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.View;

			if (view != null)
				view.SnapManager.SnapTo.Rulers = !view.SnapManager.SnapTo.Rulers;
		}
	}
	public class NToggleStatusbarCommand : NDiagramCheckButtonCommand
	{
		public NToggleStatusbarCommand(): base((int)DiagramCommandRange.View, (int)ViewCommand.ToggleStatusBar, "Status bar", "Status bar")
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// Public Properties

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return true;
			}
		} 
		public override bool Checked
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				NStatusBar bar = this.m_Commander.m_StatusBar;

				if (bar == null) 
					return false;

				// The check mark mirrors the Visible state of the status bar held by the
				// commander.
				return bar.Visible;
			}
		} 


		//////////////////////////////////////////////////////////////////////////
		// Public Methods

		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NStatusBar bar = this.m_Commander.m_StatusBar;

			if (bar != null)
				bar.Visible = !bar.Visible;
		}
	}
	public class NZoomInCommand : NDiagramButtonCommand	
	{
		public NZoomInCommand(): base((int)DiagramCommandRange.View, (int)ViewCommand.ZoomIn, "Zoom In", "Zoom In")

		{
		}

		//////////////////////////////////////////////////////////////////////////
		// Public Properties

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				if (this.m_Commander.m_View == null) 
					return false;

				ViewLayout viewLayout = this.m_Commander.m_View.ViewLayout;

				// Stepwise zoom is offered only when the layout is neither Fit nor Stretch; any
				// other layout enables it.
				return viewLayout != ViewLayout.Fit && viewLayout != ViewLayout.Stretch;
			} 
		} 


		//////////////////////////////////////////////////////////////////////////
		// Public Methods

		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;

			if (view == null)
				return;

			view.ZoomIn();
		}
	}
	public class NZoomOutCommand : NDiagramButtonCommand
	{
		public NZoomOutCommand(): base	((int)DiagramCommandRange.View, (int)ViewCommand.ZoomOut, "Zoom Out", "Zoom Out")
		{
			
		}

		//////////////////////////////////////////////////////////////////////////
		// Public Properties

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				if (this.m_Commander.m_View == null) 
					return false;

				ViewLayout viewLayout = this.m_Commander.m_View.ViewLayout;

				return viewLayout != ViewLayout.Fit && viewLayout != ViewLayout.Stretch;
			} 
		} 


		//////////////////////////////////////////////////////////////////////////
		// Public Methods

		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;

			if (view == null)
				return;

			view.ZoomOut();
		}
	}
	/// <summary>
	/// Base class for commands shown as combo boxes. Options holds the drop-down strings,
	/// Execute(string) receives the chosen or typed text, and GetEditText supplies the text that
	/// the command bars manager writes into the box on refresh while the box is not focused.
	/// </summary>
	public abstract class NDiagramComboCommand: NDiagramCommand, INDiagramComboCommand
	{
		#region Constructors

		public NDiagramComboCommand(int rangeId, int id): base(rangeId, id)
		{
		}
		public NDiagramComboCommand(int rangeId, int id, string text, string tooltipText): base(rangeId, id, text, tooltipText)
		{
		}
		public NDiagramComboCommand(int rangeId, int id, string text, string tooltipText, Nevron.UI.WinForm.Controls.NShortcut shortcut): base(rangeId, id, text, tooltipText, shortcut)
		{
		}

		#endregion

		#region Public Properties

		public virtual string[] Options
		{
			get
			{
				return this.m_Options;
			}
			set
			{
				this.m_Options = value;
			}
		}

		#endregion

		#region Public Methods

		public abstract void Execute(string text);

		/// <summary>
		/// Empty by default; subclasses override this to show their current state.
		/// </summary>
		public virtual string GetEditText()
		{
			return "";
		}
		/// <summary>
		/// The commander builds the combo's UI context, so there is none without a commander, and
		/// the command bars manager skips a null context when it collects them.
		/// </summary>
		public override object CreateUICommand()
		{
			if (this.m_Commander == null)
				return null;

			return this.m_Commander.CreateComboUICommand(this);
		} 

		#endregion

		#region Fields

		internal string[] m_Options;

		#endregion
	}
	public class NZoomPercentCommand : NDiagramComboCommand
	{
		public NZoomPercentCommand(): base((int)DiagramCommandRange.View, (int)ViewCommand.ZoomPercent, "Zoom Percent", "Zoom Percent")
		{
			// Each string here needs a matching case in Execute; text without a case goes to the
			// numeric parse in the default branch.
			this.m_Options = new string[] { "400%", "200%", "150%", "100%", "75%", "50%", "Fit", "Stretch", "Width", "Height" };
		}

		public override bool Enabled	
		{ 
			get 
			{
				if (this.m_Commander == null) 
					return false;

				if (this.m_Commander.m_View == null) 
					return false;

				ViewLayout viewLayout = this.m_Commander.m_View.ViewLayout;

				if (viewLayout == ViewLayout.Fit || viewLayout == ViewLayout.Stretch) 
					return false;

				return true;
			} 
		} 


		public override void Execute(string text)
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;

			if (view == null)
				return;

			// Matches the option text exactly and with case sensitivity; any other text falls
			// through to numeric parsing.
			switch(text)
			{
				case "400%":
				{
					view.Zoom(4);
					break;
				}
				case "200%":
				{
					view.Zoom(2);
					break;
				}
				case "150%":
				{
					view.Zoom(1.5f);
					break;
				}
				case "100%":
				{
					view.Zoom(1);
					break;
				}
				case "75%":
				{
					view.Zoom(0.75f);
					break;
				}
				case "50%":
				{
					view.Zoom(0.5f);
					break;
				}
				case "Fit":
				{
					view.Fit();
					break;
				}
				case "Stretch":
				{
					view.Stretch();
					break;
				}
				case "Width":
				{
					view.StretchToWidth();
					break;
				}
				case "Height":
				{
					view.StretchToHeight();
					break;
				}
				default:
				{
					// Typed text is read as a percent: "125" gives f = 125 and Zoom(1.25).
					// float.Parse uses the current culture and does not accept a "%" sign, so for
					// "125%" the exception is traced and the zoom is left as it was.
					float f = 1;

					try
					{
						f = float.Parse(text);
						view.Zoom(f / 100);
					}
					catch(Exception ex)
					{
						System.Diagnostics.Trace.WriteLine("Failed to zoom. Exception was: " + ex.Message);
					}
					
					break;
				}
			}

			// Runs after every branch, including a parse that failed.
			view.Refresh();
		}
		public override string GetEditText()
		{
			if (this.m_Commander == null)
				return "";

			NDrawingView view = this.m_Commander.m_View;

			if (view == null)
				return "";

			// The "0.##%" format multiplies by 100, so a ScaleX of 1.5 shows "150%" and 0.333
			// shows "33.3%"; only the horizontal scale is shown.
			return view.ScaleX.ToString("0.##%");
		}
	}
}
