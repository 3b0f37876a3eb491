using System;
using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// Defines the interface for commands that are used to dynamically create menus
	/// </summary>
	public abstract class NDiagramMenuCommand : NDiagramCommand, INDiagramMenuCommand
	{
		#region Fields

		/// <summary>
		/// Holds command ids, not command objects; each submenu sets it in its constructor, and the
		/// order here is the order of the entries.
		/// </summary>
		internal int[] m_Items;

		#endregion

		#region Constructors

		public NDiagramMenuCommand(int rangeId, int id): base(rangeId, id)
		{}
		public NDiagramMenuCommand(int rangeId, int id, string text, string tooltipText): base(rangeId, id, text, tooltipText)
        {}
        public NDiagramMenuCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut): base(rangeId, id, text, tooltipText, shortcut)
        {}

		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets the menu entry id that this submenu includes/contains, in the diagram menu.
		/// </summary>
		public virtual int[] Items
		{
			get
			{
				return m_Items;
			}
			set
			{
				// Null is refused so readers of Items can rely on an array being there; an empty
				// array is accepted and gives an empty submenu.
				if(value == null)
					throw new ArgumentNullException();
				m_Items = value;
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Creates a user interface command for the command using the diagram control's command factory
		/// </summary>
		/// <returns></returns>
		public override object CreateUICommand()
		{
			// Without a commander there is no control to build the menu, so null is returned
			// and no menu item is made.
			if(m_Commander == null)
				return null;
			// The menu item is built by the associated control's command factory, which reads
			// Items to fill the submenu.
			return m_Commander.CreateMenuUICommand(this);
		}

		#endregion
	}

	/// <summary>
	/// A submenu command representing the 'Align' submenu
	/// </summary>
	public class NSubmenuAlignCommand : NDiagramMenuCommand
	{
		#region Constructors

		/// <summary>
		/// All submenu commands use range 11, while the shape commands use 6 and the library
		/// commands use 10.
		/// </summary>
		public NSubmenuAlignCommand()
			: base(11, DiagramCommandId.SubmenuAlign, "Align", "Align")
		{
			// The entries appear in this order; DistributeVertically is listed here as well, after
			// the six align commands.
			m_Items = new int[]{DiagramCommandId.AlignLeft,
								  DiagramCommandId.AlignCenter,
								  DiagramCommandId.AlignRight,
								  DiagramCommandId.AlignTops,
								  DiagramCommandId.AlignMiddles,
								  DiagramCommandId.AlignBottom,
								  DiagramCommandId.DistributeVertically};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Center' submenu.
	/// </summary>
	public class NSubmenuCenterCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuCenterCommand(): 
			base(11, DiagramCommandId.SubmenuCenter, "Center", "Center")
		{
			// Both centering commands place shapes against the document, not against an anchor
			// shape.
			this.m_Items = new int[]{ DiagramCommandId.CenterInDocumentHorizontally,
										DiagramCommandId.CenterInDocumentVertically};
		}
		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Composition' submenu.
	/// </summary>
	public class NSubmenuCompositionCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuCompositionCommand(): 
			base(11, DiagramCommandId.SubmenuComposition, "Composition", "Composition")
		{
			this.m_Items = new int[]{DiagramCommandId.IncludeInComposition,
										DiagramCommandId.ExcludeFromComposition};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Grouping' submenu.
	/// </summary>
	public class NSubmenuGroupingCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuGroupingCommand() : base(11, DiagramCommandId.SubmenuGrouping, "Grouping", "Grouping")
		{
			this.m_Items = new int[]{ DiagramCommandId.Group,
										DiagramCommandId.Ungroup};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Nudge' submenu
	/// </summary>
	public class NSubmenuNudgeCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuNudgeCommand(): 
			base(11, DiagramCommandId.SubmenuNudge, "Nudge", "Nudge")
		{
			this.m_Items = new int[]{ DiagramCommandId.NudgeLeft,
										DiagramCommandId.NudgeRight,
										DiagramCommandId.NudgeUp,
										DiagramCommandId.NudgeDown};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Operations' submenu
	/// </summary>
	public class NSubmenuOperationsCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuOperationsCommand(): 
			base(11, DiagramCommandId.SubmenuOperations, "Operations", "Operations")
		{
			this.m_Items = new int[]{ DiagramCommandId.Unite, 
										DiagramCommandId.Subtract,
										DiagramCommandId.Intersect,
										DiagramCommandId.Combine};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Order' submenu.
	/// </summary>
	public class NSubmenuOrderCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuOrderCommand() : base(11, DiagramCommandId.SubmenuOrder, "Order", "Order")
		{
			this.m_Items = new int[]{	DiagramCommandId.BringToFront, 
										DiagramCommandId.BringAbove,
										DiagramCommandId.SendBelow,
										DiagramCommandId.SendToBack};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'RotateOrFlip' submenu.
	/// </summary>
	public class NSubmenuRotateOrFlipCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuRotateOrFlipCommand() : base(11, DiagramCommandId.SubmenuRotateOrFlip, "Rotate or Flip", "Rotate or Flip")
		{
			this.m_Items = new int[]{	DiagramCommandId.Rotate90DegCCW,
										DiagramCommandId.Rotate90DegCW,
										DiagramCommandId.FlipHorizontally,
										DiagramCommandId.FlipVertically};
		}
		#endregion
	}
	/// <summary>
	/// A command class representing the 'Submenu_Size' popup menu.
	/// </summary>
	public class NSubmenuSizeCommand : NDiagramMenuCommand
	{
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public NSubmenuSizeCommand(): 
			base(11, DiagramCommandId.SubmenuSize, "Size", "Size")
		{
			this.m_Items = new int[]{DiagramCommandId.MakeSameWidth, 
										DiagramCommandId.MakeSameHeight,
										DiagramCommandId.MakeSameSize,
										DiagramCommandId.SizeToGrid};
		}

		#endregion
	}
	/// <summary>
	/// A submenu command representing the 'Spacing' submenu.
	/// </summary>
	public class NSubmenuSpacingCommand : NDiagramMenuCommand
	{
		#region Constructors

		public NSubmenuSpacingCommand() : base(11, DiagramCommandId.SubmenuSpacing, "Spacing", "Spacing")
		{
			// Horizontal commands come first and vertical after, each set in the order equal,
			// increase, decrease, remove.
			this.m_Items = new int[]{DiagramCommandId.MakeHorizontalSpacingEqual,
										DiagramCommandId.IncreaseHorizontalSpacing,
										DiagramCommandId.DecreaseHorizontalSpacing,
										DiagramCommandId.RemoveHorizontalSpacing,
										DiagramCommandId.MakeVerticalSpacingEqual,
										DiagramCommandId.IncreaseVerticalSpacing,
										DiagramCommandId.DecreaseVerticalSpacing,
										DiagramCommandId.RemoveVerticalSpacing};
		}

		#endregion
	}
	/// <summary>
	/// Base class for menu commands that represent option menus.
	/// </summary>
	public abstract class NDiagramOptionMenuCommand : NDiagramMenuCommand, INDiagramOptionMenuCommand, INDiagramMenuCommand
	{
		#region Constructors

		/// <summary>
		/// Adds to a submenu the image of the item picked, so the menu entry can show the current
		/// option.
		/// </summary>
		public NDiagramOptionMenuCommand(int rangeId, int id): base(rangeId, id)
		{}
		public NDiagramOptionMenuCommand(int rangeId, int id, string text, string tooltipText): base(rangeId, id, text, tooltipText)
		{}
		public NDiagramOptionMenuCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut): base(rangeId, id, text, tooltipText, shortcut)
		{}

		#endregion

		#region Abstract

		/// <summary>
		/// Gets the image info of the selected item in the option menu.
		/// </summary>
		public abstract bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex);

		#endregion
	}
}
