using System;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	public partial class NLayoutItemIterator
	{
		#region Steps
		/// <summary>
		/// Returns the cell of the current item along the row and moves on. A new row starts
		/// below the tallest cell of the row when the row is full.
		/// </summary>
		/// <param name="size">The size of the cell</param>
		/// <returns>The cell of the current item</returns>
		public virtual NRectangleF StepHorizontal(NSizeF size)
		{
			NPointF location = NextLocation;
			if (StartNewLine(location.X + size.Width))
				location = new NPointF(ItemLayout.m_Origin.X, CurAlign + ItemLayout.m_fItemHeightSpacing);

			NRectangleF cell = new NRectangleF(location.X, location.Y, size.Width, size.Height);
			NextLocation = new NPointF(cell.Right + ItemLayout.m_fItemWidthSpacing, cell.Y);
			CurAlign = Math.Max(CurAlign, cell.Bottom);
			return cell;
		}
		/// <summary>
		/// Returns the cell of the current item down the column and moves on. A new column starts
		/// right of the widest cell of the column when the column is full.
		/// </summary>
		/// <param name="size">The size of the cell</param>
		/// <returns>The cell of the current item</returns>
		public virtual NRectangleF StepVertical(NSizeF size)
		{
			NPointF location = NextLocation;
			if (StartNewLine(location.Y + size.Height))
				location = new NPointF(CurAlign + ItemLayout.m_fItemWidthSpacing, ItemLayout.m_Origin.Y);

			NRectangleF cell = new NRectangleF(location.X, location.Y, size.Width, size.Height);
			NextLocation = new NPointF(cell.X, cell.Bottom + ItemLayout.m_fItemHeightSpacing);
			CurAlign = Math.Max(CurAlign, cell.Right);
			return cell;
		}
		/// <summary>
		/// Tells whether the current item starts a new row (column). A line that has cells is full
		/// when it holds MaxIndex cells (Dimension mode) or when the item would end past MaxExpand
		/// (Expand mode; a small tolerance keeps float rounding from wrapping a table's last column).
		/// </summary>
		private bool StartNewLine(float itemEnd)
		{
			int lineCount = CurItemIndex - PrevIndex - 1;
			if (lineCount == 0)
				return false;

			bool full;
			if (ItemLayout.m_eConstrainMode == ItemLayoutConstrainMode.Dimension)
				full = lineCount >= MaxIndex;
			else
				full = itemEnd - MaxExpand > 0.0001f * Math.Max(1f, Math.Abs(MaxExpand));

			if (full)
				PrevIndex = CurItemIndex - 1;
			return full;
		}
		#endregion
	}
}
