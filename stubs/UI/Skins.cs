// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the skin designer (part 006) calls: the skin model (entries keyed by element
// and state, saved to and loaded from XML), the skin manager and its painter, the UI palette,
// a helper that suspends a control's layout, and the task dialog.
// A skin file is an XML document: a Skin root with its name and palette, and one Entry per
// key that carries the state's type and its property values as invariant strings.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Nevron.Editors;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Classes;

namespace Nevron.Editors
{
	/// <summary>
	/// The colours a skin state defines.
	/// </summary>
	public enum SkinColor
	{
		Back,
		Border,
		Text
	}
}

namespace Nevron.UI.WinForm.Controls
{
	#region NSkinKey
	/// <summary>
	/// An element id with one of its states.
	/// </summary>
	public struct NSkinKey
	{
		public NSkinKey(int elementId, int stateId)
		{
			m_ElementId = elementId;
			m_StateId = stateId;
		}

		public static readonly NSkinKey Empty = new NSkinKey(-1, -1);

		public int ElementId
		{
			get
			{
				return m_ElementId;
			}
		}

		public int StateId
		{
			get
			{
				return m_StateId;
			}
		}

		public override bool Equals(object obj)
		{
			return obj is NSkinKey && this == (NSkinKey)obj;
		}

		public override int GetHashCode()
		{
			return m_ElementId * 397 ^ m_StateId;
		}

		public static bool operator ==(NSkinKey a, NSkinKey b)
		{
			return a.m_ElementId == b.m_ElementId && a.m_StateId == b.m_StateId;
		}

		public static bool operator !=(NSkinKey a, NSkinKey b)
		{
			return !(a == b);
		}

		private int m_ElementId;
		private int m_StateId;
	}
	#endregion

	#region Skin States
	/// <summary>
	/// How an element looks in one state: a fill (a gradient when BackColor2 is set), a border
	/// and a text colour. Empty colours are not drawn.
	/// </summary>
	public class NSkinState
	{
		public NSkinState()
		{
			BackColor = Color.Empty;
			BackColor2 = Color.Empty;
			BorderColor = Color.Empty;
			TextColor = Color.Empty;
			GradientMode = LinearGradientMode.Vertical;
		}

		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public Color BorderColor { get; set; }
		public Color TextColor { get; set; }
	}

	/// <summary>
	/// The state of a form frame: adds a caption band and the frame width.
	/// </summary>
	public class NFormSkinState : NSkinState
	{
		public NFormSkinState()
		{
			CaptionColor = Color.Empty;
			CaptionHeight = 22;
			FrameWidth = 4;
		}

		public Color CaptionColor { get; set; }
		public int CaptionHeight { get; set; }
		public int FrameWidth { get; set; }
	}
	#endregion

	#region NSkin
	/// <summary>
	/// A named set of skin states keyed by element and state, with a palette.
	/// </summary>
	public class NSkin
	{
		public NSkin()
		{
			m_Entries = new Hashtable();
			m_Palette = new NPalette();
			Name = "";
		}

		/// <summary>
		/// Returns the state of the key, or null when the skin has no entry for it.
		/// </summary>
		public NSkinState GetEntry(NSkinKey key)
		{
			return (NSkinState)m_Entries[key];
		}

		/// <summary>
		/// Sets the state of the key; a null state removes the entry.
		/// </summary>
		public void SetEntry(NSkinKey key, NSkinState state)
		{
			if(state == null)
				m_Entries.Remove(key);
			else
				m_Entries[key] = state;
		}

		/// <summary>
		/// Writes the skin to an XML file.
		/// </summary>
		public void Save(string path)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Skin");
			root.SetAttribute("Name", Name);
			doc.AppendChild(root);

			XmlElement palette = doc.CreateElement("Palette");
			WriteProperties(palette, m_Palette);
			root.AppendChild(palette);

			foreach(DictionaryEntry entry in m_Entries)
			{
				NSkinKey key = (NSkinKey)entry.Key;
				XmlElement element = doc.CreateElement("Entry");
				element.SetAttribute("Element", key.ElementId.ToString());
				element.SetAttribute("State", key.StateId.ToString());
				element.SetAttribute("Type", entry.Value.GetType().Name);
				WriteProperties(element, entry.Value);
				root.AppendChild(element);
			}
			doc.Save(path);
		}

		/// <summary>
		/// Replaces the name, palette and entries with those of an XML skin file. A file that is
		/// no skin throws a FormatException and leaves the skin as it was.
		/// </summary>
		public void Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement root = doc.DocumentElement;
			if(root.Name != "Skin")
				throw new FormatException("The file " + path + " is not a skin file.");

			Hashtable entries = new Hashtable();
			NPalette palette = new NPalette();
			foreach(XmlElement element in root.SelectNodes("Entry"))
			{
				Type type = typeof(NSkin).Assembly.GetType(typeof(NSkin).Namespace + "." + element.GetAttribute("Type"));
				if(type == null || !typeof(NSkinState).IsAssignableFrom(type))
					throw new FormatException("Unknown skin state type " + element.GetAttribute("Type") + ".");
				object state = Activator.CreateInstance(type);
				ReadProperties(element, state);
				entries[new NSkinKey(int.Parse(element.GetAttribute("Element")), int.Parse(element.GetAttribute("State")))] = state;
			}
			XmlElement paletteElement = root["Palette"];
			if(paletteElement != null)
				ReadProperties(paletteElement, palette);

			Name = root.GetAttribute("Name");
			m_Palette = palette;
			m_Entries = entries;
		}

		private static void WriteProperties(XmlElement element, object obj)
		{
			foreach(PropertyInfo property in obj.GetType().GetProperties())
			{
				TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
				element.SetAttribute(property.Name, converter.ConvertToInvariantString(property.GetValue(obj, null)));
			}
		}

		private static void ReadProperties(XmlElement element, object obj)
		{
			foreach(PropertyInfo property in obj.GetType().GetProperties())
			{
				if(!element.HasAttribute(property.Name))
					continue;
				TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
				property.SetValue(obj, converter.ConvertFromInvariantString(element.GetAttribute(property.Name)), null);
			}
		}

		public string Name { get; set; }

		public NPalette Palette
		{
			get
			{
				return m_Palette;
			}
		}

		private Hashtable m_Entries;
		private NPalette m_Palette;
	}
	#endregion

	#region NSkinManager
	/// <summary>
	/// Holds the skin in use and tells skinned controls and forms when it changes.
	/// </summary>
	public class NSkinManager
	{
		private NSkinManager()
		{
			m_Painter = new NSkinPainter();
		}

		/// <summary>
		/// Repaints the control and every control in it.
		/// </summary>
		public void NotifySkinChange(Control control)
		{
			control.Invalidate();
			foreach(Control child in control.Controls)
				NotifySkinChange(child);
		}

		/// <summary>
		/// Repaints every open form that is skinned, and every control in it.
		/// </summary>
		public void UpdateSkinFrameAppearance()
		{
			foreach(Form form in Application.OpenForms)
			{
				NForm skinned = form as NForm;
				if(skinned != null && skinned.EnableSkinning)
					NotifySkinChange(skinned);
			}
		}

		public static NSkinManager Instance
		{
			get
			{
				return s_Instance;
			}
		}

		/// <summary>
		/// The skin in use; setting it repaints every open form and every control in it.
		/// </summary>
		public NSkin Skin
		{
			get
			{
				return m_Skin;
			}
			set
			{
				m_Skin = value;
				foreach(Form form in Application.OpenForms)
					NotifySkinChange(form);
			}
		}

		public NSkinPainter Painter
		{
			get
			{
				return m_Painter;
			}
		}

		private static NSkinManager s_Instance = new NSkinManager();
		private NSkinPainter m_Painter;
		private NSkin m_Skin;
	}
	#endregion

	#region NSkinPainter
	/// <summary>
	/// Draws skin states.
	/// </summary>
	public class NSkinPainter
	{
		/// <summary>
		/// Fills the bounds with the state's fill, draws a form state's caption band, then the
		/// border; only inside the clip.
		/// </summary>
		public void PaintBackground(Graphics g, NSkinState state, NRectangle bounds, NRectangle clip)
		{
			Rectangle rect = bounds.ToRectangle();
			if(rect.Width <= 0 || rect.Height <= 0)
				return;

			Region oldClip = g.Clip;
			g.SetClip(clip.ToRectangle());
			if(state.BackColor != Color.Empty)
			{
				if(state.BackColor2 == Color.Empty)
				{
					using(Brush brush = new SolidBrush(state.BackColor))
						g.FillRectangle(brush, rect);
				}
				else
				{
					using(Brush brush = new LinearGradientBrush(rect, state.BackColor, state.BackColor2, state.GradientMode))
						g.FillRectangle(brush, rect);
				}
			}

			NFormSkinState formState = state as NFormSkinState;
			if(formState != null && formState.CaptionColor != Color.Empty)
			{
				using(Brush brush = new SolidBrush(formState.CaptionColor))
					g.FillRectangle(brush, rect.X, rect.Y, rect.Width, formState.CaptionHeight);
			}

			if(state.BorderColor != Color.Empty)
			{
				int width = formState != null ? formState.FrameWidth : 1;
				using(Pen pen = new Pen(state.BorderColor, width))
				{
					pen.Alignment = PenAlignment.Inset;
					g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
				}
			}
			g.Clip = oldClip;
		}

		/// <summary>
		/// Draws text in a state's rectangle.
		/// </summary>
		public void l1l1I11II1l(Graphics g, NSkinState state, Rectangle bounds, string text, Font font, Color color, int formatMask)
		{
			TextRenderer.DrawText(g, text, font, bounds, color, (TextFormatFlags)formatMask);
		}

		/// <summary>
		/// Returns a colour of the state; an empty one gives the default colour when
		/// useDefault is set.
		/// </summary>
		public static Color GetColor(NSkinState state, SkinColor color, Color defaultColor, bool useDefault)
		{
			Color value;
			switch(color)
			{
				case SkinColor.Back:
					value = state.BackColor;
					break;
				case SkinColor.Border:
					value = state.BorderColor;
					break;
				default:
					value = state.TextColor;
					break;
			}
			return value == Color.Empty && useDefault ? defaultColor : value;
		}
	}
	#endregion

	#region NUIManager
	/// <summary>
	/// The palette the UI draws with.
	/// </summary>
	public partial class NUIManager
	{
		public static NPalette Palette
		{
			get
			{
				return s_Palette;
			}
		}

		private static NPalette s_Palette = new NPalette();
	}
	#endregion

	#region NControlHelper
	/// <summary>
	/// Helpers for controls.
	/// </summary>
	public class NControlHelper
	{
		/// <summary>
		/// Suspends the layout of the control until EndUpdate.
		/// </summary>
		public static void BeginUpdate(Control control)
		{
			control.SuspendLayout();
		}

		/// <summary>
		/// Resumes the layout of the control and, if asked, repaints it with its children.
		/// </summary>
		public static void EndUpdate(Control control, bool invalidate)
		{
			control.ResumeLayout(true);
			if(invalidate)
				control.Invalidate(true);
		}
	}
	#endregion

	#region NTaskDialog
	/// <summary>
	/// Ids of the buttons a task dialog returns.
	/// </summary>
	public class Win32
	{
		public const int IDCANCEL = 2;
		public const int IDYES = 6;
		public const int IDNO = 7;
	}

	[Flags]
	public enum TaskDialogButtons
	{
		None = 0,
		Yes = 2,
		No = 4,
		Cancel = 8
	}

	/// <summary>
	/// A modal dialog with a text and predefined buttons.
	/// </summary>
	public class NTaskDialog
	{
		public NTaskDialog()
		{
			m_Content = new NRichTextItem();
			Title = "";
		}

		/// <summary>
		/// Shows the dialog and returns the id of the button pressed (IDCANCEL when closed).
		/// </summary>
		public int Show()
		{
			using(Nevron.UI.WinForm.Forms.NTaskDialogForm form = new Nevron.UI.WinForm.Forms.NTaskDialogForm(Title, m_Content.Text))
			{
				if((PredefinedButtons & TaskDialogButtons.Yes) != 0)
					form.AddButton("Yes", Win32.IDYES);
				if((PredefinedButtons & TaskDialogButtons.No) != 0)
					form.AddButton("No", Win32.IDNO);
				if((PredefinedButtons & TaskDialogButtons.Cancel) != 0)
					form.AddButton("Cancel", Win32.IDCANCEL);
				form.ShowDialog();
				return form.m_Result;
			}
		}

		public string Title { get; set; }

		public TaskDialogButtons PredefinedButtons { get; set; }

		public NRichTextItem Content
		{
			get
			{
				return m_Content;
			}
		}

		private NRichTextItem m_Content;
	}
	#endregion
}

namespace Nevron.UI.WinForm.Forms
{
	/// <summary>
	/// The window of a task dialog: the text above a row of buttons.
	/// </summary>
	internal class NTaskDialogForm : Form
	{
		internal NTaskDialogForm(string title, string text)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 110);
			m_Result = Nevron.UI.WinForm.Controls.Win32.IDCANCEL;

			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, 12, 296, 50);
			Controls.Add(label);
		}

		/// <summary>
		/// Adds a button, right of those before it, that closes the dialog with its id.
		/// </summary>
		internal void AddButton(string text, int id)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(12 + 84 * m_Buttons++, 72, 75, 26);
			button.Click += delegate
			{
				m_Result = id;
				Close();
			};
			Controls.Add(button);
		}

		private int m_Buttons;
		internal int m_Result;
	}
}
