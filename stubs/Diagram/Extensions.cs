// Stand-in for the diagram engine's extensions (Nevron.Diagram.Extensions), not the real one.
// Only the members the diagram components call: the persistency manager writes a drawing or a
// library to an XML file and reads it back (shapes with their names, texts, bounds, angles,
// protections, groups and connectors); the image exporter saves a PNG of the page or of bounds
// it is given; the print manager prints and previews the page; NFunctions gives nodes' bounds.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Extensions
{
	#region NPersistencyManager
	public class NPersistencyManager
	{
		#region Drawings
		/// <summary>
		/// Asks for a file and reads the drawing in it; null when cancelled or unreadable.
		/// </summary>
		public NDrawingDocument LoadDrawingFromFile()
		{
			string fileName = AskFileName(new OpenFileDialog(), DrawingFilter);
			return fileName == null ? null : LoadDrawingFromFile(fileName);
		}
		public NDrawingDocument LoadDrawingFromFile(string fileName)
		{
			return Load(fileName, new NDrawingDocument()) as NDrawingDocument;
		}
		/// <summary>
		/// Asks for a file and writes the drawing to it; false when cancelled or failed.
		/// </summary>
		public bool SaveDrawingToFile(NDrawingDocument document)
		{
			string fileName = AskFileName(new SaveFileDialog(), DrawingFilter);
			return fileName != null && SaveDrawingToFile(document, fileName);
		}
		public bool SaveDrawingToFile(NDrawingDocument document, string fileName)
		{
			return Save(document, fileName);
		}
		#endregion

		#region Libraries
		public NLibraryDocument LoadLibraryFromFile()
		{
			string fileName = AskFileName(new OpenFileDialog(), LibraryFilter);
			return fileName == null ? null : LoadLibraryFromFile(fileName);
		}
		public NLibraryDocument LoadLibraryFromFile(string fileName)
		{
			return Load(fileName, new NLibraryDocument()) as NLibraryDocument;
		}
		public bool SaveLibraryToFile(NLibraryDocument document)
		{
			string fileName = AskFileName(new SaveFileDialog(), LibraryFilter);
			return fileName != null && SaveLibraryToFile(document, fileName);
		}
		public bool SaveLibraryToFile(NLibraryDocument document, string fileName)
		{
			return Save(document, fileName);
		}
		#endregion

		#region Implementation
		private static string AskFileName(FileDialog dialog, string filter)
		{
			using (dialog)
			{
				dialog.Filter = filter;
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			}
		}
		/// <summary>
		/// Writes the document's title and each layer's nodes; the document is then not modified.
		/// </summary>
		private static bool Save(NDocument document, string fileName)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				XmlElement root = xml.CreateElement(document is NLibraryDocument ? "Library" : "Drawing");
				root.SetAttribute("Title", document.Info.Title);
				xml.AppendChild(root);
				ArrayList ids = new ArrayList();
				foreach (NLayer layer in document.Layers)
				{
					XmlElement element = xml.CreateElement("Layer");
					element.SetAttribute("Name", layer.Name);
					root.AppendChild(element);
					WriteNodes(element, layer.Children(null), ids);
				}
				xml.Save(fileName);
				document.IsModified = false;
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Failed to save " + fileName + ": " + ex.Message);
				return false;
			}
		}
		private static void WriteNodes(XmlElement parent, NNodeList nodes, ArrayList ids)
		{
			foreach (INNode node in nodes)
			{
				NMaster master = node as NMaster;
				XmlElement element = parent.OwnerDocument.CreateElement(master != null ? "Master" : node.GetType().Name);
				parent.AppendChild(element);
				if (master != null)
				{
					element.SetAttribute("Name", master.Name);
					WriteNodes(element, master.Shapes, ids);
					continue;
				}
				NShape shape = (NShape)node;
				ids.Add(shape);
				element.SetAttribute("Id", ids.Count.ToString());
				element.SetAttribute("Name", shape.Name);
				element.SetAttribute("Text", shape.Text);
				element.SetAttribute("Angle", Format(shape.Angle));
				element.SetAttribute("Protection", shape.Protection.ToString());
				NConnector connector = shape as NConnector;
				NGroup group = shape as NGroup;
				if (connector != null)
				{
					element.SetAttribute("From", Format(connector.StartPoint.X, connector.StartPoint.Y));
					element.SetAttribute("To", Format(connector.EndPoint.X, connector.EndPoint.Y));
					element.SetAttribute("FromShape", (ids.IndexOf(connector.FromShape) + 1).ToString());
					element.SetAttribute("ToShape", (ids.IndexOf(connector.ToShape) + 1).ToString());
				}
				else if (group != null)
					WriteNodes(element, group.Shapes, ids);
				else
					element.SetAttribute("Bounds", Format(shape.Bounds.X, shape.Bounds.Y, shape.Bounds.Width, shape.Bounds.Height));
			}
		}
		/// <summary>
		/// Reads the file into the new document; null when it can't be read.
		/// </summary>
		private static NDocument Load(string fileName, NDocument document)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.Load(fileName);
				XmlElement root = xml.DocumentElement;
				if (root.Name != (document is NLibraryDocument ? "Library" : "Drawing"))
					throw new FormatException("The file holds no " + (document is NLibraryDocument ? "library" : "drawing"));
				document.Info.m_Title = root.GetAttribute("Title");
				document.Layers.Clear();
				ArrayList ids = new ArrayList();
				foreach (XmlElement element in root.ChildNodes)
				{
					NLayer layer = new NLayer(document);
					layer.Name = element.GetAttribute("Name");
					document.Layers.Add(layer);
					foreach (INNode node in ReadNodes(element, ids))
						layer.AddChild(node);
				}
				document.m_ActiveLayer = document.Layers[0];
				return document;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Failed to open " + fileName + ": " + ex.Message);
				return null;
			}
		}
		private static ArrayList ReadNodes(XmlElement parent, ArrayList ids)
		{
			ArrayList nodes = new ArrayList();
			foreach (XmlElement element in parent.ChildNodes)
			{
				if (element.Name == "Master")
				{
					NMaster master = new NMaster();
					master.Name = element.GetAttribute("Name");
					foreach (INNode node in ReadNodes(element, ids))
						master.Shapes.Add(node);
					nodes.Add(master);
					continue;
				}
				NShape shape;
				if (element.Name == "NConnector")
				{
					float[] a = Parse(element.GetAttribute("From"));
					float[] b = Parse(element.GetAttribute("To"));
					NConnector connector = new NConnector(new NPointF(a[0], a[1]), new NPointF(b[0], b[1]));
					Attach(connector, ids, element.GetAttribute("FromShape"), element.GetAttribute("ToShape"));
					shape = connector;
				}
				else if (element.Name == "NGroup" || element.Name == "NCompositeShape")
				{
					NGroup group = element.Name == "NGroup" ? new NGroup() : new NCompositeShape();
					ids.Add(group);
					foreach (NShape child in ReadNodes(element, ids))
						group.AddShape(child);
					shape = group;
				}
				else
				{
					float[] r = Parse(element.GetAttribute("Bounds"));
					shape = new NShape(r[0], r[1], r[2], r[3]);
				}
				if (!(shape is NGroup))
					ids.Add(shape);
				shape.Name = element.GetAttribute("Name");
				shape.Text = element.GetAttribute("Text");
				shape.Angle = Parse(element.GetAttribute("Angle"))[0];
				shape.Protection = (NAbilities)Enum.Parse(typeof(NAbilities), element.GetAttribute("Protection"));
				nodes.Add(shape);
			}
			return nodes;
		}
		/// <summary>
		/// Links a connector read back to the shapes it was glued to (ids of shapes read before it).
		/// </summary>
		private static void Attach(NConnector connector, ArrayList ids, string fromId, string toId)
		{
			int from = int.Parse(fromId) - 1;
			int to = int.Parse(toId) - 1;
			if (from >= 0 && from < ids.Count)
				connector.m_FromShape = (NShape)ids[from];
			if (to >= 0 && to < ids.Count)
				connector.m_ToShape = (NShape)ids[to];
		}
		private static string Format(params float[] values)
		{
			string[] texts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				texts[i] = values[i].ToString(CultureInfo.InvariantCulture);
			return string.Join(" ", texts);
		}
		private static float[] Parse(string text)
		{
			string[] parts = text.Split(' ');
			float[] values = new float[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				values[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
			return values;
		}

		private const string DrawingFilter = "Drawings (*.drawing.xml)|*.drawing.xml|All files (*.*)|*.*";
		private const string LibraryFilter = "Libraries (*.library.xml)|*.library.xml|All files (*.*)|*.*";
		#endregion
	}
	#endregion

	#region NImageExporter
	/// <summary>
	/// Exports the page, or bounds picked from the known bounds, as a PNG image.
	/// </summary>
	public class NImageExporter
	{
		public NImageExporter(NDrawingDocument document)
		{
			m_Document = document;
		}

		/// <summary>
		/// Bounds by name that the dialog offers besides the whole page.
		/// </summary>
		public Hashtable KnownBoundsTable
		{
			get { return m_KnownBoundsTable; }
		}

		/// <summary>
		/// Asks for the bounds and a file, then exports.
		/// </summary>
		public DialogResult ShowDialog()
		{
			using (Form form = new Form())
			using (SaveFileDialog fileDialog = new SaveFileDialog())
			{
				ComboBox bounds = new ComboBox();
				bounds.DropDownStyle = ComboBoxStyle.DropDownList;
				bounds.Items.Add("Document");
				foreach (string name in m_KnownBoundsTable.Keys)
					bounds.Items.Add(name);
				bounds.SelectedIndex = bounds.Items.Count - 1;
				bounds.Dock = DockStyle.Top;
				Button ok = new Button();
				ok.Text = "Export...";
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				form.Controls.Add(bounds);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				form.Text = "Image Export";
				form.ClientSize = new Size(260, 60);
				form.StartPosition = FormStartPosition.CenterParent;
				if (form.ShowDialog() != DialogResult.OK)
					return DialogResult.Cancel;
				fileDialog.Filter = "PNG images (*.png)|*.png";
				if (fileDialog.ShowDialog() != DialogResult.OK)
					return DialogResult.Cancel;
				object known = m_KnownBoundsTable[bounds.SelectedItem];
				Export(fileDialog.FileName, known == null ? m_Document.Bounds : (NRectangleF)known);
				return DialogResult.OK;
			}
		}
		/// <summary>
		/// Paints the part of the page within the bounds into a PNG file.
		/// </summary>
		public void Export(string fileName, NRectangleF bounds)
		{
			using (Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width)), Math.Max(1, (int)Math.Ceiling(bounds.Height))))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
				{
					g.TranslateTransform(-bounds.X, -bounds.Y);
					new NDocumentPainter().Paint(g, m_Document);
				}
				bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		internal NDrawingDocument m_Document;
		internal Hashtable m_KnownBoundsTable = new Hashtable();
	}
	#endregion

	#region NPrintManager
	/// <summary>
	/// Prints the page of a drawing with its page settings.
	/// </summary>
	public class NPrintManager
	{
		public NPrintManager(NDrawingDocument document)
		{
			m_Document = document;
		}

		/// <summary>
		/// Asks for the printer and prints; fails when there is none.
		/// </summary>
		public void Print()
		{
			using (PrintDocument printDocument = CreatePrintDocument())
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = printDocument;
				if (dialog.ShowDialog() == DialogResult.OK)
					printDocument.Print();
			}
		}
		public void ShowPrintPreview()
		{
			using (PrintDocument printDocument = CreatePrintDocument())
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				// wide enough for its toolbar's Close button
				dialog.ClientSize = new Size(640, 480);
				dialog.Document = printDocument;
				dialog.ShowDialog();
			}
		}
		private PrintDocument CreatePrintDocument()
		{
			PrintDocument printDocument = new PrintDocument();
			m_Document.Settings.PageSettings.Apply(printDocument.DefaultPageSettings);
			printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y);
				new NDocumentPainter().Paint(e.Graphics, m_Document);
			};
			return printDocument;
		}

		internal NDrawingDocument m_Document;
	}
	#endregion
}

namespace Nevron.Diagram
{
	#region NFunctions
	public sealed class NFunctions
	{
		/// <summary>
		/// The union of the bounds of the nodes that have bounds (and pass the filter, if any).
		/// </summary>
		public static NRectangleF ComputeNodesBounds(NNodeList nodes, Nevron.Filters.NFilter filter)
		{
			NRectangleF bounds = NRectangleF.Empty;
			bool first = true;
			foreach (INNode node in nodes)
			{
				INBoundable boundable = node as INBoundable;
				if (boundable == null || (filter != null && !filter.Filter(node)))
					continue;
				bounds = first ? boundable.Bounds : NRectangleF.Union(bounds, boundable.Bounds);
				first = false;
			}
			return bounds;
		}
	}
	#endregion
}
