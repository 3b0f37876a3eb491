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
	public class NSetNewConnectorToDynamicPolylineCommand : NDiagramCheckButtonCommand
	{	
		#region Constructor		
		/// <summary>
		/// Constructs a new command instance
		/// </summary>
		public NSetNewConnectorToDynamicPolylineCommand()		
			: base((int)DiagramCommandRange.Tools, (int)DiagramCommand.SetNewConnectorToDynamicPolyline, "Dynamic Polyline", "Dynamic Polyline")
		{
		}
		#endregion

		#region Properties		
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
                        
				// Null when the named tool is missing or of another type, which reads as
				// unchecked.
				NCreateConnectorTool lTool = lView.Controller.Tools.GetToolByName(NDWFR.ToolCreateConnector) as NCreateConnectorTool;
				if(lTool == null)
				{
					return false;
				}

				// The enum member is named DynamicPoly, not DynamicPolyline like the command.
				return lTool.ConnectorType == ConnectorType.DynamicPoly;
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Implies the command 
		/// </summary>
		public override void Execute()
		{
			// Does nothing when there is no commander, no view or no connector tool.
			if(m_Commander == null)
			{
				return;
			}
      
			NDrawingView lView = m_Commander.m_View;
			if(lView == null)
			{
				return;
			}
                        
			NCreateConnectorTool lTool = lView.Controller.Tools.GetToolByName(NDWFR.ToolCreateConnector) as NCreateConnectorTool;
			if(lTool == null)
			{
				return;
			}

			// The style is set before the tool is enabled, so the first connector drawn already
			// uses it.
			lTool.ConnectorType = ConnectorType.DynamicPoly;
			lView.Controller.Tools.SingleEnableTool(NDWFR.ToolCreateConnector);
		}
		#endregion
	}
}
