using System;
using System.ComponentModel;
using System.Drawing;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// A copy of a skin's name and palette that the properties dialog edits; Apply writes it back.
	/// </summary>
	internal class NSkinProperties : IDisposable
	{
		#region Implementation

		/// <summary>
		/// Copies the name and palette of the skin.
		/// </summary>
		internal void CopySkin(NSkin skin)
		{
			m_Name = skin.Name;
			m_Palette = new NPalette();
			m_Palette.Copy(skin.Palette);
		}

		/// <summary>
		/// Writes the name and palette to the skin.
		/// </summary>
		internal void Apply(NSkin skin)
		{
			skin.Name = m_Name;
			skin.Palette.Copy(m_Palette);
		}

		public void Dispose()
		{
			m_Palette = null;
		}

		#endregion

		#region Properties

		[Category("Skin"), Description("The name of the skin.")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		[Category("Palette"), Description("The background of windows.")]
		public Color Window
		{
			get
			{
				return m_Palette.Window;
			}
			set
			{
				m_Palette.Window = value;
			}
		}

		[Category("Palette"), Description("The background of controls.")]
		public Color Control
		{
			get
			{
				return m_Palette.Control;
			}
			set
			{
				m_Palette.Control = value;
			}
		}

		[Category("Palette"), Description("The text of controls.")]
		public Color ControlText
		{
			get
			{
				return m_Palette.ControlText;
			}
			set
			{
				m_Palette.ControlText = value;
			}
		}

		#endregion

		#region Fields

		internal string m_Name;
		internal NPalette m_Palette;

		#endregion
	}
}
