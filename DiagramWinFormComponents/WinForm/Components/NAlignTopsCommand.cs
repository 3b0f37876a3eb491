using System.Windows.Forms;
using System.Windows;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to align selected shapes along their top sides.
	/// </summary>
	public class NAlignTopsCommand : NBatchButtonCommand
	{
		#region Constructors

		public NAlignTopsCommand() : 
			base(6, DiagramCommandId.AlignTops, "Align tops", "Align tops")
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

			// The anchor node is the reference shape the others are aligned to; false is passed
			// the same way to CanAlignVertically so the enabled state matches what Execute does.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.AlignVertically(drawingView.Selection.AnchorNode, VertAlign.Top, false);
			// The result goes back to the view so the batch change is applied and shown; skipping
			// this leaves the view out of step.
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			// Unlike Execute, this does not check m_Commander or the view for null, so it
			// assumes both are set before the enabled state is queried.
			return drawingView.Selection.BatchLayout.CanAlignVertically(drawingView.Selection.AnchorNode, false);
		}

		#endregion
	}
}
