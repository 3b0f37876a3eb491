// Stand-in for the diagram engine's shape factories (Nevron.Diagram.Shapes) and template wizard
// (Nevron.Diagram.Templates), not the real ones.
// Only the members the diagram components call: a factory creates a library with one master per
// shape it knows, each a box of the default size named and labelled after the shape; the wizard
// asks for rows and columns and adds a grid of connected boxes to a drawing as one undoable step.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.Editors;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Shapes
{
	#region NShapesFactory
	/// <summary>
	/// Creates a library of the factory's shapes.
	/// </summary>
	public abstract class NShapesFactory
	{
		protected NShapesFactory(string title, params string[] names)
		{
			m_Title = title;
			m_Names = names;
		}

		public NMeasurementUnit MeasurementUnit { get; set; } = NGraphicsUnit.Pixel;
		public NSizeF DefaultSize { get; set; } = new NSizeF(60, 40);

		public NLibraryDocument CreateLibrary()
		{
			NLibraryDocument library = new NLibraryDocument();
			library.Info.m_Title = m_Title;
			foreach (string name in m_Names)
			{
				NShape shape = new NShape(0, 0, DefaultSize.Width, DefaultSize.Height);
				shape.Name = name;
				shape.Text = name;
				library.ActiveLayer.AddChild(new NMaster(name, shape));
			}
			return library;
		}

		internal string m_Title;
		internal string[] m_Names;
	}
	#endregion

	#region Factories
	public class NBasicShapesFactory : NShapesFactory
	{
		public NBasicShapesFactory() : base("Basic Shapes", "Rectangle", "Square", "Ellipse", "Circle", "Triangle", "Diamond", "Pentagon", "Hexagon")
		{
		}
	}
	public class NFlowChartingShapesFactory : NShapesFactory
	{
		public NFlowChartingShapesFactory() : base("Flowcharting Shapes", "Process", "Decision", "Data", "Terminator", "Document", "Predefined Process")
		{
		}
	}
	public class NSymbolShapesFactory : NShapesFactory
	{
		public NSymbolShapesFactory() : base("Symbol Shapes", "Check", "Cross", "Star", "Heart")
		{
		}
	}
	public class NNetworkShapesFactory : NShapesFactory
	{
		public NNetworkShapesFactory() : base("Network Shapes", "Server", "Workstation", "Router", "Switch", "Firewall")
		{
		}
	}
	public class NTrafficSignsShapesFactory : NShapesFactory
	{
		public NTrafficSignsShapesFactory() : base("Traffic Signs", "Stop", "Yield", "No Entry", "Speed Limit")
		{
		}
	}
	public class NBrainstormingShapesFactory : NShapesFactory
	{
		public NBrainstormingShapesFactory() : base("Brainstorming Shapes", "Main Topic", "Topic", "Subtopic", "Note")
		{
		}
	}
	public class NElectricalSymbolsShapesFactory : NShapesFactory
	{
		public NElectricalSymbolsShapesFactory() : base("Electrical Symbols", "Resistor", "Capacitor", "Diode", "Battery", "Ground")
		{
		}
	}
	public class NSimpleNetworkShapesFactory : NShapesFactory
	{
		public NSimpleNetworkShapesFactory() : base("Simple Network Shapes", "Computer", "Laptop", "Printer", "Cloud")
		{
		}
	}
	public class NFloorPlanShapesFactory : NShapesFactory
	{
		public NFloorPlanShapesFactory() : base("Floor Plan Shapes", "Room", "Door", "Window", "Table", "Chair")
		{
		}
	}
	public class NFlagsShapesFactory : NShapesFactory
	{
		public NFlagsShapesFactory() : base("Flags", "Flag 1", "Flag 2", "Flag 3")
		{
		}
	}
	public class NTravelShapesFactory : NShapesFactory
	{
		public NTravelShapesFactory() : base("Travel Shapes", "Airplane", "Train", "Car", "Ship")
		{
		}
	}
	public class NWeatherShapesFactory : NShapesFactory
	{
		public NWeatherShapesFactory() : base("Weather Shapes", "Sun", "Cloud", "Rain", "Snow")
		{
		}
	}
	public class NFoodShapesFactory : NShapesFactory
	{
		public NFoodShapesFactory() : base("Food Shapes", "Apple", "Bread", "Cheese", "Cup")
		{
		}
	}
	#endregion
}

namespace Nevron.Diagram.Templates
{
	#region NWizard
	/// <summary>
	/// Adds a grid of boxes to a drawing, each connected to the next in its row.
	/// </summary>
	public class NWizard
	{
		public NWizard(NDrawingDocument document)
		{
			m_Document = document;
		}

		[Description("The number of rows of boxes")]
		public int Rows { get; set; } = 2;
		[Description("The number of boxes in a row")]
		public int Columns { get; set; } = 3;

		/// <summary>
		/// Asks for the rows and columns; OK adds the boxes.
		/// </summary>
		public DialogResult ShowDialog()
		{
			using (lI1l1I1l1 editor = new lI1l1I1l1(false))
			{
				editor.m_ObjectIn = this;
				editor.Text = "Template Wizard";
				DialogResult result = editor.ShowDialog();
				if (result == DialogResult.OK)
					Apply();
				return result;
			}
		}
		/// <summary>
		/// Adds the boxes and connectors below the document's shapes, as one undoable step.
		/// </summary>
		public void Apply()
		{
			float top = 20;
			foreach (Dom.INNode node in m_Document.ActiveLayer.Children(null))
				top = Math.Max(top, ((NShape)node).Bounds.Bottom + 20);
			m_Document.StartTransaction("Template");
			for (int row = 0; row < Rows; row++)
			{
				NShape previous = null;
				for (int column = 0; column < Columns; column++)
				{
					NShape shape = new NShape(20 + column * 100, top + row * 80, 60, 40);
					shape.Text = (row * Columns + column + 1).ToString();
					m_Document.ActiveLayer.AddChild(shape);
					if (previous != null)
						m_Document.ActiveLayer.AddChild(new NConnector(previous, shape));
					previous = shape;
				}
			}
			m_Document.Commit();
		}

		internal NDrawingDocument m_Document;
	}
	#endregion
}
