/*
 * Command objects for a diagram editor's Tools and View menus and toolbars, each bound to a
 * commander object. The commander's view, library browser, pan and zoom control and property
 * browser are read fresh on each call and never cached. Most commands follow one pattern: Enabled
 * reports whether the target object exists, Checked reads that object's current state so a check
 * button mirrors it, and Execute sets a fixed value, flips a boolean or steps through an enum. The
 * two option-menu commands cycle the grid style and the view layout, and show the image of the
 * current value. The commands keep no state of their own, and Execute does nothing when the
 * commander or its target is null.
 */
using System.Windows.Forms;

using Nevron.Diagram;
using Nevron.Diagram.Shapes;
using Nevron.Diagram.WinForm;
using Nevron.UI.WinForm;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{
	// Class NEnablePanToolCommand
	public class NEnablePanToolCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NEnablePanToolCommand(): base((int)DiagramCommandRange.Tools, (int)DiagramCommand.EnablePanTool, "Pan tool", "Pan tool")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			// Enabled needs only a commander with a non-null view. It does not look at which tool
			// is active, so the button stays clickable while pan is already on.
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				// Both null checks return false, so the button shows unchecked instead of throwing
				// while no view is attached to the commander.
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Checked asks the tool collection about the same id that Execute passes in, so
				// once Execute has enabled the pan tool, the next query reports checked.
				return view.Controller.Tools.IsToolEnabled(NDWFR.ToolPan);
			}
		}

		// Overriden methods
		public override void Execute()
		{
			// Execute returns without effect in the same cases where Enabled reports false, so a
			// stale click on a disabled button cannot throw.
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Only the pan tool id is passed here. The pointer command passes a list of eight ids
			// to the plural SingleEnableTools, and these two calls are how this file moves the
			// view between pan and pointer modes.
			view.Controller.Tools.SingleEnableTool(NDWFR.ToolPan);
		}
	}
	// Class NEnablePointerToolCommand
	public class NEnablePointerToolCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NEnablePointerToolCommand(): base((int)DiagramCommandRange.Tools, (int)DiagramCommand.EnablePointerTool, "Pointer tool", "Pointer tool")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Only the selector id is tested, although Execute asks for eight tools. The
				// button therefore shows checked whenever the selector is enabled, however it got
				// that way.
				return view.Controller.Tools.IsToolEnabled(NDWFR.ToolSelector);
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Pointer mode is made of several tools requested together: guideline creation,
			// handles, move, selection, context menu, keyboard, in-place edit and mouse event
			// delegation. Removing an id here means switching back from pan no longer asks for
			// that tool.
			string[] toolIds =
			{
				NDWFR.ToolCreateGuideline,
				NDWFR.ToolHandle,
				NDWFR.ToolMove,
				NDWFR.ToolSelector,
				NDWFR.ToolContextMenu,
				NDWFR.ToolKeyboard,
				NDWFR.ToolInplaceEdit,
				NDWFR.ToolMouseEventDelegator,
			};

			view.Controller.Tools.SingleEnableTools(toolIds);
		}
	}
	// Class NOptionsCommand
	public class NOptionsCommand : NDiagramButtonCommand
	{
		// Constructors
		public NOptionsCommand(): base((int)DiagramCommandRange.Tools, (int)DiagramCommand.Options, "Options...", "Options")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				// Enabled requires a view even though Execute only uses the commander, so the
				// options dialog cannot be opened while no view is attached.
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			// The commander opens the dialog. This command holds no dialog state of its own and
			// only guards against a missing commander.
			this.m_Commander.ShowOptionsDialog();
		}
	}
	// Class NChangeGridStyleCommand
	public class NChangeGridStyleCommand : NDiagramOptionMenuCommand, INDiagramButtonCommand
	{
		// Constructors
		public NChangeGridStyleCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ChangeGridStyle, "Grid style", "Grid style")
		{
			// The item array has six entries, the same count as the styles handled in
			// GetSelectedItemImageInfo and the divisor used in Execute.
			this.m_Items = new int[]{32, 34, 33, 35, 36, 37};
		}

		// Overriden methods
		public override bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex)
		{
			// Out parameters must be assigned on every path, so null and -1 are set first. Callers
			// get exactly these values when the method returns false early.
			imageList = null;
			imageIndex = -1;
			if (this.m_Commander == null)
			{
				return false;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
				return false;
			}
			
			bool retVal = false;
			// Each grid style maps to the image of its matching SetGridStyleTo command, so the
			// option button shows the icon of the current style. A style missing from this switch
			// leaves retVal false with imageList null and imageIndex -1.
			switch (view.Grid.GridStyle)
			{
				case GridStyle.MajorLines:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToMajorLines, out imageList, out imageIndex);
					break;
				case GridStyle.MajorDots:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToMajorDots, out imageList, out imageIndex);
					break;
				case GridStyle.MajorMinorLines:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToMajorMinorLines, out imageList, out imageIndex);
					break;
				case GridStyle.Interlaced:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToInterlaced, out imageList, out imageIndex);
					break;
				case GridStyle.InterlacedHorizontally:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToInterlacedHorizontally, out imageList, out imageIndex);
					break;
				case GridStyle.InterlacedVertically:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToInterlacedVertically, out imageList, out imageIndex);
					break;
			}
			return retVal;
		}
		/// <summary>
		/// Execute steps to the next grid style instead of choosing one. Choosing a specific style
		/// goes through the separate SetGridStyleTo commands below.
		/// </summary>
		public virtual void Execute()
		{
			if (this.m_Commander == null)
			{
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
				return;
			}
			
			NGrid grid = view.Grid;				

			// This adds one to the enum's integer value and wraps with modulo 6, so values 0 to 5
			// form a cycle. For example, value 2 becomes 3, and value 5 becomes (5+1)%6 = 0. Every
			// style is reached only while the GridStyle values run contiguously from 0 to 5, and
			// adding a style means changing this divisor as well.
			grid.GridStyle = (GridStyle)(((int)grid.GridStyle + 1) % 6);
			// SmartRefresh redraws after the style change. The visibility toggles further down
			// call Refresh instead.
			view.SmartRefresh();
		}
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
	}
	// Class NSetGridStyleToInterlacedCommand
	public class NSetGridStyleToInterlacedCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToInterlacedCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToInterlaced, "Interlaced", "Interlaced")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Checked is a plain equality test on one style, so at most one of the six
				// SetGridStyleTo buttons can show checked at a time.
				return view.Grid.GridStyle == GridStyle.Interlaced;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Assigning the style directly makes repeated clicks leave the grid unchanged, unlike
			// the cycling command, which moves on with each click.
			view.Grid.GridStyle = GridStyle.Interlaced;
			view.SmartRefresh();
		}
	}
	// Class NSetGridStyleToInterlacedHorizontallyCommand
	public class NSetGridStyleToInterlacedHorizontallyCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToInterlacedHorizontallyCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToInterlacedHorizontally, "Interlaced horizontally", "Interlaced horizontally")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.Grid.GridStyle == GridStyle.InterlacedHorizontally;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// The style is assigned before SmartRefresh so the redraw uses the new value.
			view.Grid.GridStyle = GridStyle.InterlacedHorizontally;
			view.SmartRefresh();
		}
	}
	// Class NSetGridStyleToInterlacedVerticallyCommand
	public class NSetGridStyleToInterlacedVerticallyCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToInterlacedVerticallyCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToInterlacedVertically, "Interlaced vertically", "Interlaced vertically")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.Grid.GridStyle == GridStyle.InterlacedVertically;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Selecting the style that is already active still calls SmartRefresh, because no
			// comparison is made first.
			view.Grid.GridStyle = GridStyle.InterlacedVertically;
			view.SmartRefresh();
		}
	}
	// Class NSetGridStyleToMajorDotsCommand
	public class NSetGridStyleToMajorDotsCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToMajorDotsCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToMajorDots, "Major dots", "Major dots")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.Grid.GridStyle == GridStyle.MajorDots;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// This writes to the same Grid.GridStyle property that the cycling command advances,
			// so a later cycle continues from this style.
			view.Grid.GridStyle = GridStyle.MajorDots;
			view.SmartRefresh();
		}
	}
	// Class NSetGridStyleToMajorLinesCommand
	public class NSetGridStyleToMajorLinesCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToMajorLinesCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToMajorLines, "Major lines", "Major lines")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.Grid.GridStyle == GridStyle.MajorLines;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// The grid's Visible flag is not touched here, so the new style can be chosen while
			// the grid is hidden.
			view.Grid.GridStyle = GridStyle.MajorLines;
			view.SmartRefresh();
		}
	}
	// Class NSetGridStyleToMajorMinorLinesCommand
	public class NSetGridStyleToMajorMinorLinesCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetGridStyleToMajorMinorLinesCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetGridStyleToMajorMinorLines, "Major minor lines", "Major minor lines")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.Grid.GridStyle == GridStyle.MajorMinorLines;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Same assign-then-SmartRefresh step as the other style setters, so this button's
			// Checked turns true on the next query.
			view.Grid.GridStyle = GridStyle.MajorMinorLines;
			view.SmartRefresh();
		}
	}
	// Class NChangeViewLayoutCommand
	public class NChangeViewLayoutCommand : NDiagramOptionMenuCommand, INDiagramButtonCommand
	{
		// Constructors
		public NChangeViewLayoutCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ChangeViewLayout, "View layout", "View layout")
		{
			// Five entries, the same count as the layouts in the switch below and the divisor used
			// in Execute.
			this.m_Items = new int[]{39, 40, 41, 42, 43};
		}

		// Overriden methods
		public override bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex)
		{
			imageList = null;
			imageIndex = -1;
			if (this.m_Commander == null)
			{
				return false;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
				return false;
			}
			
			bool retVal = false;
			// This maps the current layout to the image of the matching SetViewLayoutTo command,
			// so the option button's face follows the view. An unlisted value returns false with
			// imageList null and imageIndex -1.
			switch (view.ViewLayout)
			{
				case ViewLayout.Normal:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToNormal, out imageList, out imageIndex);
					break;
				case ViewLayout.Fit:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToFit, out imageList, out imageIndex);
					break;
				case ViewLayout.Stretch:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToStretch, out imageList, out imageIndex);
					break;
				case ViewLayout.StretchToWidth:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToStretchToWidth, out imageList, out imageIndex);
					break;
				case ViewLayout.StretchToHeight:
					retVal = NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToStretchToHeight, out imageList, out imageIndex);
					break;
			}
			return retVal;
		}
		/// <summary>
		/// Like the grid style command, Execute advances to the next layout rather than setting a
		/// chosen one.
		/// </summary>
		public virtual void Execute()
		{
			if (this.m_Commander == null)
			{
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
				return;
			}
			
			// This cycles by integer value with wraparound. For example, value 1 becomes 2, and
			// value 4 becomes (4+1)%5 = 0. The ViewLayout values must stay contiguous from 0 to 4
			// for every layout to be reached and for the cast to land on a defined member.
			view.ViewLayout = (ViewLayout)(((int)view.ViewLayout + 1) % 5);
			view.SmartRefresh();
		}
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
	}
	// Class NSetViewLayoutToFitCommand
	public class NSetViewLayoutToFitCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetViewLayoutToFitCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetViewLayoutToFit, "Fit", "Fit")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Checked is an equality test on one layout, so exactly one of the five layout
				// buttons reads checked whenever the view's layout is one of the five.
				return view.ViewLayout == ViewLayout.Fit;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// ViewLayout is assigned before SmartRefresh so the refresh works from the new layout.
			view.ViewLayout = ViewLayout.Fit;
			view.SmartRefresh();
		}
	}
	// Class NSetViewLayoutToNormalCommand
	public class NSetViewLayoutToNormalCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetViewLayoutToNormalCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetViewLayoutToNormal, "Normal", "Normal")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.ViewLayout == ViewLayout.Normal;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// This writes the same ViewLayout property that the cycling command advances, so a
			// later cycle continues from Normal.
			view.ViewLayout = ViewLayout.Normal;
			view.SmartRefresh();
		}
	}
	// Class NSetViewLayoutToStretchCommand
	public class NSetViewLayoutToStretchCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetViewLayoutToStretchCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetViewLayoutToStretch, "Stretch", "Stretch")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.ViewLayout == ViewLayout.Stretch;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Clicking again while Stretch is active assigns the same value and refreshes again,
			// because no comparison is made first.
			view.ViewLayout = ViewLayout.Stretch;
			view.SmartRefresh();
		}
	}
	// Class NSetViewLayoutToStretchToHeightCommand
	public class NSetViewLayoutToStretchToHeightCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetViewLayoutToStretchToHeightCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetViewLayoutToStretchToHeight, "Stretch to height", "Stretch to height")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.ViewLayout == ViewLayout.StretchToHeight;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Only the view's layout changes; grid and visibility settings are left as they are.
			view.ViewLayout = ViewLayout.StretchToHeight;
			view.SmartRefresh();
		}
	}
	// Class NSetViewLayoutToStretchToWidthCommand
	public class NSetViewLayoutToStretchToWidthCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NSetViewLayoutToStretchToWidthCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.SetViewLayoutToStretchToWidth, "Stretch to width", "Stretch to width")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				return view.ViewLayout == ViewLayout.StretchToWidth;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// The layout is set and the view refreshed in the same order as the other layout
			// setters.
			view.ViewLayout = ViewLayout.StretchToWidth;
			view.SmartRefresh();
		}
	}
	// Class NToggleArrowheadsCommand
	public class NToggleArrowheadsCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleArrowheadsCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleArrowheads, "Arrowheads", "Arrowheads")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// The checked state comes straight from the view's global visibility settings, so
				// it stays correct when the flag is changed elsewhere.
				return view.GlobalVisibility.ShowArrowheads;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// This flips the stored flag rather than reading Checked, which gives the same result
			// because Checked returns this flag whenever a view exists. Refresh then redraws so
			// the change shows.
			view.GlobalVisibility.ShowArrowheads = !view.GlobalVisibility.ShowArrowheads;
			view.Refresh();
		}
	}
	// Class NToggleGridCommand
	public class NToggleGridCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleGridCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleGrid, "Grid", "Grid")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// This reports the grid's own Visible flag, not GridStyle, so the grid button and
				// the style buttons are checked independently.
				return view.Grid.Visible;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// Only Visible is flipped here; GridStyle is not touched, and Refresh redraws the
			// view.
			view.Grid.Visible = !view.Grid.Visible;
			view.Refresh();
		}
	}
	// Class NToggleGuidelinesCommand
	public class NToggleGuidelinesCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleGuidelinesCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleGuidelines, "Guidelines", "Guidelines")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// This reads the same global visibility object as the arrowhead, port and shadow
				// toggles, each through its own flag.
				return view.GlobalVisibility.ShowGuidelines;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// The flag is inverted in place and the view is redrawn with Refresh.
			view.GlobalVisibility.ShowGuidelines = !view.GlobalVisibility.ShowGuidelines;
			view.Refresh();
		}
	}
	// Class NToggleLibraryBrowserCommand
	public class NToggleLibraryBrowserCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleLibraryBrowserCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleLibraryBrowser, "Library browser", "Library browser")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				
				// Enabled depends on the library browser control, not the view, so this toggle
				// works even when no drawing view is attached.
				if (this.m_Commander == null || this.m_Commander.m_LibraryBrowser == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NLibraryBrowser libraryBrowser = this.m_Commander.m_LibraryBrowser;
				if (libraryBrowser == null)
				{
			
					return false;
				}
			
				// When the browser has a docking panel ancestor, the panel's DockState decides,
				// and any state other than Hidden counts as shown. Without such a panel, the
				// control's own Visible flag is used.
				NDockingPanel parentPanel = NControlHelper.GetParentOfType(libraryBrowser, typeof(NDockingPanel)) as NDockingPanel;
				if (parentPanel != null)
				{
			
					return parentPanel.DockState != DockState.Hidden;
				}
				else
				{
			
					return libraryBrowser.Visible;
				}
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NLibraryBrowser libraryBrowser = this.m_Commander.m_LibraryBrowser;
			if (libraryBrowser == null)
			{
			
				return;
			}
			
			// The current state is captured before any change, so the branch below decides from
			// what the button showed: checked closes or hides, and unchecked displays or shows.
			bool isChecked = this.Checked;
			
			NDockingPanel parentPanel = NControlHelper.GetParentOfType(libraryBrowser, typeof(NDockingPanel)) as NDockingPanel;
			if (parentPanel != null)
			{
			
				if (isChecked)
				{
			
					// Close and Display act on the docking panel rather than on the control,
					// matching how Checked reads DockState. Setting the control's Visible flag
					// here would not change what Checked reports while the control sits in a
					// panel.
					parentPanel.Close();
				}
				else
				{
			
					parentPanel.Display();
				}
			}
			else
			{
			
				// Without a docking panel, Visible becomes the inverse of the captured state. For
				// example, a visible browser (isChecked true) gets Visible = false.
				libraryBrowser.Visible = !isChecked;
			}
		}
	}
	// Class NTogglePanAndZoomCommand
	public class NTogglePanAndZoomCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NTogglePanAndZoomCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.TogglePanAndZoom, "Pan and Zoom", "Pan and Zoom")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				
				// Enabled depends only on the pan and zoom control being present, so the view may
				// be null.
				if (this.m_Commander == null || this.m_Commander.m_PanAndZoomControl == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NPanAndZoomControl panAndZoom = this.m_Commander.m_PanAndZoomControl;
				if (panAndZoom == null)
				{
			
					return false;
				}
			
				// The same two-way rule as the library browser applies: DockState when docked, the
				// control's Visible flag otherwise.
				NDockingPanel parentPanel = NControlHelper.GetParentOfType(panAndZoom, typeof(NDockingPanel)) as NDockingPanel;
				if (parentPanel != null)
				{
			
					return parentPanel.DockState != DockState.Hidden;
				}
				else
				{
			
					return panAndZoom.Visible;
				}
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NPanAndZoomControl panAndZoom = this.m_Commander.m_PanAndZoomControl;
			if (panAndZoom == null)
			{
			
				return;
			}
			
			// Checked is read once and reused, because the panel calls below change what it would
			// return.
			bool isChecked = this.Checked;
			
			NDockingPanel parentPanel = NControlHelper.GetParentOfType(panAndZoom, typeof(NDockingPanel)) as NDockingPanel;
			if (parentPanel != null)
			{
			
				if (isChecked)
				{
			
					parentPanel.Close();
				}
				else
				{
			
					// Display is called when the panel is Hidden, or when it is in a state that
					// Checked treated as hidden.
					parentPanel.Display();
				}
			}
			else
			{
			
				// Visible is written only when the control has no docking panel ancestor, which
				// keeps both paths consistent with how Checked reads them.
				panAndZoom.Visible = !isChecked;
			}
		}
	}
	// Class NTogglePortsCommand
	public class NTogglePortsCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NTogglePortsCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.TogglePortsCommand, "Ports", "Ports")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Port visibility is a global view flag, so this button affects every shape in the
				// view rather than the selection.
				return view.GlobalVisibility.ShowPorts;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			view.GlobalVisibility.ShowPorts = !view.GlobalVisibility.ShowPorts;
			// Refresh follows the flip so ports appear or disappear at once.
			view.Refresh();
		}
	}
	// Class NTogglePropertyBrowserCommand
	public class NTogglePropertyBrowserCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NTogglePropertyBrowserCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.TogglePropertyBrowser, "Property browser", "Property browser")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				
				// Enabled tests the property browser field only, independent of the view.
				if (this.m_Commander == null || this.m_Commander.m_PropertyBrowser == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NPropertyBrowser propertyBrowser = this.m_Commander.m_PropertyBrowser;
				if (propertyBrowser == null)
				{
			
					return false;
				}
			
				// A property browser docked in a panel is judged by the panel's DockState, and one
				// outside a panel by its Visible flag.
				NDockingPanel parentPanel = NControlHelper.GetParentOfType(propertyBrowser, typeof(NDockingPanel)) as NDockingPanel;
				if (parentPanel != null)
				{
			
					return parentPanel.DockState != DockState.Hidden;
				}
				else
				{
			
					return propertyBrowser.Visible;
				}
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NPropertyBrowser propertyBrowser = this.m_Commander.m_PropertyBrowser;
			if (propertyBrowser == null)
			{
			
				return;
			}
			
			// The checked state is captured before the panel or control is changed, so the toggle
			// decides from the state shown to the user.
			bool isChecked = this.Checked;
			
			NDockingPanel parentPanel = NControlHelper.GetParentOfType(propertyBrowser, typeof(NDockingPanel)) as NDockingPanel;
			if (parentPanel != null)
			{
			
				if (isChecked)
				{
			
					parentPanel.Close();
				}
				else
				{
			
					parentPanel.Display();
				}
			}
			else
			{
			
				// This is the non-docked path: showing or hiding flips the control's Visible flag
				// directly.
				propertyBrowser.Visible = !isChecked;
			}
		}
	}
	// Class NToggleRulersCommand
	public class NToggleRulersCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleRulersCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleRulers, "Rulers", "Rulers")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// Checked is true only when both rulers are visible, so the button reads unchecked
				// if just one is shown.
				return view.HorizontalRuler.Visible && view.VerticalRuler.Visible;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// This uses the same both-visible test as Checked, then sets both rulers to the
			// opposite. With the horizontal ruler visible and the vertical one hidden, isVisible
			// is false and both become visible, so one click brings the pair back in step.
			bool isVisible = 
				view.HorizontalRuler.Visible &&
				view.VerticalRuler.Visible;
				
			view.HorizontalRuler.Visible = !isVisible;
			view.VerticalRuler.Visible =  !isVisible;
			// One Refresh after both assignments redraws the view once for the pair.
			view.Refresh();
		}
	}
	// Class NToggleShadowsCommand
	public class NToggleShadowsCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleShadowsCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleShadows, "l111IllII", "l111IllII")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.m_View;
				
				if (view == null)
				{
			
					return false;
				}
			
				// The button mirrors the global shadow flag on the view.
				return view.GlobalVisibility.ShowShadows;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
			{
			
				return;
			}
			
			// The flag is inverted and the view is redrawn so shadows are added or removed at
			// once.
			view.GlobalVisibility.ShowShadows = !view.GlobalVisibility.ShowShadows;
			view.Refresh();
		}
	}
	// Class NToggleSnapRotationCommand
	public class NToggleSnapRotationCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleSnapRotationCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleSnapRotation, "Snap rotation", "Snap rotation")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				// Snap settings live on the view's SnapManager, so a null view gives unchecked.
				NDrawingView view = this.m_Commander.View;
				if (view == null)
				{
			
					return false;
				}
			
				return view.SnapManager.SnapRotation;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.View;
			if (view == null)
			{
			
				return;
			}
			
			// Unlike the visibility toggles, no refresh follows the flip of the snap flag.
			view.SnapManager.SnapRotation = !view.SnapManager.SnapRotation;
		}
	}
	// Class NToggleSnapToGridCommand
	public class NToggleSnapToGridCommand : NDiagramCheckButtonCommand
	{
		// Constructors
		public NToggleSnapToGridCommand(): base((int)DiagramCommandRange.View, (int)DiagramCommand.ToggleSnapToGrid, "Snap to grid", "Snap to grid")
		{
		}

		// Overriden properties
		public override bool Enabled
		{
			get
			{
			
				if (this.m_Commander == null || this.m_Commander.m_View == null)
				{
			
					return false;
				}
			
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
			
				if (this.m_Commander == null)
				{
			
					return false;
				}
			
				NDrawingView view = this.m_Commander.View;
				if (view == null)
				{
			
					return false;
				}
			
				// SnapTo.Grid is separate from Grid.Visible, which NToggleGridCommand flips;
				// neither toggle touches the other's flag.
				return view.SnapManager.SnapTo.Grid;
			}
		}

		// Overriden methods
		public override void Execute()
		{
			if (this.m_Commander == null)
			{
			
				return;
			}
			
			NDrawingView view = this.m_Commander.View;
			if (view == null)
			{
			
				return;
			}
			
			// The flag is inverted in place, and no redraw is requested here.
			view.SnapManager.SnapTo.Grid = !view.SnapManager.SnapTo.Grid;
		}
	}
}
