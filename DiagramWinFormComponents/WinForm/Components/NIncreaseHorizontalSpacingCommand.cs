/*
 * Widens the horizontal gaps between selected shapes by the document's horizontal spacing step,
 * with the selection's anchor node as the reference. Execute performs the change through the
 * selection's batch layout and passes the transaction result to the view, and IsEnabled asks
 * whether that same change is possible.
 */
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to increase the horizontal spacing between selected shapes.
	/// </summary>
	public class NIncreaseHorizontalSpacingCommand : NBatchButtonCommand
	{
		#region Constructors

		public NIncreaseHorizontalSpacingCommand() : 
			base(6, DiagramCommandId.IncreaseHorizontalSpacing, "Increase horizontal spacing", "Increase horizontal spacing")
		{}

		#endregion

		#region Overrides

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument drawingDocument = m_Commander.Document;
			NDrawingView drawingView = m_Commander.m_View;
			if (drawingDocument == null || drawingView == null)
				return;

			NTransactionResult updateResult = drawingView.Selection.BatchLayout.IncreaseHorizontalSpacing(drawingView.Selection.AnchorNode, drawingDocument.Settings.HorizontalSpacingStep);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;
			NDrawingDocument drawingDocument = m_Commander.Document;

			// Passes the same anchor node and step as Execute, so the button is enabled only when
			// that exact change is allowed.
			return drawingView.Selection.BatchLayout.CanIncreaseHorizontalSpacing(drawingView.Selection.AnchorNode, drawingDocument.Settings.HorizontalSpacingStep);
		}

		#endregion

	}
}
