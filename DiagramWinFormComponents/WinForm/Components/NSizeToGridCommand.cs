/*
 * Resizes the selected shapes to fit the view's grid. Execute passes the grid origin and the
 * grid's used cell size to the selection's batch layout and hands the transaction result to the
 * view, and IsEnabled runs the matching check with the same grid values.
 */
using System.Windows.Forms;
using System.Windows;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to size selected shapes to the grid.
	/// </summary>
	public class NSizeToGridCommand : NBatchButtonCommand
	{
		#region Constructors

		public NSizeToGridCommand() : 
			base(6, DiagramCommandId.SizeToGrid, "Size to grid", "Size to grid")
		{}

		#endregion

		#region Overrides
		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NDrawingDocument drawingDocument = m_Commander.Document;
			NDrawingView drawingView = m_Commander.m_View;
			if (drawingDocument == null || drawingView == null)
				return;

			// The origin and cell size are read from the view's grid at execution time, so the
			// resize follows the grid settings in effect at that moment.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.SizeToGrid(drawingView.Grid.Origin, drawingView.Grid.GetUsedCellSize(), false);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;
			return drawingView.Selection.BatchLayout.CanSizeToGrid(drawingView.Grid.Origin, drawingView.Grid.GetUsedCellSize(), false);
		}

		#endregion
	}
}
