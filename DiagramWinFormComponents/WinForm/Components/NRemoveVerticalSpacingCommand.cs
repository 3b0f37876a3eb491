/*
 * Closes up the vertical gaps between selected shapes relative to the selection's anchor node,
 * with no step size. Execute runs the removal through the selection's batch layout and hands the
 * transaction result to the view, and IsEnabled asks the same batch layout whether the removal can
 * be made.
 */
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to remove the vertical spacing between selected shapes.
	/// </summary>
	public class NRemoveVerticalSpacingCommand : NBatchButtonCommand
	{
		#region Constructors

		public NRemoveVerticalSpacingCommand() : 
			base(6, DiagramCommandId.RemoveVerticalSpacing, "Remove vertical spacing", "Remove vertical spacing")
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

			// The document is read only for the null guard above; only the anchor node goes into
			// the removal.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.RemoveVerticalSpacing(drawingView.Selection.AnchorNode);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			return drawingView.Selection.BatchLayout.CanRemoveVerticalSpacing(drawingView.Selection.AnchorNode);
		}

		#endregion
	}
}
