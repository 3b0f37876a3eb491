// Stand-in for the diagram engine's document model (Nevron.Diagram), not the real one.
// Only the members the diagram layouts call, on a small in-memory model: a document with a layer
// of shapes, connectors that link two shapes, and a history of undoable steps. A transaction
// records the bounds of each shape before its first change; Rollback puts them back and Commit
// keeps the step in the history.
using System;
using System.Collections;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region NDocument
	/// <summary>
	/// A document: its shapes, history and update state.
	/// </summary>
	public class NDocument
	{
		public NDocument()
		{
			m_ActiveLayer = new NLayer(this);
			m_HistoryService = new NDocumentHistoryService();
			m_EventSinkService = new NDocumentEventSinkService();
		}

		#region Properties
		/// <summary>
		/// The layer that new shapes go to.
		/// </summary>
		public NLayer ActiveLayer
		{
			get { return m_ActiveLayer; }
		}
		public NDocumentHistoryService HistoryService
		{
			get { return m_HistoryService; }
		}
		public NDocumentEventSinkService EventSinkService
		{
			get { return m_EventSinkService; }
		}
		#endregion

		#region Update
		/// <summary>
		/// Holds back view refreshes until the matching EndUpdate.
		/// </summary>
		public void BeginUpdate()
		{
			m_UpdateCount++;
		}
		/// <summary>
		/// Ends an update; the last one does the refresh that was held back.
		/// </summary>
		public void EndUpdate()
		{
			if (m_UpdateCount > 0)
				m_UpdateCount--;
			if (m_UpdateCount == 0 && m_RefreshPending)
				SmartRefreshAllViews();
		}
		/// <summary>
		/// Repaints the views of the document, or marks them for repaint while an update is open.
		/// </summary>
		public void SmartRefreshAllViews()
		{
			m_RefreshPending = m_UpdateCount > 0;
			if (m_RefreshPending)
				return;
			foreach (Control view in m_Views)
				view.Invalidate();
		}
		#endregion

		#region Transactions
		/// <summary>
		/// Opens a transaction: from now on shape bounds are recorded before they change.
		/// </summary>
		public void StartTransaction(string description)
		{
			m_Transaction = new NTransaction(description);
		}
		/// <summary>
		/// Keeps the open transaction as a step of the history.
		/// </summary>
		public bool Commit()
		{
			if (m_Transaction == null)
				return false;
			m_HistoryService.m_UndoSteps.Add(m_Transaction);
			m_Transaction = null;
			return true;
		}
		/// <summary>
		/// Puts back the bounds recorded by the open transaction and drops it.
		/// </summary>
		public void Rollback()
		{
			if (m_Transaction == null)
				return;
			m_Transaction.Restore();
			m_Transaction = null;
		}
		/// <summary>
		/// Called by a shape before its bounds change.
		/// </summary>
		internal void RecordBounds(NShape shape)
		{
			if (m_Transaction != null && !m_HistoryService.IsPaused)
				m_Transaction.Record(shape);
		}
		#endregion

		#region Fields
		internal NLayer m_ActiveLayer;
		internal NDocumentHistoryService m_HistoryService;
		internal NDocumentEventSinkService m_EventSinkService;
		internal NTransaction m_Transaction;
		internal int m_UpdateCount;
		internal bool m_RefreshPending;
		/// <summary>
		/// The views that show the document.
		/// </summary>
		internal ArrayList m_Views = new ArrayList();
		#endregion
	}
	#endregion

	#region NLayer
	/// <summary>
	/// A layer: the shapes of a document.
	/// </summary>
	public class NLayer
	{
		internal NLayer(NDocument document)
		{
			m_Document = document;
		}

		/// <summary>
		/// Adds a node; a shape joins the layer's document.
		/// </summary>
		public void AddChild(INNode node)
		{
			m_Children.Add(node);
			NShape shape = node as NShape;
			if (shape != null)
				shape.m_Document = m_Document;
		}

		internal NDocument m_Document;
		internal NNodeList m_Children = new NNodeList();
	}
	#endregion

	#region NTransaction
	/// <summary>
	/// An undoable step: the bounds the shapes had before the step changed them.
	/// </summary>
	public class NTransaction
	{
		public NTransaction(string description)
		{
			m_Description = description;
		}

		public string Description
		{
			get { return m_Description; }
		}

		/// <summary>
		/// Records the shape's bounds unless this step already has them.
		/// </summary>
		internal void Record(NShape shape)
		{
			if (!m_OldBounds.ContainsKey(shape))
				m_OldBounds.Add(shape, shape.m_Bounds);
		}
		/// <summary>
		/// Puts the recorded bounds back.
		/// </summary>
		internal void Restore()
		{
			foreach (DictionaryEntry entry in m_OldBounds)
				((NShape)entry.Key).m_Bounds = (NRectangleF)entry.Value;
		}

		internal string m_Description;
		internal Hashtable m_OldBounds = new Hashtable();
	}
	#endregion

	#region NDocumentService
	/// <summary>
	/// A service of a document that can be paused; pauses nest.
	/// </summary>
	public class NDocumentService
	{
		public void Pause()
		{
			m_PauseCount++;
		}
		public void Resume()
		{
			if (m_PauseCount > 0)
				m_PauseCount--;
		}
		public bool IsPaused
		{
			get { return m_PauseCount > 0; }
		}

		internal int m_PauseCount;
	}
	#endregion

	#region NDocumentHistoryService
	/// <summary>
	/// The history of a document: its committed steps; while paused, changes are not recorded.
	/// </summary>
	public class NDocumentHistoryService : NDocumentService
	{
		internal ArrayList m_UndoSteps = new ArrayList();
	}
	#endregion

	#region NDocumentEventSinkService
	/// <summary>
	/// The events of a document; while paused, they are held back.
	/// </summary>
	public class NDocumentEventSinkService : NDocumentService
	{
	}
	#endregion

	#region CoordinateSystem
	/// <summary>
	/// The coordinate system of a location; this model has page coordinates only.
	/// </summary>
	public enum CoordinateSystem
	{
		Page
	}
	#endregion

	#region NAbilities
	/// <summary>
	/// The actions a shape's protection forbids.
	/// </summary>
	[Flags]
	public enum NAbilities
	{
		None = 0,
		MoveX = 1,
		MoveY = 2
	}
	#endregion
}
