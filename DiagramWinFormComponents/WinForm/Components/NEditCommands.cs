using Nevron;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Filters;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	#region NCopyCommand

	/// <summary>
	/// Nevron Diagram copy command.
	/// </summary>
	public class NCopyCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NCopyCommand() : base((int) NDiagramCommandRange.EditRange,
									 (int) NDiagramCommandId.Copy,
									 "Copy", "Copy",
									 new NShortcut(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control)
									)
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				// Clipboard commands act on the focused view, which may be a view other than the
				// main drawing view.
				NView view = this.m_Commander.GetFocusedView();

				if (view == null)
					return false;

				// Copying is allowed only when the view accepts the current selection; an empty
				// selection is left to the view to judge.
				return view.CanCopy(view.Selection.Nodes);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NView view = this.m_Commander.GetFocusedView();

			if (view == null)
				return;

			view.Copy(view.Selection.Nodes);
		}

		#endregion
	}

	#endregion

	#region NCutCommand

	/// <summary>
	/// Nevron Diagram cut command.
	/// </summary>
	public class NCutCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NCutCommand() : base((int) NDiagramCommandRange.EditRange,
									(int) NDiagramCommandId.Cut,
									"Cut", "Cut",
									new NShortcut(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control)
									)
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NView view = this.m_Commander.GetFocusedView();

				if (view == null)
					return false;

				return view.CanCut(view.Selection.Nodes);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NView view = this.m_Commander.GetFocusedView();

			if (view == null)
				return;

			// Cut acts on the focused view's selection, the same nodes checked in Enabled.
			view.Cut(view.Selection.Nodes);
		}

		#endregion
	}

	#endregion

	#region NDeleteCommand

	/// <summary>
	/// Nevron Diagram delete command.
	/// </summary>
	public class NDeleteCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NDeleteCommand() : base((int) NDiagramCommandRange.EditRange,
									   (int) NDiagramCommandId.Delete,
									   "Delete", "Delete")
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NView view = this.m_Commander.GetFocusedView();

				if (view == null)
					return false;

				// Delete goes through the selection's batch deleter so permissions on each node
				// are respected.
				return view.Selection.BatchDelete.CanDelete(false);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NView view = this.m_Commander.GetFocusedView();

			if (view == null)
				return;

			NTransactionResult tr = view.Selection.BatchDelete.Delete(false);
			// The delete only takes effect in the view once its transaction result is processed.
			view.ProcessTransactionResult(tr);
		}

		#endregion
	}

	#endregion

	#region NPasteCommand

	/// <summary>
	/// Nevron Diagram paste command.
	/// </summary>
	public class NPasteCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NPasteCommand() : base((int) NDiagramCommandRange.EditRange,
									  (int) NDiagramCommandId.Paste,
									  "Paste", "Paste",
									  new NShortcut(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control)
									  )
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NView view = this.m_Commander.GetFocusedView();

				if (view == null)
					return false;

				return view.CanPaste();
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NView view = this.m_Commander.GetFocusedView();

			if (view == null)
				return;
			
			// Paste returns a transaction result that must be processed like the other edit
			// operations.
			NTransactionResult tr = view.Paste();
			view.ProcessTransactionResult(tr);
		}

		#endregion
	}

	#endregion

	#region NRedoCommand

	/// <summary>
	/// Nevron Diagram redo command.
	/// </summary>
	public class NRedoCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NRedoCommand() : base((int) NDiagramCommandRange.EditRange,
									 (int) NDiagramCommandId.Redo,
									 "Redo", "Redo",
									 new NShortcut(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control)
									)
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NDrawingDocument doc = this.m_Commander.Document;
				if (doc == null)
					return false;

				// The enabled check assumes a history service exists, whereas Execute tests it for
				// null.
				return doc.HistoryService.CanRedo();
			}
		}

		/// <summary>
		/// Creates an UI command.
		/// </summary>
		/// <returns>An UI command or null if no UI command created.</returns>
		public override object CreateUICommand()
		{
			if (this.m_Commander == null)
				return null;

			// The false argument requests the redo flavour of the shared undo/redo UI command.
			return this.m_Commander.CreateUndoRedoUICommand(this, false);
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument doc = m_Commander.Document;
			if (doc == null)
				return;
			
			// CanRedo is checked again because the history may have changed since the button was
			// last enabled.
			if (doc.HistoryService != null && doc.HistoryService.CanRedo())
				doc.HistoryService.Redo();
		}

		#endregion
	}

	#endregion

	#region NSelectAll1DShapesCommand

	/// <summary>
	/// Nevron Diagram select all 1D shapes command.
	/// </summary>
	public class NSelectAll1DShapesCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NSelectAll1DShapesCommand() : base((int) NDiagramCommandRange.EditRange,
												  (int) NDiagramCommandId.SelectAll1DShapes,
												  "Select All 1D Shapes", "Select All 1D Shapes", null)
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NDrawingView view = this.m_Commander.m_View;
				if (view == null)
					return false;

				NDrawingDocument doc = view.Document;
				if (doc == null)
					return false;

				NLayer layer = doc.ActiveLayer;
				if (layer == null)
					return false;

				// Only 1D shapes the user is permitted to select are counted; both filters must
				// match.
				NAndFilter andFilter = new NAndFilter();
				andFilter.Add(Filters.NFilters.Shape1D);
				andFilter.Add(Filters.NFilters.PermissionSelect);

				// Disabled when the active layer has no selectable 1D shapes, so an empty
				// selection is never forced.
				return layer.ChildrenCount(andFilter) != 0;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NAndFilter andFilter = new NAndFilter();
			andFilter.Add(Filters.NFilters.Shape1D);
			andFilter.Add(Filters.NFilters.PermissionSelect);

			// Execute does not check the document or active layer for null as Enabled does, so it
			// relies on being run only while enabled.
			view.Selection.SingleSelect(view.Document.ActiveLayer.Children(andFilter));
			view.SmartRefresh();
		}

		#endregion
	}

	#endregion

	#region NSelectAll2DShapesCommand

	/// <summary>
	/// Nevron Diagram select all 2D shapes command.
	/// </summary>
	public class NSelectAll2DShapesCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NSelectAll2DShapesCommand() : base((int) NDiagramCommandRange.EditRange,
												  (int) NDiagramCommandId.SelectAll2DShapes,
												  "Select All 2D Shapes", "Select All 2D Shapes", null)
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NDrawingView view = this.m_Commander.m_View;
				if (view == null)
					return false;

				NDrawingDocument doc = view.Document;
				if (doc == null)
					return false;

				NLayer layer = doc.ActiveLayer;
				if (layer == null)
					return false;

				NAndFilter andFilter = new NAndFilter();
				// Same as the 1D variant but restricted to 2D shapes.
				andFilter.Add(Filters.NFilters.Shape2D);
				andFilter.Add(Filters.NFilters.PermissionSelect);

				return layer.ChildrenCount(andFilter) != 0;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NAndFilter andFilter = new NAndFilter();
			andFilter.Add(Filters.NFilters.Shape2D);
			andFilter.Add(Filters.NFilters.PermissionSelect);

			// SingleSelect replaces the current selection rather than adding to it.
			view.Selection.SingleSelect(view.Document.ActiveLayer.Children(andFilter));
			view.SmartRefresh();
		}

		#endregion
	}

	#endregion

	#region NSelectAllCommand

	/// <summary>
	/// Nevron Diagram select all command.
	/// </summary>
	public class NSelectAllCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NSelectAllCommand() : base((int) NDiagramCommandRange.EditRange,
									      (int) NDiagramCommandId.SelectAll,
										  "Select All", "Select All",
										  new NShortcut(System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.Control)
									     )
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NDrawingView view = this.m_Commander.m_View;
				if (view == null)
					return false;

				NDrawingDocument doc = view.Document;
				if (doc == null)
					return false;

				NLayer layer = doc.ActiveLayer;
				if (layer == null)
					return false;

				// Counts every selectable child of the active layer regardless of shape kind.
				return layer.ChildrenCount(Filters.NFilters.PermissionSelect) != 0;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			// Only the active layer's children are selected; shapes on other layers stay
			// unselected.
			view.Selection.SingleSelect(view.Document.ActiveLayer.Children(Filters.NFilters.PermissionSelect));
			view.SmartRefresh();
		}

		#endregion
	}

	#endregion

	#region NUndoCommand

	/// <summary>
	/// Nevron Diagram undo command.
	/// </summary>
	public class NUndoCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NUndoCommand() : base((int) NDiagramCommandRange.EditRange,
									 (int) NDiagramCommandId.Undo,
									 "Undo", "Undo",
									 new NShortcut(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control)
									)
		{
		}
		
		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;

				NDrawingDocument doc = this.m_Commander.Document;
				if (doc == null)
					return false;

				return doc.HistoryService.CanUndo();
			}
		}
		
		/// <summary>
		/// Creates an UI command.
		/// </summary>
		/// <returns>An UI command or null if no UI command created.</returns>
		public override object CreateUICommand()
		{
			if (this.m_Commander == null)
				return null;

			// The true argument requests the undo flavour of the shared undo/redo UI command.
			return this.m_Commander.CreateUndoRedoUICommand(this, true);
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument doc = this.m_Commander.Document;
			if (doc == null)
				return;

			// The history service is tested for null here before use.
			if (doc.HistoryService != null && doc.HistoryService.CanUndo())
				doc.HistoryService.Undo();
		}

		#endregion
	}
	#endregion
}
