/*
 * Keeps a typed list of NDiagramCommand objects that acts as the reference provider for its
 * commands and finds commands by Id. Adding, inserting or setting a command calls its
 * UpdateReferences with this collection, and removing one passes null. Reference requests that
 * this collection's own type does not satisfy go on to the provider stored by UpdateReferences,
 * which also caches the NDiagramCommander that provider yields. Each insert, remove, set or clear
 * drops the Id table, so the next GetCommandFromId rebuilds it from the current list.
 */
using System;
using System.Collections;
using Nevron.Diagram.Shapes;

namespace Nevron.Diagram.WinForm.Components
{
	public class NDiagramCommandCollection: 
		CollectionBase, 
		INReferenceHolder,
		INReferenceProvider
	{
		public NDiagramCommandCollection()
		{
			this.m_CmdIDTable = null;
		}

		/// <summary>
		/// Stores the provider and asks it for the commander, or clears the commander when provider
		/// is null. Each item then receives this collection, not the outer provider, so its lookups
		/// pass through ProvideReference below.
		/// </summary>
		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			this.m_Provider = provider;

			if(this.m_Provider != null)
			{
				this.m_Commander = this.m_Provider.ProvideReference(typeof(NDiagramCommander)) as NDiagramCommander;
			}
			else
			{
				this.m_Commander = null;
			}

			// Update the collection items
			int count = this.Count;
			for(int i = 0; i < count; i++)
			{
				INReferenceHolder item = this[i];

				if(item != null)
				{
					item.UpdateReferences(this);
				}
			}
		}
		public virtual void CreateNonSerializedObjects()
		{
			// Update the collection items
			int count = this.Count;
			for(int i = 0; i < count; i++)
			{
				INReferenceHolder item = this[i];

				if(item != null)
				{
					item.CreateNonSerializedObjects();
				}
			}
		}

		/// <summary>
		/// Provides a reference provider used for serialization purposes.
		/// </summary>
		/// <returns>An INReferenceProvider.</returns>
		public virtual INReferenceProvider GetReferenceProvider()
		{
			return this.m_Provider;
		}
		/// <summary>
		/// Provides a reference to the framework's data object.
		/// </summary>
		/// <param name="parentType">Type</param>
		/// <returns>An object.</returns>
		public virtual object ProvideReference(Type parentType)
		{
			// Answers with itself when the requested type matches this collection, otherwise asks
			// the stored provider; with no provider the result is null.
			if(parentType.IsInstanceOfType(this))
			{
				return this;
			}
			else if(this.m_Provider != null)
			{
				return this.m_Provider.ProvideReference(parentType);
			}

			return null;
		}

		public NDiagramCommand this[int index] 
		{ 
			get
			{
				return (NDiagramCommand)List[index];
			}
			set
			{
				// OnValidate and OnSet reject a non-command value before it is stored; once
				// stored, the new command is bound to this collection.
				List[index] = value;

				value.UpdateReferences(this);
			}
		}

		public int Add(NDiagramCommand command)
		{
			int index = List.Add(command);

			command.UpdateReferences(this);

			return index;
		}
		public int IndexOf(NDiagramCommand command)
		{
			return List.IndexOf(command);
		}
		public void Insert(int index, NDiagramCommand command)
		{
			List.Insert(index, command);

			command.UpdateReferences(this);
		}
		public void Remove(NDiagramCommand command)
		{
			List.Remove(command);

			// Unbinds the removed command by giving it a null provider.
			command.UpdateReferences(null);
		}
		public bool Contains(NDiagramCommand command)
		{
			return List.Contains(command);
		}

		/// <summary>
		/// CollectionBase calls these hooks before it changes the list, and each one discards the
		/// Id table so that a later lookup reflects the change.
		/// </summary>
		protected override void OnInsert(int index, Object obj)
		{
			if (!(typeof(NDiagramCommand).IsInstanceOfType(obj)))
				throw new ArgumentException("obj must be of type NDiagramCommand.", "obj");

			this.m_CmdIDTable = null;
		}
		protected override void OnRemove(int index, Object obj)
		{
			if (!(typeof(NDiagramCommand).IsInstanceOfType(obj)))
				throw new ArgumentException("obj must be of type NDiagramCommand.", "obj");

			this.m_CmdIDTable = null;
		}
		protected override void OnSet(int index, Object oldobj, Object newobj)
		{
			if (!(typeof(NDiagramCommand).IsInstanceOfType(newobj)))
				throw new ArgumentException("newobj must be of type NDiagramCommand.", "newobj");

			this.m_CmdIDTable = null;
		}
		protected override void OnClear()
		{
			this.m_CmdIDTable = null;
		}
		protected override void OnValidate(object obj)
		{
			if (!(typeof(NDiagramCommand).IsInstanceOfType(obj)))
				throw new ArgumentException("obj must be of type NDiagramCommand.", "obj");
		}

		/// <summary>
		/// Returns the command whose Id equals id, or null. With commands of Id 5 and 7, the first
		/// call builds a table {5, 7}, and later calls reuse it until the list changes.
		/// </summary>
		public NDiagramCommand GetCommandFromId(int id)
		{
			if (this.m_CmdIDTable == null)
			{
				// Built lazily on the first lookup. Two commands with the same Id make
				// Hashtable.Add throw here, and the table is kept only once it is complete.
				Hashtable table = new Hashtable();

				int count = this.Count;
				for(int i = 0; i < count; i++)
				{
					NDiagramCommand item = this[i];

					table.Add(item.Id, item);
				}
				this.m_CmdIDTable = table;
			}

			// The Hashtable indexer yields null for an unknown key, so an Id that no command has
			// gives null.
			return this.m_CmdIDTable[id] as NDiagramCommand;
		}
		
		/// <summary>
		/// Set by UpdateReferences, returned by GetReferenceProvider, and used to forward
		/// ProvideReference requests.
		/// </summary>
		[NonSerialized]
		internal INReferenceProvider m_Provider = null;
		[NonSerialized]
		internal NDiagramCommander m_Commander = null;

        /// <summary>
        /// Maps command Id to command; null means it has not been built since the last change to
        /// the list.
        /// </summary>
        [NonSerialized]
        internal Hashtable m_CmdIDTable = null;
	}
}
