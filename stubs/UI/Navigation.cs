// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the diagram components (part 004) call: the navigation pane shows its active
// band and, along its bottom, a button per band that activates it (a right click asks for the
// band's context menu, after activating it); the helpers that read images from resources (blank when missing), find a
// parent of a type, tell which window holds the mouse, and the licence provider base, which gives
// no licence.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
	#region NNavigationPane
	/// <summary>
	/// Shows one band at a time; its own child is the strip of band buttons.
	/// </summary>
	public class NNavigationPane : Panel
	{
		public NNavigationPane()
		{
			m_Buttons = new Panel();
			m_Buttons.Dock = DockStyle.Bottom;
			Controls.Add(m_Buttons);
		}

		/// <summary>
		/// The most the button strip grows to.
		/// </summary>
		public int ButtonsPrefferedHeight { get; set; } = 150;
		public NNavigationPaneBand ActiveBand
		{
			get { return m_ActiveBand; }
			set
			{
				m_ActiveBand = value;
				foreach (Control control in Controls)
				{
					if (control is NNavigationPaneBand)
						control.Visible = control == value;
				}
				UpdateButtons();
			}
		}

		/// <summary>
		/// Called on a right click on a band's button; shows nothing here.
		/// </summary>
		protected virtual void OnContextMenuRequested(NNavigationPaneBand band, Point screen)
		{
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			NNavigationPaneBand band = e.Control as NNavigationPaneBand;
			if (band == null)
				return;
			band.Dock = DockStyle.Fill;
			band.BringToFront();
			band.TextChanged += delegate { UpdateButtons(); };
			ActiveBand = m_ActiveBand == null ? band : m_ActiveBand;
		}
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			if (e.Control == m_ActiveBand)
			{
				NNavigationPaneBand first = null;
				foreach (Control control in Controls)
				{
					if (first == null)
						first = control as NNavigationPaneBand;
				}
				ActiveBand = first;
			}
			else
				UpdateButtons();
		}
		/// <summary>
		/// Makes a button per band, the active one in bold.
		/// </summary>
		private void UpdateButtons()
		{
			m_Buttons.Controls.Clear();
			foreach (Control control in Controls)
			{
				NNavigationPaneBand band = control as NNavigationPaneBand;
				if (band == null)
					continue;
				Button button = new Button();
				button.Text = band.Text;
				button.Dock = DockStyle.Top;
				button.Height = 24;
				button.FlatStyle = FlatStyle.Flat;
				if (band == m_ActiveBand)
					button.Font = new Font(button.Font, FontStyle.Bold);
				button.Click += delegate { band.Active = true; };
				button.MouseUp += delegate(object sender, MouseEventArgs e)
				{
					if (e.Button != MouseButtons.Right)
						return;
					// taken before the activation, which makes the buttons anew
					Point screen = button.PointToScreen(e.Location);
					ActiveBand = band;
					OnContextMenuRequested(band, screen);
				};
				m_Buttons.Controls.Add(button);
			}
			m_Buttons.Height = Math.Min(ButtonsPrefferedHeight, 24 * m_Buttons.Controls.Count);
		}

		private Panel m_Buttons;
		private NNavigationPaneBand m_ActiveBand;
	}
	#endregion

	#region NNavigationPaneBand
	/// <summary>
	/// A band of a navigation pane; its Text is its button's.
	/// </summary>
	[ToolboxItem(false)]
	public class NNavigationPaneBand : Panel
	{
		public bool Active
		{
			get
			{
				NNavigationPane pane = Parent as NNavigationPane;
				return pane != null && pane.ActiveBand == this;
			}
			set
			{
				NNavigationPane pane = Parent as NNavigationPane;
				if (value && pane != null)
					pane.ActiveBand = this;
			}
		}
	}
	#endregion

	#region NScrollBar
	[ToolboxItem(false)]
	public class NScrollBar : VScrollBar
	{
	}
	#endregion

	#region NUIManager (themes)
	public partial class NUIManager
	{
		/// <summary>
		/// Gives the control and its children the palette's colours.
		/// </summary>
		public static void ApplyPalette(Control control)
		{
			control.BackColor = s_Palette.Control;
			control.ForeColor = s_Palette.ControlText;
		}
		/// <summary>
		/// Controls of the type use the default theme, the palette, the only one here: nothing to do.
		/// </summary>
		public static void InitializeDefaultTheme(Type type)
		{
		}
	}
	#endregion

	#region NDockingToolbar (customizing)
	public partial class NDockingToolbar
	{
		/// <summary>
		/// Whether the customize dialog may hide the bar.
		/// </summary>
		public bool AllowHide { get; set; } = true;
		/// <summary>
		/// Whether the user may delete the bar; this stand-in deletes none.
		/// </summary>
		public bool AllowDelete { get; set; } = true;
	}
	#endregion

	#region NStatusBar (panels), NForm (caption)
	public partial class NStatusBar
	{
		public NStatusBar()
		{
			ShowPanels = true;
		}
	}
	public partial class NForm
	{
		public bool ShowCaptionImage
		{
			get { return ShowIcon; }
			set { ShowIcon = value; }
		}
		public bool Sizable
		{
			get { return FormBorderStyle == FormBorderStyle.Sizable; }
			set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog; }
		}
	}
	#endregion
}

namespace Nevron.UI.WinForm
{
	#region NControlHelper
	/// <summary>
	/// Finds the parent of a control (the skin designer's helper of the same name, in the Controls
	/// namespace, suspends and resumes layouts).
	/// </summary>
	public sealed class NControlHelper
	{
		/// <summary>
		/// The nearest parent of the control of the type, or null.
		/// </summary>
		public static Control GetParentOfType(Control control, Type type)
		{
			for (Control parent = control.Parent; parent != null; parent = parent.Parent)
			{
				if (type.IsInstanceOfType(parent))
					return parent;
			}
			return null;
		}
	}
	#endregion
}

namespace Nevron.UI.WinForm.Docking
{
	#region DockState
	public enum DockState
	{
		Docked,
		Hidden
	}
	public partial class NDockingPanel
	{
		/// <summary>
		/// Hidden once closed, Docked when shown.
		/// </summary>
		public DockState DockState
		{
			get { return Visible ? DockState.Docked : DockState.Hidden; }
		}
		public void Close()
		{
			Visible = false;
		}
		public void Display()
		{
			Visible = true;
		}
	}
	#endregion
}

namespace Nevron.UI
{
	#region NResourceHelper
	/// <summary>
	/// Reads images embedded in an assembly as "prefix.file".
	/// </summary>
	public sealed class NResourceHelper
	{
		/// <summary>
		/// Cuts the bitmap into images of the size; an empty list when the bitmap is missing.
		/// </summary>
		public static ImageList ImageListFromBitmap(Type type, Size imageSize, Color transparentColor, string file, string nsPrefix)
		{
			ImageList list = new ImageList();
			list.ImageSize = imageSize;
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.TransparentColor = transparentColor;
			Bitmap strip = Load(type, file, nsPrefix);
			if (strip != null)
				list.Images.AddStrip(strip);
			return list;
		}
		/// <summary>
		/// The bitmap, or a blank 16x16 one when it is missing.
		/// </summary>
		public static Bitmap BitmapFromResource(Type type, string file, string nsPrefix)
		{
			Bitmap bitmap = Load(type, file, nsPrefix);
			return bitmap != null ? bitmap : new Bitmap(16, 16);
		}
		private static Bitmap Load(Type type, string file, string nsPrefix)
		{
			Stream stream = type.Assembly.GetManifestResourceStream(nsPrefix + "." + file);
			return stream == null ? null : new Bitmap(stream);
		}
	}
	#endregion
}

namespace Nevron.Interop.Win32
{
	#region NUser32
	public sealed class NUser32
	{
		/// <summary>
		/// Not zero while a mouse button is held down over a control of this program (which then
		/// has the mouse captured), with no call to Windows.
		/// </summary>
		public static IntPtr GetCapture()
		{
			if (Control.MouseButtons == MouseButtons.None)
				return IntPtr.Zero;
			Form form = Form.ActiveForm;
			return form != null ? form.Handle : IntPtr.Zero;
		}
	}
	#endregion
}

namespace Nevron
{
	#region LicenseProvider
	/// <summary>
	/// The base of the components' licence providers: it gives no licence.
	/// </summary>
	public class LicenseProvider : System.ComponentModel.LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			return null;
		}
	}
	#endregion
}
