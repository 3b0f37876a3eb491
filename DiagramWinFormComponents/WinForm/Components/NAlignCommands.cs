/*
 * Six layout commands that reposition the selected nodes through the selection's batch layout.
 * Each Execute checks that the commander, document and view exist, asks the batch layout for one
 * alignment, and hands the returned transaction result to the view. IsEnabled calls the matching
 * Can method with the same arguments, so the button state reflects the request Execute would make.
 * Five commands pass the selection's anchor node as the reference, and the sixth snaps to the
 * view's grid.
 */
using Nevron.Diagram.Editors;
using Nevron.Diagram.Templates;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{
	#region NAlignBottomsCommand

	/// <summary>
	/// Passes VertAlign.Bottom to AlignVertically, with the selection's anchor node as the
	/// reference.
	/// </summary>
	public class NAlignBottomsCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignBottomsCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignBottoms, "Align bottoms", "Align bottoms")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			// The third argument, false, is also passed to CanAlignVertically in IsEnabled; change
			// both together or the enabled state will describe a different request.
			NTransactionResult result = view.Selection.BatchLayout.AlignVertically
				(
					view.Selection.AnchorNode,
					VertAlign.Bottom,
					false
				);

			// The result is not inspected here; any reaction to success, failure or an empty
			// change is left to ProcessTransactionResult.
			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		/// <summary>
		/// Unlike Execute, this reads m_Commander.View and its selection without null checks, so it
		/// must only be called while a commander with a view is attached.
		/// </summary>
		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			return view.Selection.BatchLayout.CanAlignVertically(view.Selection.AnchorNode, false);
		}

		#endregion
	}
	#endregion

	#region NAlignCentersCommand

	/// <summary>
	/// This is the horizontal centre command: it uses HorzAlign.Center with AlignHorizontally. The
	/// vertical centre case is NAlignMiddlesCommand.
	/// </summary>
	public class NAlignCentersCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignCentersCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignCenters, "Align centers", "Align centers")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			NTransactionResult result = view.Selection.BatchLayout.AlignHorizontally
				(
					view.Selection.AnchorNode,
					HorzAlign.Center,
					false
				);

			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			// The enabled check uses the horizontal test because Execute aligns horizontally, even
			// though the command is named centers.
			return view.Selection.BatchLayout.CanAlignHorizontally(view.Selection.AnchorNode, false);
		}

		#endregion
	}
	#endregion

	#region NAlignLeftsCommand

	/// <summary>
	/// Sends HorzAlign.Left to AlignHorizontally, relative to the anchor node.
	/// </summary>
	public class NAlignLeftsCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignLeftsCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignLefts, "Align lefts", "Align lefts")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			NTransactionResult result = view.Selection.BatchLayout.AlignHorizontally
				(
					view.Selection.AnchorNode,
					HorzAlign.Left,
					false
				);

			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			return view.Selection.BatchLayout.CanAlignHorizontally(view.Selection.AnchorNode, false);
		}

		#endregion
	}
	#endregion

	#region NAlignMiddlesCommand

	/// <summary>
	/// Uses VertAlign.Center with AlignVertically. The pairing is the reverse of
	/// NAlignCentersCommand, which uses the horizontal centre.
	/// </summary>
	public class NAlignMiddlesCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignMiddlesCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignMiddles, "Align middles", "Align middles")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			NTransactionResult result = view.Selection.BatchLayout.AlignVertically
				(
					view.Selection.AnchorNode,
					VertAlign.Center,
					false
				);

			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			return view.Selection.BatchLayout.CanAlignVertically(view.Selection.AnchorNode, false);
		}

		#endregion
	}
	#endregion

	#region NAlignRightsCommand

	/// <summary>
	/// Sends HorzAlign.Right to AlignHorizontally, relative to the anchor node.
	/// </summary>
	public class NAlignRightsCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignRightsCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignRights, "Align rights", "Align rights")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			NTransactionResult result = view.Selection.BatchLayout.AlignHorizontally
				(
					view.Selection.AnchorNode,
					HorzAlign.Right,
					false
				);

			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			return view.Selection.BatchLayout.CanAlignHorizontally(view.Selection.AnchorNode, false);
		}

		#endregion
	}
	#endregion

	#region NAlignToGridCommand

	/// <summary>
	/// Snaps the selection to the view's grid instead of to the anchor node, so the anchor is not
	/// passed to either the action or the check.
	/// </summary>
	public class NAlignToGridCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignToGridCommand()
			: base((int)DiagramCommandRange.Layout, (int)DiagramCommand.AlignToGrid, "Align to grid", "Align to grid")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			NDrawingView view = m_Commander.View;
			if (document == null || view == null)
				return;

			// Origin and cell size are read at click time, so a grid change made after the enabled
			// check is still honoured; IsEnabled reads the same two values.
			NTransactionResult result = view.Selection.BatchLayout.AlignToGrid
				(
					view.Grid.Origin,
                    view.Grid.GetUsedCellSize(),
					false
				);

			view.ProcessTransactionResult(result);
		}

		#endregion

		#region Protected Overridden Methods

		protected override bool IsEnabled()
		{
			NDrawingView view = m_Commander.View;

			// GetUsedCellSize is called again here rather than cached, so the check always follows
			// the grid's current settings.
			return view.Selection.BatchLayout.CanAlignToGrid(view.Grid.Origin, view.Grid.GetUsedCellSize(), false);
		}

		#endregion
	}
	#endregion
}
