using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to make selected shapes the same height.
	/// </summary>
	public class NMakeSameHeightCommand : NBatchButtonCommand
	{
		#region Constructors

		public NMakeSameHeightCommand() : 
			base(6, DiagramCommandId.MakeSameHeight, "Make same height", "Make same height")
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

			// The anchor node supplies the target height; false is passed the same way to
			// CanMakeSameHeight so the enabled state matches what Execute does.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.MakeSameHeight(drawingView.Selection.AnchorNode, false);
			// The result is handed to the view so the change is applied and shown.
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			// Unlike Execute, this does not check m_Commander or the view for null before
			// reading the selection.
			return drawingView.Selection.BatchLayout.CanMakeSameHeight(drawingView.Selection.AnchorNode, false);
		}

		#endregion
	}
}
