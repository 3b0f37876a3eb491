using System;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A diagram command associated with a check button UI command.
	/// </summary>
	public abstract class NDiagramCheckButtonCommand : NDiagramButtonCommand, INDiagramCheckButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="rangeId">Range id of the command.</param>
		/// <param name="id">Id of the command.</param>
		public NDiagramCheckButtonCommand(int rangeId, int id) : base(rangeId, id)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">Id of the command.</param>
		/// <param name="text">Text of the command.</param>
		/// <param name="rangeId">Range id of the command.</param>
		/// <param name="tooltipText">Tooltip Text of the command.</param>
		public NDiagramCheckButtonCommand(int rangeId, int id, string text, string tooltipText)
			: base(rangeId, id, text, tooltipText)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">Id of the command.</param>
		/// <param name="text">Text of the command.</param>
		/// <param name="tooltipText">ToolTip text of the command.</param>
		/// <param name="shortcut">Shortcut of the command.</param>
		/// <param name="rangeId">Range Id of the command.</param>
		public NDiagramCheckButtonCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut)
			: base(rangeId, id, text, tooltipText, shortcut)
		{
		}

		#endregion

		#region Interface Implementation

		/// <summary>
		/// Determines whether the check status is checked.
		/// </summary>
		public virtual bool Checked
		{
			get
			{
				// By default a check button is never checked; subclasses override this to reflect
				// real state.
				return false;
			}
		}

		#endregion
	}
}
