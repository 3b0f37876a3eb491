using System.Windows.Forms;

using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.Templates;
using Nevron.Presentation;
using Nevron.UI;

namespace Nevron.Diagram.WinForm.Components
{	
	/// <summary>
	/// This class represents command for toggling a state for specific diagram option. 
	/// </summary>
	public class NEnableCreatePolylineToolCommand : NDiagramCheckButtonCommand
	{	
		#region Constructor		
		/// <summary>
		/// Constructs a new command instance
		/// </summary>
       public NEnableCreatePolylineToolCommand()		
			: base((int)DiagramCommandRange.Tools, (int)DiagramCommand.EnableCreatePolylineTool, "Polyline tool", "Polyline tool")
		{
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Gets a bool value indication whether the command is enabled
		/// </summary>
		public override bool Enabled
		{
			// Enabled only while a drawing view is attached.
			get
			{
				if(m_Commander == null || m_Commander.m_View == null)
				{
					return false;
				}
				return true;
			}
		}
		
		/// <summary>
		/// Gets a bool value indication whether the command is checked
		/// </summary>
		public override bool Checked
		{
			get
			{
				if(m_Commander == null)
				{
					return false;
				}
      
				NDrawingView lView = m_Commander.m_View;
				if(lView == null)
				{
					return false;
				}

				// Checked while the polyline tool is enabled.
				return lView.Controller.Tools.IsToolEnabled(NDWFR.ToolCreatePolyline);
			}
		}

		/// <summary>
		/// Implies the command.
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
			{
				return;
			}
      
			NDrawingView lView = m_Commander.m_View;
			if(lView == null)
			{
				return;
			}

			// Enables this tool alone, so any other drawing tool that was active is switched off.
			lView.Controller.Tools.SingleEnableTool(NDWFR.ToolCreatePolyline);
		}
		#endregion
	}
}
