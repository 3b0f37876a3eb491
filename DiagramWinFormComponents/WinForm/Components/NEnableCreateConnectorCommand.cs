/*
 * Switches a drawing view to its connector-creation tool and, as an option menu, shows the image
 * of the connector type that tool will draw next. GetSelectedItemImageInfo finds the tool by name,
 * reads its ConnectorType and borrows the image of the matching SetNewConnectorTo command; those
 * commands change that type. Every member first needs a commander with a non-null view and
 * otherwise returns false or does nothing.
 */
using System.Windows.Forms;

using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.Layout;
using Nevron.Diagram.Shapes;
using Nevron.Diagram.Templates;
using Nevron.Presentation;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{	
	/// <summary>
	/// This class represents command for toggling a state for specific diagram option. 
	/// </summary>
    public class NEnableCreateConnectorCommand : NDiagramOptionMenuCommand, INDiagramCheckButtonCommand
	{	
		#region Constructor		
		/// <summary>
		/// Constructs a new command instance
		/// </summary>
       public NEnableCreateConnectorCommand()		
			: base((int)DiagramCommandRange.Tools, (int)DiagramCommand.EnableCreateConnectorTool, "Connector tool", "Connector tool")
		{
			m_Items = new int[]{80, 81, 82, 83, 87, 88, 89, 90, 84, 85, 86};
		}
		#endregion

		#region Overrides
		public override bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex)
		{
			// Both out values must be assigned before the early returns, so failure always yields
			// a null list and index -1.
			imageList = null;
			imageIndex = -1;

			if(m_Commander == null)
			{
				return false;
			}
      
			NDrawingView lView = m_Commander.m_View;
			if(lView == null)
			{
				return false;
			}
                        
			// The as cast gives null when the tool under that name is not an NCreateConnectorTool,
			// and that case is treated as failure.
			NCreateConnectorTool lTool = lView.Controller.Tools.GetToolByName(NDWFR.ToolCreateConnector) as NCreateConnectorTool;
			if(lTool == null)
			{
				return false;
			}

			// A ConnectorType with no case below leaves this false and the outputs at null and -1;
			// for example, Bezier returns whatever the lookup of SetNewConnectorToBezier reports.
			bool lSucceeded = false;
			switch(lTool.ConnectorType)
			{
				case ConnectorType.Line:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToLine, out imageList, out imageIndex);
					break;
				case ConnectorType.Bezier:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToBezier, out imageList, out imageIndex);
					break;
				case ConnectorType.SingleArrow:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToSingleArrow, out imageList, out imageIndex);
					break;
				case ConnectorType.DoubleArrow:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToDoubleArrow, out imageList, out imageIndex);
					break;
				case ConnectorType.Step2FirstHorizontal:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToStep2FirstHorizontal, out imageList, out imageIndex);
					break;
				case ConnectorType.Step2FirstVertical:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToStep2FirstVertical, out imageList, out imageIndex);
					break;
				case ConnectorType.Step3FirstHorizontal:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToStep3FirstHorizontal, out imageList, out imageIndex);
					break;
				case ConnectorType.Step3FirstVertical:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToStep3FirstVertical, out imageList, out imageIndex);
					break;
				case ConnectorType.DynamicHV:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToDynamicHV, out imageList, out imageIndex);
					break;
				case ConnectorType.DynamicPoly:
					// The enum value DynamicPoly pairs with the command named DynamicPolyline.
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToDynamicPolyline, out imageList, out imageIndex);
					break;
				case ConnectorType.DynamicCurve:
					lSucceeded = NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToDynamicCurve, out imageList, out imageIndex);
					break;
			}

			return lSucceeded;
		}

		/// <summary>
		/// Implies the command.
		/// </summary>
		public virtual void Execute()
		{
			// Only enables the connector tool and keeps the connector type that was last set on
			// it.
			if(m_Commander == null)
			{
				return;
			}
      
			NDrawingView lView = m_Commander.m_View;
			if(lView == null)
			{
				return;
			}

			lView.Controller.Tools.SingleEnableTool(NDWFR.ToolCreateConnector);
		}

		public virtual bool Checked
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

				// Checked follows whether the tool is enabled, whatever its connector type.
				return lView.Controller.Tools.IsToolEnabled(NDWFR.ToolCreateConnector);
			}
		}

		public override bool Enabled
		{
			get
			{
				// Enabled needs only a view and does not check that a connector tool exists.
				if(m_Commander == null || m_Commander.m_View == null)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
	}
}
