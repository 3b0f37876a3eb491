/*
 * Describes how a set of layout items is arranged into rows or columns of cells, and runs that
 * arrangement. Layout sets up the item bounds, picks an iterator from SizeMode and lets it place
 * the cells. The iterators read this object's internal fields directly, such as the origin and
 * spacings when stepping from cell to cell. ConstrainMode decides whether a row or column wraps on
 * a cell count or on an extent.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using Nevron.Editors;
using Nevron.GraphicsCore;
using Nevron.Reflection;

namespace Nevron.Diagram.Layout
{
	#region NItemLayout
	[Serializable]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	[EditorAttribute(typeof(Diagram.Editors.ItemLayoutEditor), typeof(UITypeEditor))]
	public class NItemLayout : ICloneable, INMeasurements
	{
		#region Constructors
		/// <summary>
		/// Sets the defaults that the [DefaultValue] attributes of the properties state.
		/// </summary>
		public NItemLayout()
		{
			m_eExpandMode = ItemLayoutExpandMode.Horizontal;
			m_eItemContentAlignement = ContentAlignment.MiddleCenter;
			m_eSizeMode = ItemLayoutSizeMode.MinimalTable;
			m_eConstrainMode = ItemLayoutConstrainMode.Expand;
			// Both counts start at 4 to match DefaultValue(4L); origin, spacings, MaxWidth and
			// MaxHeight keep the zero of their type.
			m_uMaxColumnCount = 4;
			m_nMaxRowCount = 4;
		}
		#endregion

		public object Clone()
		{
			return NReflector.DeepClone(this);
		}

		/// <summary>
		/// Rescales only the fields that hold lengths: widths and horizontal spacing along X,
		/// heights and vertical spacing along Y, and the origin as a point; counts, modes and
		/// alignment have no unit and stay as they are.
		/// </summary>
		public virtual void ConvertMeasurementUnit(NMeasurementUnitConverter converter, NMeasurementUnit from, NMeasurementUnit to)
		{
			m_Origin = converter.ConvertPoint(from, to, m_Origin);
			m_fItemWidthSpacing = converter.ConvertX(from, to, m_fItemWidthSpacing);
			m_fItemHeightSpacing = converter.ConvertY(from, to, m_fItemHeightSpacing);
			m_fMaxWidth = converter.ConvertX(from, to, m_fMaxWidth);
			m_fMaxHeight = converter.ConvertY(from, to, m_fMaxHeight);
		}

		#region Properties
		[
		Editor(typeof(NPointFUIEditor), typeof(UITypeEditor)),
		Category("Position"),
		Description("Gets/sets the item layout origin (in layout measurement unit)")
		]
		public NPointF Origin
		{
			get
			{
				return m_Origin;
			}
			set
			{
				m_Origin = value;
			}
		}
		[
		Category("Cells"),
		Description("Gets/sets the item layout expand direction"),
		DefaultValue(ItemLayoutExpandMode.Horizontal)
		]
		public ItemLayoutExpandMode ExpandMode
		{
			get
			{
				return m_eExpandMode;
			}
			set
			{
				m_eExpandMode = value;
			}
		}
		[
		Category("Cells"),
		Description("Gets/sets the alignment of the item content relative to the item bounds"),
		DefaultValue(ContentAlignment.MiddleCenter)
		]
		public ContentAlignment ItemContentAlignment
		{
			get
			{
				return m_eItemContentAlignement;
			}
			set
			{
				m_eItemContentAlignement = value;
			}
		}
		[
		Category("Cells"),
		Description("Gets/sets the mode in which the item bounds size is determined"),
		DefaultValue(ItemLayoutSizeMode.MinimalTable)
		]
		public ItemLayoutSizeMode SizeMode
		{
			get
			{
				return m_eSizeMode;
			}
			set
			{
				m_eSizeMode = value;
			}
		}
		/// <summary>
		/// Gap left after each cell's right edge within a row, and between columns when a new
		/// column starts; for example a cell at X 0 that is 50 wide, with spacing 10, puts the next
		/// cell at X 60.
		/// </summary>
		[
		Category("Cells"),
		Description("Gets/sets the horizontal spacing between the items")
		]
		public float HorizontalSpacing
		{
			get
			{
				return m_fItemWidthSpacing;
			}
			set
			{
				m_fItemWidthSpacing = value;
			}
		}
		/// <summary>
		/// Gap left below each cell within a column, and between rows when a new row starts under
		/// the tallest cell of the row above.
		/// </summary>
		[
		Category("Cells"),
		Description("Gets/sets the vertical spacing between the items"),
		]
		public float VerticalSpacing
		{
			get
			{
				return m_fItemHeightSpacing;
			}
			set
			{
				m_fItemHeightSpacing = value;
			}
		}
		/// <summary>
		/// Dimension wraps a line once it already holds the maximum cell count, so with a maximum
		/// of 4 the fifth cell opens a new line; any other value wraps when the next cell would end
		/// past the maximum extent, allowing 0.0001 times that extent (at least 0.0001) for float
		/// rounding.
		/// </summary>
		[
		Category("Constrains"),
		Description("Specifies the mode in which the item layout expansion is constrained"),
		DefaultValue(ItemLayoutConstrainMode.Expand)
		]
		public ItemLayoutConstrainMode ConstrainMode
		{
			get
			{
				return m_eConstrainMode;
			}
			set
			{
				m_eConstrainMode = value;
			}
		}
		[
		Category("Constrains"),
		Description("Gets/sets the maximum width expand of the item layout (used if the ExpandMode is set to Horizontal and the ConstrainMode is set to Expand)")
		]
		public float MaxWidth
		{
			get
			{
				return m_fMaxWidth;
			}
			set
			{
				m_fMaxWidth = value;
			}
		}
		[
		Category("Constrains"),
		Description("Gets/sets the maximum width expand of the item layout (used if the ExpandMode is set to Vertical and the ConstrainMode is set to Expand)")
		]
		public float MaxHeight
		{
			get
			{
				return m_fMaxHeight;
			}
			set
			{
				m_fMaxHeight = value;
			}
		}
		[
		Category("Constrains"),
		Description("Gets/sets the maximum column count of the item layout (used if the ExpandMode is set to Horizontal and the ConstrainMode is set to Dimenision)"),
		DefaultValue(4L)
		]
		public uint MaxColumnCount
		{
			get
			{
				return m_uMaxColumnCount;
			}
			set
			{
				m_uMaxColumnCount = value;
			}
		}
		[
		Category("Constrains"),
		Description("Gets/sets the maximum row count of the item layout (used if the ExpandMode is set to Vertical and the ConstrainMode is set to Dimenision)"),
		DefaultValue(4L)
		]
		public uint MaxRowCount
		{
			get
			{
				return m_nMaxRowCount;
			}
			set
			{
				m_nMaxRowCount = value;
			}
		}
		#endregion

		/// <summary>
		/// Bounds are initialized first, since the EqualToMaxItem case takes GetMaxItemSize from
		/// the items while building its iterator.
		/// </summary>
		public virtual void Layout(NLayoutItemCollection items)
		{
			// Initialize the bounds if the layout items
			items.InitializeItemBounds();

			NLayoutItemIterator iterator = null;

			switch (m_eSizeMode)
			{
				case ItemLayoutSizeMode.MinimalTable:
					iterator = new NMinimalTableLayoutItemIterator(this, items);
					break;
				case ItemLayoutSizeMode.EqualToMaxItem:
					iterator = new NEqualSizeLayoutItemIterator(this, items, items.GetMaxItemSize());
					break;
				case ItemLayoutSizeMode.Minimal:
					iterator = new NLayoutItemIterator(this, items);
					break;
			}

			iterator.DoLayout();
		}

		#region Fields
		/// <summary>
		/// Internal so the iterators can read them directly, as the step methods do with the origin
		/// and spacings; the property setters add no checks, so writing a field or its property has
		/// the same effect.
		/// </summary>
		internal NPointF m_Origin;
		internal float m_fItemWidthSpacing;
		internal float m_fItemHeightSpacing;
		internal ItemLayoutConstrainMode m_eConstrainMode;
		internal float m_fMaxWidth;
		internal float m_fMaxHeight;
		internal uint m_uMaxColumnCount;
		internal uint m_nMaxRowCount;
		internal ItemLayoutExpandMode m_eExpandMode;
		internal ItemLayoutSizeMode m_eSizeMode;
		internal ContentAlignment m_eItemContentAlignement;
		#endregion 
	}
	#endregion
}
