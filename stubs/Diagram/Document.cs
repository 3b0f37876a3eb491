// Stand-in for the diagram engine's document model (Nevron.Diagram), not the real one.
// Only the members the diagram layouts and components call, on a small in-memory model: a
// document with layers of shapes, a history of undoable steps and the events of its views.
// A transaction takes a snapshot of the document's style, layers and shapes when it starts;
// Rollback puts it back, Commit keeps the step with a second snapshot, so that Undo and Redo
// can go back and forth.
using System;
using System.Collections;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.Filters;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region NDocument
	/// <summary>
	/// A document: its layers of shapes, history and update state.
	/// </summary>
	public class NDocument : INNode
	{
		public NDocument()
		{
			m_Info = new NDocumentInfo(this);
			m_Layers = new NLayerCollection();
			m_ActiveLayer = new NLayer(this);
			m_ActiveLayer.Name = "Layer 1";
			m_Layers.Add(m_ActiveLayer);
			m_HistoryService = new NDocumentHistoryService(this);
			m_EventSinkService = new NDocumentEventSinkService();
			m_SmartPaintService = new NDocumentService();
		}

		#region Properties
		/// <summary>
		/// The layer that new shapes go to.
		/// </summary>
		public NLayer ActiveLayer
		{
			get { return m_ActiveLayer; }
		}
		public NLayerCollection Layers
		{
			get { return m_Layers; }
		}
		public NDocumentInfo Info
		{
			get { return m_Info; }
		}
		/// <summary>
		/// Whether the document changed since it was made, opened or saved.
		/// </summary>
		public bool IsModified
		{
			get { return m_IsModified; }
			set { m_IsModified = value; }
		}
		public NDocumentHistoryService HistoryService
		{
			get { return m_HistoryService; }
		}
		public NDocumentEventSinkService EventSinkService
		{
			get { return m_EventSinkService; }
		}
		/// <summary>
		/// While paused, views are not repainted.
		/// </summary>
		public NDocumentService SmartPaintService
		{
			get { return m_SmartPaintService; }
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
			m_RefreshPending = m_UpdateCount > 0 || m_SmartPaintService.IsPaused;
			if (m_RefreshPending)
				return;
			foreach (Control view in m_Views)
				view.Invalidate();
		}
		/// <summary>
		/// Repaints the views of the document now.
		/// </summary>
		public void RefreshAllViews()
		{
			foreach (Control view in m_Views)
				view.Refresh();
		}
		#endregion

		#region Transactions
		/// <summary>
		/// Opens a transaction: the state of the layers and shapes is kept to go back to.
		/// </summary>
		public void StartTransaction(string description)
		{
			m_Transaction = new NTransaction(description);
			m_Transaction.m_Before = new NDocumentState(this);
		}
		/// <summary>
		/// Keeps the open transaction as a step of the history and marks the document modified.
		/// </summary>
		public bool Commit()
		{
			if (m_Transaction == null)
				return false;
			m_Transaction.m_After = new NDocumentState(this);
			m_HistoryService.Record(m_Transaction);
			m_Transaction = null;
			OnModified();
			return true;
		}
		/// <summary>
		/// Puts back the state recorded when the open transaction started and drops it.
		/// </summary>
		public void Rollback()
		{
			if (m_Transaction == null)
				return;
			m_Transaction.m_Before.Restore();
			m_Transaction = null;
		}
		/// <summary>
		/// Marks the document modified and tells the listeners.
		/// </summary>
		internal void OnModified()
		{
			m_IsModified = true;
			m_EventSinkService.OnDocumentModified();
			SmartRefreshAllViews();
		}
		#endregion

		#region Fields
		internal NDocumentInfo m_Info;
		internal NLayerCollection m_Layers;
		internal NLayer m_ActiveLayer;
		internal bool m_IsModified;
		internal NDocumentHistoryService m_HistoryService;
		internal NDocumentEventSinkService m_EventSinkService;
		internal NDocumentService m_SmartPaintService;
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

	#region NDocumentInfo
	/// <summary>
	/// The title of a document; a new title is announced as a change of the Info attribute.
	/// </summary>
	public class NDocumentInfo
	{
		internal NDocumentInfo(NDocument document)
		{
			m_Document = document;
		}

		public string Title
		{
			get { return m_Title; }
			set
			{
				m_Title = value;
				m_Document.EventSinkService.OnNodeEvent("NodeAttributePropertyChanged", m_Document, new NNodeAttributePropertyEventArgs(NDR.AttributeInfo));
			}
		}
		public override string ToString()
		{
			return m_Title;
		}

		internal NDocument m_Document;
		internal string m_Title = "";
	}
	#endregion

	#region NDR
	/// <summary>
	/// Names of the document's attributes.
	/// </summary>
	public sealed class NDR
	{
		public const string AttributeInfo = "Info";
	}
	#endregion

	#region NLayer
	/// <summary>
	/// A layer: shapes of a document, back to front.
	/// </summary>
	public class NLayer : INNode
	{
		internal NLayer(NDocument document)
		{
			m_Document = document;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public override string ToString()
		{
			return m_Name;
		}

		/// <summary>
		/// Adds a node on top; a shape joins the layer's document.
		/// </summary>
		public void AddChild(INNode node)
		{
			InsertChild(m_Children.Count, node);
		}
		/// <summary>
		/// Inserts a node at a z-order position (0 is the back).
		/// </summary>
		public void InsertChild(int index, INNode node)
		{
			m_Children.Insert(index, node);
			NShape shape = node as NShape;
			if (shape != null)
				shape.SetDocument(m_Document);
		}
		public void RemoveChild(INNode node)
		{
			m_Children.Remove(node);
		}
		public int IndexOf(INNode node)
		{
			return m_Children.IndexOf(node);
		}
		/// <summary>
		/// The nodes that pass the filter (all of them for null), back to front.
		/// </summary>
		public NNodeList Children(NFilter filter)
		{
			return filter == null ? m_Children.Filter(new NAndFilter()) : m_Children.Filter(filter);
		}
		public int ChildrenCount(NFilter filter)
		{
			return Children(filter).Count;
		}

		internal NDocument m_Document;
		internal string m_Name;
		internal NNodeList m_Children = new NNodeList();
	}
	#endregion

	#region NLayerCollection
	/// <summary>
	/// The layers of a document.
	/// </summary>
	public class NLayerCollection : CollectionBase
	{
		public NLayer this[int index]
		{
			get { return (NLayer)List[index]; }
		}
		public int Add(NLayer layer)
		{
			return List.Add(layer);
		}
	}
	#endregion

	#region NTransaction
	/// <summary>
	/// An undoable step: the state of the document before and after it.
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

		internal string m_Description;
		internal NDocumentState m_Before;
		internal NDocumentState m_After;
	}
	#endregion

	#region NTransactionResult
	/// <summary>
	/// What a batch operation did: whether it succeeded and what failed.
	/// </summary>
	public class NTransactionResult
	{
		public NTransactionResult(bool succeeded, string error)
		{
			m_Succeeded = succeeded;
			m_Error = error;
		}

		public bool Succeeded
		{
			get { return m_Succeeded; }
		}
		public string Error
		{
			get { return m_Error; }
		}

		internal bool m_Succeeded;
		internal string m_Error;
	}
	#endregion

	#region NDocumentState
	/// <summary>
	/// A snapshot of a document: its style, the children of its layers and a copy of every shape's state.
	/// </summary>
	internal class NDocumentState
	{
		public NDocumentState(NDocument document)
		{
			m_Styleable = document as INStyleable;
			if (m_Styleable != null)
				m_Style = m_Styleable.Style;
			foreach (NLayer layer in document.Layers)
			{
				m_Children[layer] = new ArrayList(layer.m_Children);
				foreach (INNode node in layer.m_Children)
					Keep(node as NShape);
			}
		}

		private void Keep(NShape shape)
		{
			if (shape == null || m_Shapes.ContainsKey(shape))
				return;
			m_Shapes[shape] = shape.SaveState();
			NGroup group = shape as NGroup;
			if (group != null)
			{
				foreach (INNode child in group.m_Shapes)
					Keep(child as NShape);
			}
		}
		/// <summary>
		/// Puts the document's style, the layers' children and the shapes' states back.
		/// </summary>
		public void Restore()
		{
			if (m_Styleable != null)
				m_Styleable.Style = m_Style;
			foreach (DictionaryEntry entry in m_Children)
			{
				NLayer layer = (NLayer)entry.Key;
				layer.m_Children.Clear();
				foreach (INNode node in (ArrayList)entry.Value)
					layer.m_Children.Add(node);
			}
			foreach (DictionaryEntry entry in m_Shapes)
				((NShape)entry.Key).RestoreState((NShape)entry.Value);
		}

		internal Hashtable m_Children = new Hashtable();
		internal Hashtable m_Shapes = new Hashtable();
		internal INStyleable m_Styleable;
		internal NStyle m_Style;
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
	/// The history of a document: the steps to undo and to redo; while paused, steps are not
	/// recorded. At most MaxUndoLevels steps are kept.
	/// </summary>
	public class NDocumentHistoryService : NDocumentService
	{
		internal NDocumentHistoryService(NDocument document)
		{
			m_Document = document;
		}

		public NOperationStack UndoStack
		{
			get { return m_UndoSteps; }
		}
		public NOperationStack RedoStack
		{
			get { return m_RedoSteps; }
		}
		public int MaxUndoLevels
		{
			get { return m_MaxUndoLevels; }
			set { m_MaxUndoLevels = value; }
		}
		public bool CanUndo()
		{
			return m_UndoSteps.Count > 0;
		}
		public bool CanRedo()
		{
			return m_RedoSteps.Count > 0;
		}
		/// <summary>
		/// Puts the document back in the state before the last step.
		/// </summary>
		public void Undo()
		{
			NTransaction step = m_UndoSteps.Pop();
			step.m_Before.Restore();
			m_RedoSteps.Push(step);
			m_Document.OnModified();
		}
		/// <summary>
		/// Does the last undone step again.
		/// </summary>
		public void Redo()
		{
			NTransaction step = m_RedoSteps.Pop();
			step.m_After.Restore();
			m_UndoSteps.Push(step);
			m_Document.OnModified();
		}
		/// <summary>
		/// Keeps a committed step; a new step ends what could be redone.
		/// </summary>
		internal void Record(NTransaction step)
		{
			if (IsPaused)
				return;
			m_UndoSteps.Push(step);
			m_RedoSteps.Clear();
			while (m_UndoSteps.Count > Math.Max(m_MaxUndoLevels, 0))
				m_UndoSteps.RemoveAt(0);
		}

		internal NDocument m_Document;
		internal int m_MaxUndoLevels = 32;
		internal NOperationStack m_UndoSteps = new NOperationStack();
		internal NOperationStack m_RedoSteps = new NOperationStack();
	}
	#endregion

	#region NDocumentEventSinkService
	/// <summary>
	/// The events of a document; while paused, they are held back.
	/// </summary>
	public class NDocumentEventSinkService : NDocumentService
	{
		public event DocumentEventHandler DocumentModified;

		/// <summary>
		/// Calls the handler when the named event happens on the node.
		/// </summary>
		public void AddNodeEventListener(string eventName, object node, Delegate handler)
		{
			m_Listeners.Add(new object[] { eventName, node, handler });
		}
		public void RemoveNodeEventListener(string eventName, object node, Delegate handler)
		{
			for (int i = m_Listeners.Count - 1; i >= 0; i--)
			{
				object[] listener = (object[])m_Listeners[i];
				if (eventName == (string)listener[0] && node == listener[1] && handler.Equals(listener[2]))
					m_Listeners.RemoveAt(i);
			}
		}

		internal void OnDocumentModified()
		{
			if (!IsPaused && DocumentModified != null)
				DocumentModified(new NDocumentEventArgs());
		}
		internal void OnNodeEvent(string eventName, object node, EventArgs args)
		{
			if (IsPaused)
				return;
			foreach (object[] listener in new ArrayList(m_Listeners))
			{
				if (eventName == (string)listener[0] && node == listener[1])
					((Delegate)listener[2]).DynamicInvoke(args);
			}
		}

		internal ArrayList m_Listeners = new ArrayList();
	}
	#endregion

	#region Events
	public delegate void DocumentEventHandler(NDocumentEventArgs args);
	public delegate void DocumentCancelEventHandler(NDocumentCancelEventArgs args);
	public delegate void NodeAttributeEventHandler(NNodeAttributeEventArgs args);
	public delegate void NodeAttributePropertyEventHandler(NNodeAttributePropertyEventArgs args);

	public class NDocumentEventArgs : EventArgs
	{
	}
	public class NDocumentCancelEventArgs : NDocumentEventArgs
	{
		public bool Cancel;
	}
	public class NNodeAttributeEventArgs : EventArgs
	{
		public NNodeAttributeEventArgs(string attributeName)
		{
			m_AttributeName = attributeName;
		}
		public string AttributeName
		{
			get { return m_AttributeName; }
		}
		internal string m_AttributeName;
	}
	public class NNodeAttributePropertyEventArgs : NNodeAttributeEventArgs
	{
		public NNodeAttributePropertyEventArgs(string attributeName) : base(attributeName)
		{
		}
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
		MoveY = 2,
		ResizeX = 4,
		ResizeY = 8,
		Rotate = 16,
		Select = 32,
		Delete = 64
	}
	#endregion
}
