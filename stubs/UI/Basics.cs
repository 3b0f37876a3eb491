// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the skin designer (part 006) calls: small value types of the graphics core
// (sizes, rectangles, colours, text formats) and the plain settings types of the UI layer.
// Each converts to its System.Drawing / WinForms counterpart, which does the real work.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.GraphicsCore
{
	#region NSize
	/// <summary>
	/// A width and a height.
	/// </summary>
	public struct NSize
	{
		public NSize(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width;
		public int Height;
	}
	#endregion

	#region NRectangle
	/// <summary>
	/// A rectangle in pixels.
	/// </summary>
	public struct NRectangle
	{
		public NRectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public Rectangle ToRectangle()
		{
			return new Rectangle(X, Y, Width, Height);
		}

		public int X;
		public int Y;
		public int Width;
		public int Height;
	}
	#endregion

	#region NColor
	/// <summary>
	/// A colour of the graphics core.
	/// </summary>
	public class NColor
	{
		public NColor(Color color)
		{
			m_Color = color;
		}

		internal Color m_Color;
	}

	/// <summary>
	/// A colour made of alpha, red, green and blue.
	/// </summary>
	public class NArgbColor : NColor
	{
		public NArgbColor(byte a, byte r, byte g, byte b) : base(Color.FromArgb(a, r, g, b))
		{
		}
	}

	/// <summary>
	/// Fills with one colour.
	/// </summary>
	public class NColorFillStyle
	{
		public NColorFillStyle(NColor color)
		{
			Color = color;
		}

		public NColor Color;
	}
	#endregion

	#region NGdiTextFormat
	/// <summary>
	/// Text format flags for GDI text drawing.
	/// </summary>
	public class NGdiTextFormat
	{
		public NGdiTextFormat(TextFormatFlags mask)
		{
			m_Mask = mask;
		}

		/// <summary>
		/// Centred on one line, ending with an ellipsis when too long.
		/// </summary>
		public static readonly NGdiTextFormat Default = new NGdiTextFormat(TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

		public TextFormatFlags FormatMask
		{
			get
			{
				return m_Mask;
			}
		}

		private TextFormatFlags m_Mask;
	}
	#endregion
}

namespace Nevron.UI
{
	#region NPadding
	/// <summary>
	/// Space around content.
	/// </summary>
	public struct NPadding
	{
		public NPadding(int all) : this(all, all, all, all)
		{
		}

		public NPadding(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
	#endregion

	#region NTickInfo
	/// <summary>
	/// Tick marks of a track bar: every how many values a tick is drawn, its length and its side.
	/// </summary>
	public class NTickInfo
	{
		public NTickInfo(int frequency, int length, TickStyle style)
		{
			Frequency = frequency;
			Length = length;
			Style = style;
		}

		public int Frequency;
		public int Length;
		public TickStyle Style;
	}
	#endregion

	#region Enums
	public enum CaptionStyle
	{
		None,
		Close
	}

	public enum AutoSizeMask
	{
		None
	}

	public enum ItemStyle
	{
		Text,
		Button
	}

	/// <summary>
	/// How a popup sizes itself against its placement target.
	/// </summary>
	public enum PopupSizeStyle
	{
		Default,
		FitWidth,
		FitHeight,
		FitHeightWithHeader,
		FitHeightWithMargin
	}

	public enum BorderStyle3D
	{
		None,
		Flat1
	}
	#endregion

	#region NPalette
	/// <summary>
	/// The colours the UI draws with.
	/// </summary>
	public class NPalette
	{
		public NPalette()
		{
			Window = SystemColors.Window;
			Control = SystemColors.Control;
			ControlText = SystemColors.ControlText;
		}

		/// <summary>
		/// Takes every colour of the other palette.
		/// </summary>
		public void Copy(NPalette palette)
		{
			Window = palette.Window;
			Control = palette.Control;
			ControlText = palette.ControlText;
		}

		public Color Window { get; set; }
		public Color Control { get; set; }
		public Color ControlText { get; set; }
	}
	#endregion

	#region Timers
	/// <summary>
	/// Receives the ticks of a timer started through NTimerManager.
	/// </summary>
	public interface INTimerCallBack
	{
		void OnTimerTick(object sender, EventArgs e);
	}

	/// <summary>
	/// Runs UI-thread timers for callbacks.
	/// </summary>
	public class NTimerManager
	{
		/// <summary>
		/// Starts a timer ticking every interval milliseconds, count times (-1: until stopped).
		/// </summary>
		public void StartTimer(INTimerCallBack callback, int interval, int count, object tag)
		{
			Timer timer = new Timer();
			timer.Interval = interval;
			timer.Tag = tag;
			int left = count;
			timer.Tick += delegate(object sender, EventArgs e)
			{
				callback.OnTimerTick(sender, e);
				if(left > 0 && --left == 0)
					Stop(timer);
			};
			m_Timers.Add(timer, callback);
			timer.Start();
		}

		/// <summary>
		/// Stops every timer of the callback.
		/// </summary>
		public void StopAll(INTimerCallBack callback)
		{
			foreach(Timer timer in new System.Collections.Generic.List<Timer>(m_Timers.Keys))
			{
				if(m_Timers[timer] == callback)
					Stop(timer);
			}
		}

		private void Stop(Timer timer)
		{
			timer.Stop();
			timer.Dispose();
			m_Timers.Remove(timer);
		}

		public static readonly NTimerManager Instance = new NTimerManager();
		private System.Collections.Generic.Dictionary<Timer, INTimerCallBack> m_Timers = new System.Collections.Generic.Dictionary<Timer, INTimerCallBack>();
	}
	#endregion
}

namespace Nevron.UI.ToolStrips
{
	public enum ItemLayout
	{
		Horizontal
	}
}
