// Stand-in for the diagram engine's WinForms view library (Nevron.Diagram.WinForm), not the real one.
// Only the members the diagram components call: the selection of a view (its nodes and anchor,
// kept to nodes that are still in the document) and its batches, each built on the selected
// nodes when asked for; the controller's tools, of which the view acts by the enabled ones.
using System;
using System.Collections;
using Nevron.Diagram.Batches;
using Nevron.Dom;

namespace Nevron.Diagram.WinForm
{
	#region Enums
	public enum DiagramSelectionMode
	{
		/// <summary>
		/// Ctrl+click adds to the selection.
		/// </summary>
		Multiple,
		/// <summary>
		/// One node at a time.
		/// </summary>
		Single
	}
	public enum SelectionAnchorMode
	{
		/// <summary>
		/// The last node selected is the anchor.
		/// </summary>
		LastSelected,
		FirstSelected
	}
	#endregion

	#region NSelection
	/// <summary>
	/// The nodes selected in a view; the anchor is the first or last of them, as AnchorMode says.
	/// </summary>
	public class NSelection
	{
		public NSelection(NView view)
		{
			m_View = view;
		}

		#region Properties
		/// <summary>
		/// The selected nodes that are still children of a layer of the view's document.
		/// </summary>
		public NNodeList Nodes
		{
			get
			{
				NDocument document = m_View.m_Document;
				for (int i = m_Nodes.Count - 1; i >= 0; i--)
				{
					if (document == null || !InDocument(document, m_Nodes[i]))
						m_Nodes.RemoveAt(i);
				}
				return m_Nodes;
			}
		}
		public INNode AnchorNode
		{
			get
			{
				NNodeList nodes = Nodes;
				if (nodes.Count == 0)
					return null;
				return m_AnchorMode == SelectionAnchorMode.FirstSelected ? nodes[0] : nodes[nodes.Count - 1];
			}
		}
		public DiagramSelectionMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}
		public SelectionAnchorMode AnchorMode
		{
			get { return m_AnchorMode; }
			set { m_AnchorMode = value; }
		}
		#endregion

		#region Batches
		public NBatchFormat BatchFormat
		{
			get { return (NBatchFormat)Build(new NBatchFormat(m_View.m_Document)); }
		}
		public NBatchAction BatchAction
		{
			get { return (NBatchAction)Build(new NBatchAction(m_View.m_Document)); }
		}
		public NBatchLayout BatchLayout
		{
			get { return (NBatchLayout)Build(new NBatchLayout(m_View.m_Document)); }
		}
		public NBatchTransform BatchTransform
		{
			get
			{
				NBatchTransform batch = new NBatchTransform(m_View.m_Document);
				NDrawingView view = m_View as NDrawingView;
				batch.m_SnapAngle = view != null && view.SnapManager.SnapRotation ? SnapRotationAngle : 0;
				return (NBatchTransform)Build(batch);
			}
		}
		public NBatchTranslate BatchTranslate
		{
			get { return (NBatchTranslate)Build(new NBatchTranslate(m_View.m_Document)); }
		}
		public NBatchReorder BatchReorder
		{
			get { return (NBatchReorder)Build(new NBatchReorder(m_View.m_Document)); }
		}
		public NBatchGroup BatchGroup
		{
			get { return (NBatchGroup)Build(new NBatchGroup(m_View.m_Document)); }
		}
		public NBatchUngroup BatchUngroup
		{
			get { return (NBatchUngroup)Build(new NBatchUngroup(m_View.m_Document)); }
		}
		public NBatchCompose BatchCompose
		{
			get { return (NBatchCompose)Build(new NBatchCompose(m_View.m_Document)); }
		}
		public NBatchDecompose BatchDecompose
		{
			get { return (NBatchDecompose)Build(new NBatchDecompose(m_View.m_Document)); }
		}
		public NBatchDelete BatchDelete
		{
			get { return (NBatchDelete)Build(new NBatchDelete(m_View.m_Document)); }
		}
		/// <summary>
		/// The batches are built anew on each request, so there is nothing cached to drop.
		/// </summary>
		public void InvalidateBatches()
		{
		}
		private NBatch Build(NBatch batch)
		{
			batch.Build(Nodes);
			return batch;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Makes the nodes the selection.
		/// </summary>
		public void SingleSelect(NNodeList nodes)
		{
			m_Nodes = new NNodeList();
			foreach (INNode node in nodes)
				m_Nodes.Add(node);
			m_View.Invalidate();
		}
		public void SingleSelect(INNode node)
		{
			NNodeList nodes = new NNodeList();
			nodes.Add(node);
			SingleSelect(nodes);
		}
		/// <summary>
		/// Adds a node; in Single mode it replaces the selection.
		/// </summary>
		public void AppendSelect(INNode node)
		{
			if (m_Mode == DiagramSelectionMode.Single)
				m_Nodes.Clear();
			if (!m_Nodes.Contains(node))
				m_Nodes.Add(node);
			m_View.Invalidate();
		}
		public void DeselectAll()
		{
			m_Nodes.Clear();
			m_View.Invalidate();
		}
		private static bool InDocument(NDocument document, INNode node)
		{
			foreach (NLayer layer in document.Layers)
			{
				if (layer.IndexOf(node) >= 0)
					return true;
			}
			return false;
		}
		#endregion

		internal NView m_View;
		internal NNodeList m_Nodes = new NNodeList();
		internal DiagramSelectionMode m_Mode;
		internal SelectionAnchorMode m_AnchorMode;
		/// <summary>
		/// With snap rotation on, rotated shapes end at a multiple of this angle.
		/// </summary>
		internal const float SnapRotationAngle = 15;
	}
	#endregion

	#region NDWFR
	/// <summary>
	/// The names of the view's tools.
	/// </summary>
	public sealed class NDWFR
	{
		public const string ToolPan = "Pan";
		public const string ToolSelector = "Selector";
		public const string ToolCreateGuideline = "Create Guideline";
		public const string ToolHandle = "Handle";
		public const string ToolMove = "Move";
		public const string ToolContextMenu = "Context Menu";
		public const string ToolKeyboard = "Keyboard";
		public const string ToolInplaceEdit = "Inplace Edit";
		public const string ToolMouseEventDelegator = "Mouse Event Delegator";
		public const string ToolCreateRectangle = "Create Rectangle";
		public const string ToolCreateEllipse = "Create Ellipse";
		public const string ToolCreateLine = "Create Line";
		public const string ToolCreateEllipticalArc = "Create Elliptical Arc";
		public const string ToolCreateCircularArc = "Create Circular Arc";
		public const string ToolCreatePolyline = "Create Polyline";
		public const string ToolCreatePolygon = "Create Polygon";
		public const string ToolCreateCurve = "Create Curve";
		public const string ToolCreateClosedCurve = "Create Closed Curve";
		public const string ToolCreateBezierCurve = "Create Bezier Curve";
		public const string ToolCreateText = "Create Text";
		public const string ToolCreateConnector = "Create Connector";
	}
	#endregion

	#region NTool
	/// <summary>
	/// A named tool of the controller that is enabled or not.
	/// </summary>
	public class NTool
	{
		public NTool(string name)
		{
			m_Name = name;
		}
		public string Name
		{
			get { return m_Name; }
		}
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		internal string m_Name;
		internal bool m_Enabled;
	}
	public enum ConnectorType
	{
		Line,
		Bezier,
		SingleArrow,
		DoubleArrow,
		Step2FirstHorizontal,
		Step2FirstVertical,
		Step3FirstHorizontal,
		Step3FirstVertical,
		DynamicHV,
		DynamicPoly,
		DynamicCurve
	}
	/// <summary>
	/// The tool that draws connectors of a type between shapes.
	/// </summary>
	public class NCreateConnectorTool : NTool
	{
		public NCreateConnectorTool() : base(NDWFR.ToolCreateConnector)
		{
		}
		public ConnectorType ConnectorType
		{
			get { return m_ConnectorType; }
			set { m_ConnectorType = value; }
		}

		internal ConnectorType m_ConnectorType;
	}
	#endregion

	#region NToolCollection
	/// <summary>
	/// The tools of a controller; the pointer tools are enabled at first.
	/// </summary>
	public class NToolCollection : CollectionBase
	{
		public NToolCollection()
		{
			foreach (string name in new string[] { NDWFR.ToolSelector, NDWFR.ToolCreateGuideline, NDWFR.ToolHandle, NDWFR.ToolMove, NDWFR.ToolContextMenu, NDWFR.ToolKeyboard, NDWFR.ToolInplaceEdit, NDWFR.ToolMouseEventDelegator })
			{
				NTool tool = new NTool(name);
				tool.Enabled = true;
				List.Add(tool);
			}
			foreach (string name in new string[] { NDWFR.ToolPan, NDWFR.ToolCreateRectangle, NDWFR.ToolCreateEllipse, NDWFR.ToolCreateLine, NDWFR.ToolCreateEllipticalArc, NDWFR.ToolCreateCircularArc, NDWFR.ToolCreatePolyline, NDWFR.ToolCreatePolygon, NDWFR.ToolCreateCurve, NDWFR.ToolCreateClosedCurve, NDWFR.ToolCreateBezierCurve, NDWFR.ToolCreateText })
				List.Add(new NTool(name));
			List.Add(new NCreateConnectorTool());
		}

		public NTool GetToolByName(string name)
		{
			foreach (NTool tool in List)
			{
				if (tool.Name == name)
					return tool;
			}
			return null;
		}
		public bool IsToolEnabled(string name)
		{
			NTool tool = GetToolByName(name);
			return tool != null && tool.Enabled;
		}
		/// <summary>
		/// Enables the tool and disables all others.
		/// </summary>
		public void SingleEnableTool(string name)
		{
			SingleEnableTools(new string[] { name });
		}
		public void SingleEnableTools(string[] names)
		{
			foreach (NTool tool in List)
				tool.Enabled = Array.IndexOf(names, tool.Name) >= 0;
		}
		/// <summary>
		/// The name of the enabled create or pan tool, or null when the pointer tools are on.
		/// </summary>
		internal string ActiveCreateTool()
		{
			foreach (NTool tool in List)
			{
				if (tool.Enabled && (tool.Name == NDWFR.ToolPan || tool.Name.StartsWith("Create ")) && tool.Name != NDWFR.ToolCreateGuideline)
					return tool.Name;
			}
			return null;
		}
	}
	#endregion

	#region NController
	/// <summary>
	/// Holds the tools of a view.
	/// </summary>
	public class NController
	{
		public NToolCollection Tools
		{
			get { return m_Tools; }
		}

		internal NToolCollection m_Tools = new NToolCollection();
	}
	#endregion
}
