using System.Windows.Forms;

using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.Templates;
using Nevron.Presentation;
using Nevron.UI;

namespace Nevron.Diagram.WinForm.Components
{	
	/// <summary>
	/// This class represents diagram command button. 
	/// </summary>
	public class NCustomizeCommand : NDiagramButtonCommand
	{	
		#region Constructor		
		/// <summary>
		/// Constructs a new command instance
		/// </summary>
		public NCustomizeCommand()		
			: base((int)DiagramCommandRange.Tools, (int)DiagramCommand.Customize, "Customize...", "Customize")
		{
		}
		#endregion

		#region Properties		
		/// <summary>
		/// Gets a bool value indication whether the command is enabled
		/// </summary>
		public override bool Enabled
		{
			// Requires a view for the button to be enabled, although Execute itself only needs the
			// commander.
			get
			{				
				if(m_Commander == null || m_Commander.m_View == null)
				{
					return false;
				}
				return true;
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Implies the command 
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
			{
				return;
			}
			
			// The dialog is opened by the commander; this command does not check for a view here.
			m_Commander.ShowCustomizeDialog();
		}
		#endregion
	}
}
