using System.Windows.Forms;
using System.Windows;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to make selected shapes the same size.
	/// </summary>
	public class NMakeSameSizeCommand : NBatchButtonCommand
	{
		#region Constructors

		public NMakeSameSizeCommand() : 
			base(6, DiagramCommandId.MakeSameSize, "Make same size", "Make same size")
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

			// The anchor node supplies the target size; false is passed the same way to
			// CanMakeSameSize so the enabled state matches what Execute does.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.MakeSameSize(drawingView.Selection.AnchorNode, false);
			// The result is handed to the view so the change is applied and shown.
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;
			// Unlike Execute, this does not check m_Commander or the view for null before
			// reading the selection.
			return drawingView.Selection.BatchLayout.CanMakeSameSize(drawingView.Selection.AnchorNode, false);
		}

		#endregion
	}
}
