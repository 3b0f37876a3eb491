using System;
using System.Drawing;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	/// <summary>
	/// Base class for NLayoutItemIterator objects.
	/// </summary>
	public partial class NLayoutItemIterator
	{
		#region Fields
		/// <summary>
		/// The item layout of the layout item whose items are currently iterated.
		/// </summary>
		public NItemLayout	ItemLayout;
		/// <summary>
		/// The collection of layout items, whose item layout is currently 
		/// iterated.
		/// </summary>
		public NLayoutItemCollection Items;
		/// <summary>
		/// Horizontal (rows) or vertical (columns) expand mode.
		/// </summary>
		public bool			HorzExpand;
		/// <summary>
		/// The next location of the layout (when layouting horizontally/vertically).
		/// </summary>
		public NPointF	NextLocation;
		/// <summary>
		/// The current alignment (column number or row number).
		/// </summary>
		public float		CurAlign; 
		/// <summary>
		/// Maximum expand (width when horizontal layout, height when vertical layout).
		/// </summary>
		public float		MaxExpand;

		// iteration state
		/// <summary>
		/// The index of the last layout item.
		/// </summary>
		public int PrevIndex;
		/// <summary>
		/// The maximum reached index.
		/// </summary>
		public int MaxIndex;
		/// <summary>
		/// The index of the layout item currently iterated.
		/// </summary>
		public int CurItemIndex;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new NLayoutItemIterator.
		/// </summary>
		/// <param name="itemLayout">The item layout</param>
		/// <param name="items">Iterator items</param>
		public NLayoutItemIterator(NItemLayout itemLayout, NLayoutItemCollection items)
		{
			ItemLayout = itemLayout;
			Items = items;

			// Horizontal expansion fills rows left to right, and the column limit bounds each row.
			// Vertical expansion fills columns, and the row limit bounds each column.
			HorzExpand = (itemLayout.m_eExpandMode == ItemLayoutExpandMode.Horizontal);
			
			if(HorzExpand)
			{
				MaxIndex = (int)itemLayout.m_uMaxColumnCount;
				// The limit includes the origin offset, so it is compared against absolute
				// coordinates, not against a width.
				MaxExpand = itemLayout.m_fMaxWidth + itemLayout.m_Origin.X;
				CurAlign = itemLayout.m_Origin.Y;
			}
			else
			{
				MaxIndex = (int)itemLayout.m_nMaxRowCount;
				MaxExpand = itemLayout.m_fMaxHeight + itemLayout.m_Origin.Y;
				CurAlign = itemLayout.m_Origin.X;
			}
			
			NextLocation = itemLayout.m_Origin;
			PrevIndex = -1;
			CurItemIndex = 0;
		}
		#endregion
		
		#region Public Overrides
		/// <summary>
		/// Does the layout of the items in the collection
		/// </summary>
		public virtual void DoLayout()
		{
			// The iteration state is reset here, so DoLayout can be called repeatedly on the same
			// iterator.
			NextLocation = ItemLayout.m_Origin;
			PrevIndex = -1;
			CurItemIndex = 0;
			
			while(CurItemIndex < Items.Count)
			{
				NRectangleF bounds;
				NSizeF size = GetCurrentItemSize();
				if(HorzExpand)
					bounds = StepHorizontal(size);
				else
					bounds = StepVertical(size);
	
				// Each item's bounds are overwritten by the computed cell. The later items' sizes
				// are still read from their own bounds, so only items already placed are affected.
				Items[CurItemIndex].m_ItemBounds = bounds;
				Items[CurItemIndex].AlignContentToItemBounds(ItemLayout.m_eItemContentAlignement);

				// increment current item index
				CurItemIndex++;
			}
		}
		
		/// <summary>
		/// Obtains the size of the current item
		/// </summary>
		/// <returns>The size of the current NLayoutItem</returns>
		public virtual NSizeF GetCurrentItemSize()
		{
			return Items[CurItemIndex].m_ItemBounds.Size;
		} 
		#endregion
	}

	/// <summary>
	/// NLayoutItemIterator that uses the same given size for every item in Items.
	/// </summary>
	public class NEqualSizeLayoutItemIterator : NLayoutItemIterator
	{
		#region Fields

		private NSizeF m_ItemSize;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new NEqualSizeLayoutItemIterator.
		/// </summary>
		/// <param name="itemLayout">The item layout</param>
		/// <param name="items">Iteration items</param>
		/// <param name="itemSize">Size to use in iteration</param>
		public NEqualSizeLayoutItemIterator(NItemLayout itemLayout, NLayoutItemCollection items, NSizeF itemSize):
			base(itemLayout, items)
		{
			m_ItemSize = itemSize;
		}
		#endregion

		#region Public Overrides

		/// <summary>
		/// Returns  the size to use in the iteration.
		/// </summary>
		/// <returns>Size to use</returns>
		public override NSizeF GetCurrentItemSize()
		{
			return m_ItemSize;	
		}
		#endregion
	}

	/// <summary>
	/// Asistant class for doing minimal table layout.
	/// </summary>
	public class NMinimalTableLayoutItemIterator : NLayoutItemIterator
	{
		#region Fields

		internal System.Collections.ArrayList m_ColumnWidthes;
		internal System.Collections.ArrayList m_RowHeights;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new NMinimalTableLayoutItemIterator.
		/// </summary>
		/// <param name="itemLayout">The item layout</param>
		/// <param name="items">Iteration items</param>
		public NMinimalTableLayoutItemIterator(NItemLayout itemLayout, NLayoutItemCollection items):
			base(itemLayout, items)
		{
			m_ColumnWidthes = new System.Collections.ArrayList();
			m_RowHeights = new System.Collections.ArrayList();

			uint nColCnt, nRowCnt;
			int nItemCnt = items.Count;

			if(itemLayout.m_eConstrainMode == ItemLayoutConstrainMode.Dimension)
			{
				if(HorzExpand)
				{
					nColCnt = itemLayout.m_uMaxColumnCount;
					// The row count is rounded up. For example, 7 items in 3 columns give 3 rows,
					// and the last row holds one item.
					nRowCnt = (uint)Math.Ceiling(nItemCnt / (float)nColCnt);
				}
				else
				{
					nRowCnt = itemLayout.m_nMaxRowCount;
					nColCnt = (uint)Math.Ceiling(nItemCnt / (float)nRowCnt);
				}

				SetColAndRowInfo(nRowCnt, nColCnt);
				return;
			}

			uint nBestRowCnt;
			uint nBestColCnt;

			// set initial values
			if(HorzExpand)
			{
				nBestColCnt =
				nColCnt = 1;
				nBestRowCnt = 
				nRowCnt = (uint)Math.Ceiling(nItemCnt / (float)nColCnt);
				
				SetColAndRowInfo(nRowCnt, nColCnt);

				// Columns are added one at a time until the total width reaches MaxExpand. The
				// last count that still fit is kept, so a single column is kept even when it alone
				// is too wide.
				while(GetWidth() < MaxExpand && nBestColCnt < nItemCnt)
				{
					nBestRowCnt = nRowCnt;
					nBestColCnt = nColCnt;
					nColCnt ++;
					nRowCnt = (uint)Math.Ceiling(nItemCnt / (float)nColCnt);
					SetColAndRowInfo(nRowCnt, nColCnt);
				}
				SetColAndRowInfo(nBestRowCnt, nBestColCnt);
				// MaxExpand becomes the actual width of the chosen table, not the requested limit.
				MaxExpand = GetWidth();
			}
			else
			{
				nBestRowCnt =
				nRowCnt = 1;
				nBestColCnt = 
				nColCnt = (uint)Math.Ceiling(nItemCnt / (float)nRowCnt);
				
				SetColAndRowInfo(nRowCnt, nColCnt);
				
				while(GetHeight() < MaxExpand && nBestRowCnt < nItemCnt)
				{
					nBestRowCnt = nRowCnt;
					nBestColCnt = nColCnt;
					nRowCnt ++;
					nColCnt = (uint)Math.Ceiling(nItemCnt / (float)nRowCnt);
					SetColAndRowInfo(nRowCnt, nColCnt);
				}
				SetColAndRowInfo(nBestRowCnt, nBestColCnt);
				MaxExpand = GetHeight();
			}
		}
		#endregion

		#region Public Overrides

		/// <summary>
		/// Returns the size to use in the iteration step at the current step.
		/// </summary>
		/// <returns>The current size</returns>
		public override NSizeF GetCurrentItemSize()
		{
			int nRowIdx, nColIdx;

			if(HorzExpand)
			{
				// In horizontal mode items are placed row by row. For example, with 3 columns,
				// item 7 is in row 2, column 1.
				nRowIdx = (int)Math.Floor(CurItemIndex / (float)m_ColumnWidthes.Count);
				nColIdx = CurItemIndex % m_ColumnWidthes.Count;
			}
			else
			{
				// In vertical mode items are placed column by column, so the index is split by the
				// row count instead.
				nColIdx = (int)Math.Floor(CurItemIndex / (float)m_RowHeights.Count);
				nRowIdx = CurItemIndex % m_RowHeights.Count;
			}
			return new NSizeF((float)m_ColumnWidthes[nColIdx], (float)m_RowHeights[nRowIdx]);	
		}
		#endregion

		#region Internal Methods

		internal void SetColAndRowInfo(uint rowCount, uint colCount)
		{
			m_ColumnWidthes.Clear();
			m_RowHeights.Clear();

			// set column widthes
			for(uint nCol = 0 ; nCol < colCount ; nCol++)
			{
				float fMax = 0.0f;
				for(uint nRow = 0; nRow < rowCount ; nRow++)
				{
					NRectangleF rcCurShape = GetRelatedShapeSize(nRow, nCol, rowCount, colCount);
					// Cells past the last item return Empty and do not contribute. An all-empty
					// column or row gets size 0.
					if(!rcCurShape.IsEmpty)
					{
						float fWidth = rcCurShape.Width;
						if(fWidth > fMax)
							fMax = fWidth;
					}
				}
				m_ColumnWidthes.Add(fMax);
			}
			// set row heights
			for(uint nRow = 0 ; nRow < rowCount ; nRow++)
			{
				float fMax = 0.0f;
				for(uint nCol = 0; nCol < colCount ; nCol++)
				{
					NRectangleF rcCurShape = GetRelatedShapeSize(nRow, nCol, rowCount, colCount);
					if(!rcCurShape.IsEmpty)
					{
						float fHeight = rcCurShape.Height;
						
						if(fHeight > fMax)
							fMax = fHeight;
					}
				}
				m_RowHeights.Add(fMax);
			}
		}

		internal float GetWidth()
		{
			float fWidth = 0.0f;
			int nColumnCount = m_ColumnWidthes.Count;

			for(int nN = 0 ; nN < nColumnCount ; nN++)
			{
				fWidth += (float)m_ColumnWidthes[nN];
			}

			// Gaps are counted only between columns, so n columns add n-1 gaps. The origin is
			// added so the result matches MaxExpand, which also includes the origin.
			fWidth += (nColumnCount - 1) * ItemLayout.m_fItemWidthSpacing;
			fWidth += ItemLayout.m_Origin.X;
			
			return fWidth;
		}

		internal float GetHeight()
		{
			float fHeight = 0.0f;
			int nRowCount = m_RowHeights.Count;

			for(int nN = 0 ; nN < nRowCount ; nN++)
			{
				fHeight += (float)m_RowHeights[nN];
			}

			fHeight += (nRowCount - 1) * ItemLayout.m_fItemHeightSpacing;
			fHeight += ItemLayout.m_Origin.Y;

			return fHeight;
		}

		internal NRectangleF GetRelatedShapeSize(uint row, uint col, uint rowCount, uint colCount)
		{
			// The index mapping must match the one in GetCurrentItemSize, or the sizes would be
			// computed for the wrong items.
			int nIdx = (HorzExpand)?
				(int)(row * colCount + col):
				(int)(col * rowCount + row);

			if(nIdx >= Items.Count)
				return NRectangleF.Empty;
			else
				return Items[nIdx].m_ItemBounds;
		}
		#endregion
	}
}
