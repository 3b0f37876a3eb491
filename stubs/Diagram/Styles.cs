// Stand-in for the diagram engine's styles (Nevron.GraphicsCore, Nevron.Diagram), not the real one.
// Only the members the diagram components call: the fill, stroke, shadow, text, arrowhead, bridge,
// interactivity and background styles as small cloneable objects that a property grid can edit,
// and the style of a styleable element, which holds its own styles (null where it takes its
// parent's). A style is replaced, never changed in place, so a history snapshot may share it.
using System;
using System.ComponentModel;
using System.Drawing;
using Nevron.Diagram;

namespace Nevron
{
	#region HorzAlign, VertAlign
	public enum HorzAlign
	{
		Left,
		Center,
		Right
	}
	public enum VertAlign
	{
		Top,
		Center,
		Bottom
	}
	#endregion
}

namespace Nevron.GraphicsCore
{
	#region NStyleBase
	/// <summary>
	/// A style that a property grid shows expanded and that copies itself.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NStyleBase : ICloneable
	{
		public virtual object Clone()
		{
			return MemberwiseClone();
		}
		public override string ToString()
		{
			return GetType().Name;
		}
	}
	#endregion

	#region Styles
	public class NFillStyle : NStyleBase
	{
		public Color Color { get; set; } = Color.White;
	}
	public class NStrokeStyle : NStyleBase
	{
		public Color Color { get; set; } = Color.Black;
		public float Width { get; set; } = 1;
	}
	public class NShadowStyle : NStyleBase
	{
		public Color Color { get; set; } = Color.Gray;
		public float Offset { get; set; } = 4;
	}
	public class NArrowheadStyle : NStyleBase
	{
		public float Size { get; set; } = 8;
	}
	public class NBridgeStyle : NStyleBase
	{
		public float Size { get; set; } = 6;
	}
	public class NInteractivityStyle : NStyleBase
	{
		public string Tooltip { get; set; } = "";
	}
	public class NBackgroundStyle : NStyleBase
	{
		public Color Color { get; set; } = Color.White;
	}
	#endregion

	#region NTextStyle
	/// <summary>
	/// The font and alignment of a text.
	/// </summary>
	public class NTextStyle : NStyleBase
	{
		public NTextStyle()
		{
			m_FontStyle = new NFontStyle();
			m_StringFormatStyle = new NStringFormatStyle();
		}

		public NFontStyle FontStyle
		{
			get { return m_FontStyle; }
		}
		public NStringFormatStyle StringFormatStyle
		{
			get { return m_StringFormatStyle; }
		}
		public Color Color { get; set; } = Color.Black;

		/// <summary>
		/// Copies the style with its font and alignment.
		/// </summary>
		public override object Clone()
		{
			NTextStyle clone = (NTextStyle)MemberwiseClone();
			clone.m_FontStyle = (NFontStyle)m_FontStyle.Clone();
			clone.m_StringFormatStyle = (NStringFormatStyle)m_StringFormatStyle.Clone();
			return clone;
		}

		internal NFontStyle m_FontStyle;
		internal NStringFormatStyle m_StringFormatStyle;
	}
	public class NFontStyle : NStyleBase
	{
		public string Name { get; set; } = "Arial";
		public float Size { get; set; } = 9;
		public FontStyle Style { get; set; }
	}
	public class NStringFormatStyle : NStyleBase
	{
		public HorzAlign HorzAlign { get; set; } = HorzAlign.Center;
		public VertAlign VertAlign { get; set; } = VertAlign.Center;
	}
	#endregion
}

namespace Nevron.Diagram
{
	using Nevron.GraphicsCore;

	#region INStyleable
	/// <summary>
	/// An element with a style: its own styles, and the element it takes the others from.
	/// </summary>
	public interface INStyleable
	{
		NStyle Style { get; set; }
		INStyleable ParentStyleable { get; }
	}
	/// <summary>
	/// The styles a styleable element shows: its own, its parents' or the default.
	/// </summary>
	public static class NStyleableExtensions
	{
		public static NFillStyle ComposeFillStyle(this INStyleable styleable)
		{
			return (NFillStyle)NStyle.Compose(styleable, 0);
		}
		public static NStrokeStyle ComposeStrokeStyle(this INStyleable styleable)
		{
			return (NStrokeStyle)NStyle.Compose(styleable, 1);
		}
		public static NShadowStyle ComposeShadowStyle(this INStyleable styleable)
		{
			return (NShadowStyle)NStyle.Compose(styleable, 2);
		}
		public static NTextStyle ComposeTextStyle(this INStyleable styleable)
		{
			return (NTextStyle)NStyle.Compose(styleable, 3);
		}
		public static NArrowheadStyle ComposeStartArrowheadStyle(this INStyleable styleable)
		{
			return (NArrowheadStyle)NStyle.Compose(styleable, 4);
		}
		public static NArrowheadStyle ComposeEndArrowheadStyle(this INStyleable styleable)
		{
			return (NArrowheadStyle)NStyle.Compose(styleable, 5);
		}
		public static NBridgeStyle ComposeBridgeStyle(this INStyleable styleable)
		{
			return (NBridgeStyle)NStyle.Compose(styleable, 6);
		}
		public static NInteractivityStyle ComposeInteractivityStyle(this INStyleable styleable)
		{
			return (NInteractivityStyle)NStyle.Compose(styleable, 7);
		}
	}
	#endregion

	#region NStyle
	/// <summary>
	/// The styles an element sets for itself (null: taken from the parent). Slots in the order
	/// fill, stroke, shadow, text, start arrowhead, end arrowhead, bridge, interactivity.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NStyle : ICloneable
	{
		public NFillStyle FillStyle
		{
			get { return (NFillStyle)m_Slots[0]; }
			set { m_Slots[0] = value; }
		}
		public NStrokeStyle StrokeStyle
		{
			get { return (NStrokeStyle)m_Slots[1]; }
			set { m_Slots[1] = value; }
		}
		public NShadowStyle ShadowStyle
		{
			get { return (NShadowStyle)m_Slots[2]; }
			set { m_Slots[2] = value; }
		}
		public NTextStyle TextStyle
		{
			get { return (NTextStyle)m_Slots[3]; }
			set { m_Slots[3] = value; }
		}
		public NArrowheadStyle StartArrowheadStyle
		{
			get { return (NArrowheadStyle)m_Slots[4]; }
			set { m_Slots[4] = value; }
		}
		public NArrowheadStyle EndArrowheadStyle
		{
			get { return (NArrowheadStyle)m_Slots[5]; }
			set { m_Slots[5] = value; }
		}
		public NBridgeStyle BridgeStyle
		{
			get { return (NBridgeStyle)m_Slots[6]; }
			set { m_Slots[6] = value; }
		}
		public NInteractivityStyle InteractivityStyle
		{
			get { return (NInteractivityStyle)m_Slots[7]; }
			set { m_Slots[7] = value; }
		}

		public object Clone()
		{
			NStyle clone = new NStyle();
			m_Slots.CopyTo(clone.m_Slots, 0);
			return clone;
		}
		public override string ToString()
		{
			return "Style";
		}

		#region Static
		public static NFillStyle GetFillStyle(INStyleable styleable)
		{
			return (NFillStyle)Get(styleable, 0);
		}
		public static NStrokeStyle GetStrokeStyle(INStyleable styleable)
		{
			return (NStrokeStyle)Get(styleable, 1);
		}
		public static NShadowStyle GetShadowStyle(INStyleable styleable)
		{
			return (NShadowStyle)Get(styleable, 2);
		}
		public static NTextStyle GetTextStyle(INStyleable styleable)
		{
			return (NTextStyle)Get(styleable, 3);
		}
		public static NArrowheadStyle GetStartArrowheadStyle(INStyleable styleable)
		{
			return (NArrowheadStyle)Get(styleable, 4);
		}
		public static NArrowheadStyle GetEndArrowheadStyle(INStyleable styleable)
		{
			return (NArrowheadStyle)Get(styleable, 5);
		}
		public static NBridgeStyle GetBridgeStyle(INStyleable styleable)
		{
			return (NBridgeStyle)Get(styleable, 6);
		}
		public static NInteractivityStyle GetInteractivityStyle(INStyleable styleable)
		{
			return (NInteractivityStyle)Get(styleable, 7);
		}
		/// <summary>
		/// The element's own style of a slot, or null.
		/// </summary>
		internal static object Get(INStyleable styleable, int slot)
		{
			return styleable.Style == null ? null : styleable.Style.m_Slots[slot];
		}
		/// <summary>
		/// The style of a slot that the element shows: its own, its parents' or the default.
		/// </summary>
		internal static object Compose(INStyleable styleable, int slot)
		{
			for (INStyleable s = styleable; s != null; s = s.ParentStyleable)
			{
				object style = Get(s, slot);
				if (style != null)
					return style;
			}
			return s_Defaults[slot];
		}
		/// <summary>
		/// Gives the element a new style of a slot (its other styles are kept).
		/// </summary>
		internal static void Set(INStyleable styleable, int slot, object style)
		{
			NStyle newStyle = styleable.Style == null ? new NStyle() : (NStyle)styleable.Style.Clone();
			newStyle.m_Slots[slot] = style;
			styleable.Style = newStyle;
		}

		private static readonly object[] s_Defaults = new object[] { new NFillStyle(), new NStrokeStyle(), new NShadowStyle(), new NTextStyle(), new NArrowheadStyle(), new NArrowheadStyle(), new NBridgeStyle(), new NInteractivityStyle() };
		#endregion

		internal object[] m_Slots = new object[8];
	}
	#endregion

	#region NInteractionStyle
	/// <summary>
	/// The interactions (handles, editing) a shape offers, as a mask.
	/// </summary>
	public class NInteractionStyle
	{
		public NInteractionStyle()
		{
		}
		public NInteractionStyle(InteractionStyleMask mask)
		{
			m_Mask = mask;
		}

		public InteractionStyleMask Mask
		{
			get { return m_Mask; }
			set { m_Mask = value; }
		}

		internal InteractionStyleMask m_Mask = InteractionStyleMask.All;
	}
	[Flags]
	public enum InteractionStyleMask
	{
		None = 0,
		Handles = 1,
		InplaceEdit = 2,
		Tooltips = 4,
		All = 7
	}
	#endregion
}
