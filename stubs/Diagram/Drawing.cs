// Stand-in for the diagram engine's drawing and library documents (Nevron.Diagram), not the real one.
// Only the members the diagram components call: a drawing document has a page size, settings
// (nudge, rotation and spacing steps, page settings), a background, an empty list of style sheets,
// guidelines and its own styles;
// a library document holds masters as the children of its layer.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region NDrawingDocument
	/// <summary>
	/// A drawing: a page of shapes.
	/// </summary>
	public class NDrawingDocument : NDocument, INStyleable
	{
		public NDrawingDocument()
		{
			m_Info.m_Title = "Drawing";
		}

		#region Properties
		/// <summary>
		/// The page in page coordinates, at the origin.
		/// </summary>
		[Browsable(false)]
		public NRectangleF Bounds
		{
			get { return new NRectangleF(0, 0, Width, Height); }
		}
		public float Width { get; set; } = 800;
		public float Height { get; set; } = 600;
		public float Resolution { get; set; } = 96;
		[Browsable(false)]
		public NMeasurementUnit MeasurementUnit { get; set; } = NGraphicsUnit.Pixel;
		public NDrawingDocumentSettings Settings
		{
			get { return m_Settings; }
		}
		public NBackgroundStyle BackgroundStyle
		{
			get { return m_BackgroundStyle; }
			set { m_BackgroundStyle = value; }
		}
		[Browsable(false)]
		public NStyleSheetCollection StyleSheets
		{
			get { return m_StyleSheets; }
		}
		#endregion

		#region INStyleable
		public NStyle Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}
		[Browsable(false)]
		public INStyleable ParentStyleable
		{
			get { return null; }
		}
		#endregion

		/// <summary>
		/// The guidelines of the page, which views draw and snap shapes to.
		/// </summary>
		internal ArrayList m_Guidelines = new ArrayList();
		internal NDrawingDocumentSettings m_Settings = new NDrawingDocumentSettings();
		internal NBackgroundStyle m_BackgroundStyle = new NBackgroundStyle();
		internal NStyleSheetCollection m_StyleSheets = new NStyleSheetCollection();
		internal NStyle m_Style;
	}
	#endregion

	#region NGuideline
	/// <summary>
	/// A line across the page: horizontal at a y, or vertical at an x.
	/// </summary>
	internal class NGuideline
	{
		public NGuideline(bool horizontal, float offset)
		{
			m_Horizontal = horizontal;
			m_Offset = offset;
		}

		internal bool m_Horizontal;
		internal float m_Offset;
	}
	#endregion

	#region NDrawingDocumentSettings
	/// <summary>
	/// The steps of the nudge, rotate and spacing commands and the page settings.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NDrawingDocumentSettings
	{
		public float NudgeLeft { get; set; } = 1;
		public float NudgeRight { get; set; } = 1;
		public float NudgeTop { get; set; } = 1;
		public float NudgeBottom { get; set; } = 1;
		public float RotationStep { get; set; } = 90;
		public float HorizontalSpacingStep { get; set; } = 10;
		public float VerticalSpacingStep { get; set; } = 10;
		public NPageSettings PageSettings { get; set; } = new NPageSettings();
	}
	#endregion

	#region NPageSettings
	/// <summary>
	/// The orientation and margins a drawing is printed with.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NPageSettings
	{
		public NPageSettings()
		{
		}
		public NPageSettings(PageSettings settings)
		{
			Landscape = settings.Landscape;
			Margins = (Margins)settings.Margins.Clone();
		}

		public bool Landscape { get; set; }
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

		/// <summary>
		/// Writes these settings into WinForms page settings.
		/// </summary>
		public void Apply(PageSettings settings)
		{
			settings.Landscape = Landscape;
			settings.Margins = (Margins)Margins.Clone();
		}
		public void InitFromPageSettings(NPageSettings settings)
		{
			Landscape = settings.Landscape;
			Margins = (Margins)settings.Margins.Clone();
		}
	}
	#endregion

	#region NStyleSheetCollection
	/// <summary>
	/// The style sheets of a drawing; nothing in this project adds one.
	/// </summary>
	public class NStyleSheetCollection : CollectionBase
	{
	}
	#endregion

	#region NLibraryDocument
	/// <summary>
	/// A library: masters, the children of its layer.
	/// </summary>
	public class NLibraryDocument : NDocument
	{
		public NLibraryDocument()
		{
			m_Info.m_Title = "Library";
		}

		/// <summary>
		/// Adds a master holding a free connector of each kind the connector tool draws.
		/// </summary>
		public void InitWithConnectors(NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			string[] names = new string[] { "Line", "Bezier", "Single Arrow", "Double Arrow", "Step", "Dynamic" };
			foreach (string name in names)
			{
				NConnector connector = new NConnector(new NPointF(0, 0), new NPointF(itemSize.Width, itemSize.Height));
				connector.Name = name;
				ActiveLayer.AddChild(new NMaster(name, connector));
			}
			m_Info.m_Title = "Connectors";
		}
	}
	#endregion
}
