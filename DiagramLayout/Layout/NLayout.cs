using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Nevron;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.DataStructures;
using Nevron.Filters;
using Nevron.Reflection;
using Nevron.GraphicsCore;
using Nevron.Diagram.Filters;

namespace Nevron.Diagram.Layout
{
	#region NLayout
	//_____________________________________________________________________________________
	/// <summary>
	/// Abstract superclass for all layouts like grid layout, force directed layout and other. 
	/// A layout CAN operate on one document, on a part of a document or on a set
	/// of Nevrons that are not on a document
	/// </summary>
	public abstract class NLayout:
		ICloneable,
		INResolution,
		INMeasurementUnit,
		INMeasurements
	{
		#region Constructors
		public NLayout()
		{
			this.m_Document = null;
			this.Initialize();
		}
		public NLayout(NDocument document)
		{
			this.m_Document = document;
			this.Initialize();
		}
		#endregion

		#region ICloneable implementation
		//_____________________________________________________________________________________
		public object Clone()
		{
			// The deep clone follows the serialization schema, and m_Document is NonSerialized, so
			// the reference is copied back by hand to keep the clone on the same document.
			NLayout ret = (NLayout)NReflector.DeepClone(this, 
				NReflectionSchemaMask.Serialization, 
				NReflectionSchemaMask.ForceClonePerCloneableObject);
			ret.m_Document = m_Document;
			return ret;
		}
		#endregion

		#region INResolution implementation
		//_____________________________________________________________________________________
		[Browsable(false)]
		public float Resolution
		{ 
			get
			{ return m_Resolution; } 
			set
			{
				// Setting the same resolution is a no-op; no conversion is tied to the resolution
				// itself.
				if (m_Resolution.Equals(value))
					return;

				m_Resolution = value;
			}
		}
		#endregion

		#region INMeasurementUnit implementation
		//_____________________________________________________________________________________
		[Browsable(false)]
		public NMeasurementUnit MeasurementUnit
		{
			get
			{ return m_MeasurementUnit; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				// A unit change converts every stored length first, so values keep their physical
				// size. For example, 300 px at 96 dpi stays the same distance in the new unit.
				if (m_MeasurementUnit.Equals(value))
					return;

				//convert
				NMeasurementUnitConverter converter = new NMeasurementUnitConverter(m_Resolution, m_Resolution);
				// The fields are converted from the old unit before m_MeasurementUnit is
				// overwritten. Reversing these steps would lose the source unit.
				this.ConvertMeasurementUnit(converter, m_MeasurementUnit, value);

				//store
				m_MeasurementUnit = value;
			}
		}
		//_____________________________________________________________________________________
		public virtual void ConvertMeasurementUnit(NMeasurementUnitConverter converter, NMeasurementUnit from, NMeasurementUnit to)
		{
			m_ItemLayout.ConvertMeasurementUnit(converter, from, to);
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// The name of the layout
		/// </summary>
		[Browsable(false)]
		public string Name
		{
			get{return m_Name;}
			set{m_Name = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// The document on which the layout operates
		/// </summary>
		[Browsable(false)]
		public NDocument Document
		{
			get{return m_Document;}
			set{m_Document = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets / Sets the NItemLayout that will be used once the layout algorithm 
		/// has concluded. The algorithm itself positions the items in such way that
		/// the layout criteria is met. 
		/// </summary>
		[Category("Position")]
		[Description("Gets/sets the item layout used for the final arrangement of the items")]
		public NItemLayout ItemLayout
		{ 
			get{return m_ItemLayout;} 
			set
			{ 
				if (value == null)
					throw new ArgumentNullException();
				m_ItemLayout = value; 
			}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Specifies whether the algorithm effect on the layouted nodes must be animated
		/// </summary>
		[DefaultValue(false)]
		[Category("Animation")]
		[Description("Specifies whether the algorithm effect on the layouted nodes must be animated")]
		public bool Animate
		{ 
			get{return m_Animate;} 
			set{m_Animate = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets / Sets the number of animation frames to be used by the
		/// animation algorithm. 
		/// </summary>
		[DefaultValue((uint)20)]
		[Category("Animation")]
		[Description("Defines the animation frames count, if the Animate property is set to true")]
		public uint AnimationFrames
		{
			get{return m_AnimationFrames;} 
			set
			{
				// At least 2 frames are needed because the animation loop runs i = 1 .. frames-1.
				// With 2 it draws one intermediate frame at t = 0.5.
				if (value <= 1u)
					throw new Exception("Value needs to be larger than 1");

				m_AnimationFrames = value; 
			}
		}
		#endregion

		#region Public Methods
		//_____________________________________________________________________________________
		/// <summary>
		/// Shows the layout dialog.
		/// </summary>
		/// <param name="nodes">List of modified nodes.</param>
		/// <returns>Whether the user accepted changes.</returns> 
		public virtual bool ShowDialog(NNodeList nodes)
		{
			Nevron.Diagram.Editors.LayoutEditorPage layoutPage = new Nevron.Diagram.Editors.LayoutEditorPage(this, nodes);
			
			// Only OK counts as acceptance. Cancel, or closing the form after Apply, still returns
			// false even though the nodes may already have moved.
			return layoutPage.ShowInHostForm() == System.Windows.Forms.DialogResult.OK;
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Returns whether the layout can layout the given nodes.
		/// </summary>
		/// <param name="nodes">Nodes.</param>
		/// <returns>Whether the layout can layout the given nodes.</returns>
		public virtual bool CanLayout(NNodeList nodes)
		{
			if(nodes == null)
				throw new ArgumentNullException("nodes");

			// A null list throws, while an empty list or one with no matching nodes returns false.
			return nodes.FilterCount(this.GetLayoutFilter()) != 0;
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets a filter defining the nodes that the current layout can layout.
		/// </summary>
		/// <returns>NFilter.</returns>		
		public virtual NFilter GetLayoutFilter()
		{
			// A node must have valid bounds and be allowed to move on both axes. Subclasses extend
			// this AND filter instead of replacing it.
			NAndFilter andFilter = new NAndFilter();
			andFilter.Add(NFilters.ValidBounds);
			andFilter.Add(NFilters.PermissionMoveX);
			andFilter.Add(NFilters.PermissionMoveY);

			return andFilter;
		}
		#endregion

		#region Protected Methods

		#region Layout
		//_____________________________________________________________________________________
		/// <summary>
		/// Performs the layout.
		/// </summary>
		/// <param name="nodes">Nodes to be layouted.</param>
		/// <returns>True for success.</returns>
		public abstract bool Layout(NNodeList nodes);
		#endregion

		#region CreateItems
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets the items collection.
		/// </summary>
		/// <value>The items collection.</value>
		protected NLayoutItemCollection Items
		{
			get{return m_Items;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Creates the layout items from the nodes.
		/// </summary>
		/// <param name="nodes">Nodes.</param>
		protected virtual void CreateItems(NNodeList nodes)
		{
			// The collection is rebuilt on every call, so items from an earlier run are never
			// reused.
			this.m_Items = new NLayoutItemCollection();

			NNodeList filtered = nodes.Filter(this.GetLayoutFilter());
			
			for(int i = 0, count = filtered.Count; i < count; i++)
			{
				//create a layout item
				NNodeLayoutItem layoutItem = new NNodeLayoutItem(filtered[i]);

				//add it to the collection
				m_Items.Add(layoutItem);
			}

			//update the layout items from the dom
			m_Items.UpdateFromDOM();
		}
		#endregion

		#region UpdateDOM
		//_____________________________________________________________________________________
		protected virtual void UpdateDOM()
		{
			NDocumentHistoryService historyService = null;
			NDocumentEventSinkService eventSinkService = null;

			if(m_Document != null)
			{
				//try to get these services
				 historyService = m_Document.HistoryService;
				 eventSinkService = m_Document.EventSinkService;

				//wrap this in a update - that way the views
				//won't be repainted until the document sends
				//update ended event
				m_Document.BeginUpdate();            
			}

			//run the animation
			if(m_Animate)
			{				
				//pause the event cache (if any)
				if(eventSinkService != null)
					eventSinkService.Pause();

				//start animation
				m_Items.StartAnimation();

				// Frames run for t = 1/n .. (n-1)/n. The final position comes from EndAnimation
				// and UpdateDOM, not from a frame at t = 1. With 20 frames, t goes 0.05, 0.10 ..
				// 0.95.
				for(uint i = 1; i < m_AnimationFrames; i ++)
				{
					//calculate parameter t
					float t = i / (float)m_AnimationFrames;
					
					//animate
					m_Items.Animate(t);

					//playback callback
					this.OnAnimationFrame();

					//after the first iteration - pause the history 
					//(if any)
					if(i == 1 && historyService != null)
						historyService.Pause();

					//refresh the document
					if(m_Document != null)
						m_Document.SmartRefreshAllViews();
				}

				//end animation
				m_Items.EndAnimation();

				//resume the history service
				if(historyService != null)
					historyService.Resume();

				//resume the event cache (if any)
				if(eventSinkService != null)
					eventSinkService.Resume();
			}
				
			//update the items
			m_Items.UpdateDOM();

			if(m_Document != null)
			{
				//end the update
				m_Document.EndUpdate();
			}

			//finalize layout
			this.OnFinalizeLayout();
		}
		//_____________________________________________________________________________________
		protected virtual void OnAnimationFrame()
		{}
		//_____________________________________________________________________________________
		protected virtual void OnFinalizeLayout()
		{}
		#endregion

		#region TransactionSupport
		//_____________________________________________________________________________________
		protected virtual void StartTransaction(string description)
		{
			if(m_Document != null)
				m_Document.StartTransaction(description);
		}
		//_____________________________________________________________________________________
		protected virtual bool Commit()
		{
			// Without a document there is no transaction, so Commit reports false.
			if(m_Document == null)
				return false;

			return m_Document.Commit();
		}
		//_____________________________________________________________________________________
		protected virtual void Rollback()
		{
			if(m_Document != null)
				m_Document.Rollback();
		}
		#endregion
		#endregion

		#region Private Methods
		//_____________________________________________________________________________________
		private void Initialize()
		{
			//licensing
			NLicenseManager.Instance.Diagram.RequestTypeInstantiationPermission(typeof(NLayout), PlatformType.WinForm, EditionType.Enterprise);

			// The item layout is created here, so the ItemLayout property and
			// ConvertMeasurementUnit never see null on a new instance.
			m_ItemLayout = new NItemLayout();
			m_MeasurementUnit = NGraphicsUnit.Pixel;
			// The defaults are pixels at 96 dpi, and unit conversions are based on this pair.
			m_Resolution = 96;
			m_Animate = false;
			m_AnimationFrames = 20;
		}
		#endregion

		#region Fields
		internal NItemLayout m_ItemLayout;
		internal NMeasurementUnit m_MeasurementUnit;
		internal float m_Resolution;
		internal bool m_Animate;
		internal uint m_AnimationFrames;
		internal string m_Name;

		/// <summary>
		/// Items and the document are runtime-only state. They are excluded from serialization and
		/// therefore from Clone.
		/// </summary>
		[NonSerialized]
		internal NLayoutItemCollection	m_Items;
		[NonSerialized]
		[NReferenceField]
		internal NDocument				m_Document;
		#endregion
	}
	#endregion //NLayout

	#region NForceDirectedLayout
	//_____________________________________________________________________________________
	/// <summary>
	/// Defines a force directed layout. 
	/// </summary>
	public class NForceDirectedLayout:NLayout
	{
		#region Constructors
		//_____________________________________________________________________________________
		public NForceDirectedLayout()
		{
			m_Name = "Force directed layout";
		}
		//_____________________________________________________________________________________
		public NForceDirectedLayout(NDocument document)
			: base(document)
		{
			m_Name = "Force directed layout";
		}
		#endregion

		#region Measurments
		//_____________________________________________________________________________________
		/// <summary>
		/// Converts the specified converter.
		/// </summary>
		/// <param name="converter">Converter.</param>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		public override void ConvertMeasurementUnit(NMeasurementUnitConverter converter, NMeasurementUnit from, NMeasurementUnit to)
		{
			//base conversion
			base.ConvertMeasurementUnit (converter, from, to);

			//convert fileds
			m_SpringLength = converter.ConvertX(from, to, m_SpringLength);
			m_ElectricalRepulsion = converter.ConvertX(from, to, m_ElectricalRepulsion);
			m_MinDelta = converter.ConvertX(from, to, m_MinDelta);
			// The force limits are converted per axis as points, because they hold separate X and
			// Y thresholds.
			m_StopForce = converter.ConvertPoint(from, to, m_StopForce);
			m_MaxForce = converter.ConvertPoint(from, to, m_MaxForce);
			m_RandomizeRadius = converter.ConvertX(from, to, m_RandomizeRadius);
		}
		#endregion

		#region Layout Methods
		//_____________________________________________________________________________________
		/// <summary>
		/// Performs force directed layout of a set of Nevrons.
		/// </summary>
		/// <param name="nodes">Nevrons that need to be layouted. Only graph vertex
		/// Nevrons are force directed layouted.</param>
		/// <returns>False if there are no valid nodes to be layouted or the layout failed.</returns>
		public override bool Layout(NNodeList nodes)
		{
			// This returns false before touching the cursor or starting a transaction when no node
			// qualifies.
			if(!this.CanLayout(nodes))
				return false;

			//SET WAIT CURSOR
			System.Windows.Forms.Cursor lastCursor = System.Windows.Forms.Cursor.Current;
			// The cursor is put back on both the success path and the failure path.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//Start the transaction
			this.StartTransaction(NDLR.TransactionForceDirectedLayout);
			try
			{
				//CREATE ITEMS
				//--------------------------------------------------------
				this.CreateItems(nodes);

				//LAYOUT ITEMS
				//--------------------------------------------------------
				for(int iItem = 0; iItem < m_Items.Count; iItem ++)
				{
					// The overridden CreateItems adds only NGraphLayoutItem instances, so this
					// cast is expected to succeed.
					NGraphLayoutItem graphItem = m_Items[iItem] as NGraphLayoutItem;
					graphItem.Layout(this);
				}
								
				//LAYOUT BOUNDS
				//--------------------------------------------------------
				if(!m_PreserveNodesPositions)
					m_ItemLayout.Layout(m_Items);

				//UPDATE THE DOM
				//--------------------------------------------------------
				this.UpdateDOM();
			}
			catch(System.Exception ex)
			{
				// The failure is reported to the user, the changes are rolled back, and the method
				// returns false instead of rethrowing.
				System.Windows.Forms.MessageBox.Show("Force directed layout failed. Exception was: " + ex.Message);
				
				//rollback the transaction
				this.Rollback();

				//set last (original) cursor
				System.Windows.Forms.Cursor.Current = lastCursor;

				return false;
			}

			//Commit to the document
			this.Commit();

			//set last (original) cursor
			System.Windows.Forms.Cursor.Current = lastCursor;

			return true;
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets the layout filter.
		/// </summary>
		/// <returns>NFilter.</returns>
		public override NFilter GetLayoutFilter()
		{
			// The base filter is always an NAndFilter. Graph vertices are added as one more
			// required condition.
			NAndFilter layoutFilter = base.GetLayoutFilter() as NAndFilter;

			layoutFilter.Add(NFilters.GraphVertex);

			return layoutFilter;
		}
		#endregion

		#region Overriden Methods
		//_____________________________________________________________________________________
		/// <summary>
		/// Creates the layout items.
		/// </summary>
		/// <param name="nodes">Nodes.</param>
		protected override void CreateItems(NNodeList nodes)
		{
			m_Items = new NLayoutItemCollection();

			//create graphs
			NGraph[] graphs = NGraph.FromShapes(nodes);
 
			//create graph layout items
			for(int i = 0; i < graphs.Length; i ++)
				m_Items.Add(new NGraphLayoutItem(graphs[i]));

			//check whether any nodes need to be locked
			if(m_PreserveNodesPositions)
			{
				// Each node passed in is looked up in every graph. A node that has no vertex, such
				// as an edge or unconnected shape, is skipped.
				for(int j = 0; j < nodes.Count; j ++)
				{
					NGraphVertex vertex = null;
	
					//find the graph containing the node
					for(int iItem = 0; iItem < m_Items.Count; iItem ++)
					{
						NGraphLayoutItem graphItem = m_Items[iItem] as NGraphLayoutItem;
						vertex = graphItem.m_Graph.GetPartFromShape(nodes[j] as NShape) as NGraphVertex;

						if(vertex != null)
							break;
					}

					if(vertex == null)
						continue;

					// Locking is stored on the vertex Tag, which the graph item is expected to
					// have filled with NGraphVertexData.
					NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;
					vertexData.Locked = true;
				}
			}

			//update items from dom - the vertex sizes are used for
			//initial placement
			m_Items.UpdateFromDOM();

			//initialize random position
			if(m_RandomizePositions)
			{
				for(int iItem = 0; iItem < m_Items.Count; iItem ++)
				{
					NGraphLayoutItem graphItem = m_Items[iItem] as NGraphLayoutItem;
					// The radius is in the current measurement unit and is converted together with
					// the other lengths.
					graphItem.RandomizePositions(this.m_RandomizeRadius);
				}
			}
		}
		#endregion

		#region Properties

		#region Force Directed Properties

		#region Force Model
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the spring length.
		/// </summary>
		[Description("Gets/sets the spring length")]
		[Category("Force model")]
		public float SpringLength
		{ 
			get{ return m_SpringLength; } 
			set{ m_SpringLength = value; }
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the spring stiffness.
		/// </summary>
		[DefaultValue(1)]
		[Description("Gets/sets the spring stiffness")]
		[Category("Force model")]
		public float SpringStiffness
		{ 
			get{ return m_SpringStiffness; } 
			set{m_SpringStiffness = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the electrical repulsion.
		/// </summary>
		[Description("Gets/sets the electrical repulsion")]
		[Category("Force model")]
		public float ElectricalRepulsion
		{ 
			get{ return m_ElectricalRepulsion; } 
			set{ m_ElectricalRepulsion = value; }
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the force magnitude factor.
		/// </summary>
		[DefaultValue( 0.05f )]
		[Description("Gets/sets the force magnitude factor")]
		[Category("Force model")]
		public float ForceMagnitudeFactor
		{
			get{return m_ForceMagnitudeFactor;}
			set{m_ForceMagnitudeFactor = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Specifies whether the spring force is logarithmic.
		/// </summary>
		[DefaultValue(false)]
		[Description("Specifies whether the spring force is logarithmic")]
		[Category("Force model")]
		public bool LogarithmicSprings
		{ 
			get{ return m_LogarithmicSprings; } 
			set{ m_LogarithmicSprings = value; }
		}
		#endregion

		#region Stop
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets / sets the MaxIterations in which the layout
		/// must try to reach equilibrium (stop) 
		/// </summary>
		[DefaultValue(500)]
		[Category("Stop")]
		[Description("Gets/sets the maximum iterations in which the layout must try to reach equilibrium")]
		public int MaxIterations
		{ 
			get{return m_MaxIterations;} 
			set{m_MaxIterations = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets / Sets the largest force that will cause the layout to
		/// to conclude (stop iterations). 
		/// </summary>
		[Editor(typeof(Nevron.Editors.lIlIII1Il), typeof(UITypeEditor))]
		[Description("Gets/sets the stop force ")]
		[Category("Stop")]
		public NPointF StopForce	
		{
			get{return m_StopForce;}
			set{m_StopForce = value;}
		}
		#endregion
		#region Position
		//_____________________________________________________________________________________
		/// <summary>
		/// Specifies whether the nodes passed to the layout must remain on their current positions
		/// </summary>
		[Category("Position")]
		[Description("Specifies whether the nodes passed to the layout must remain on their current positions")]
		[DefaultValue(false)]
		public bool PreserveNodesPositions
		{ 
			get{ return m_PreserveNodesPositions; }
			set{ m_PreserveNodesPositions = value; }
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the minimal allowed distance between vertices
		/// </summary>
		[Category("Position")]
		[Description("Gets/sets the minimal allowed distance between vertices")]
		public float MinDelta
		{			
			get{return m_MinDelta;} 
			set
			{
				// Zero and negative values are rejected. Other lengths have no such check.
				if(value <= 0)
					throw new ArgumentException("The min delta cannot be negative or 0");

				m_MinDelta = value;
			}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the max force.
		/// </summary>
		[Editor(typeof(Nevron.Editors.lIlIII1Il), typeof(UITypeEditor))]
		[Description("Gets/sets the max force")]
		[Category("Force model")]
		public NPointF MaxForce
		{
			get{return m_MaxForce;}
			set{m_MaxForce = value;}
		}
		//_____________________________________________________________________________________
		/// <summary>
		/// Specifies whether the vertex positions must be randomized
		/// before the force directed layout is applied.
		/// </summary>
		[DefaultValue(false)]
		[Description("Specifies whether the vertex positions must be randomized before the force directed layout is applied")]
		[Category("Position")]
		public bool RandomizePositions
		{
			get{return m_RandomizePositions;}
			set{m_RandomizePositions=value;}
		}
		#endregion
		#endregion

		#endregion

		#region Fields
		internal float			m_SpringLength = 300;
		internal float			m_SpringStiffness = 1;
		/// <summary>
		/// 30 * 1000 = 30000. Like the other lengths, it is rescaled when the measurement unit
		/// changes.
		/// </summary>
		internal float			m_ElectricalRepulsion = 30 * 1000;
		internal float			m_ForceMagnitudeFactor = 0.05f;
		internal float			m_MinDelta = 1;

		internal NPointF		m_MaxForce = new NPointF(100, 100);
		internal NPointF		m_StopForce = new NPointF(0.1f, 0.1f);

		/// <summary>
		/// 100 * 5 = 500, which matches the DefaultValue on MaxIterations.
		/// </summary>
		internal int			m_MaxIterations = 100*5;

		internal bool			m_LogarithmicSprings = false;
		internal bool			m_RandomizePositions = false;
		internal float			m_RandomizeRadius = 100f;
		internal bool			m_PreserveNodesPositions = false;
		#endregion
	}
	#endregion

	#region NLayoutItem
	//_____________________________________________________________________________________
	/// <summary>
	/// Abstract superclass for an element that is supported by layout.
	/// </summary>
	public abstract class NLayoutItem
	{
		#region Constructor
		//_____________________________________________________________________________________
		public NLayoutItem()
		{ }
		#endregion

		#region Public Methods
		//_____________________________________________________________________________________
		/// <summary>
		/// Updates the item from the underlying DOM Nevron/s.
		/// </summary>
		public abstract void UpdateFromDOM();
		//_____________________________________________________________________________________
		/// <summary>
		/// Updates the underlying DOM Nevron/s from the item.
		/// </summary>
		public abstract void UpdateDOM();
		//_____________________________________________________________________________________
		/// <summary>
		/// Starts animation.
		/// </summary>
		public virtual void StartAnimation()
		{ }
		//_____________________________________________________________________________________
		/// <summary>
		/// Animates the specified percent.
		/// </summary>
		/// <param name="percent">Percent.</param>
		public virtual void Animate(float percent)
		{ }
		//_____________________________________________________________________________________
		/// <summary>
		/// Ends animation.
		/// </summary>
		public virtual void EndAnimation()
		{ }
		//_____________________________________________________________________________________
		/// <summary>
		/// Translates the specified dx.
		/// </summary>
		/// <param name="dx">Dx.</param>
		/// <param name="dy">Dy.</param>
		public abstract void Translate(float dx, float dy);
		//_____________________________________________________________________________________
		/// <summary>
		/// Aligns the content to the item bounds.
		/// </summary>
		/// <param name="alignment">Alignment.</param>
		public virtual void AlignContentToItemBounds(System.Drawing.ContentAlignment alignment)
		{
			NPointF newPosition = NPointF.Empty;

			NRectangleF contentBounds = this.ContentBounds;
			// An alignment that is not listed leaves newPosition at Empty, so the content is moved
			// to the origin.
			switch(alignment)
			{
				case ContentAlignment.BottomCenter:
					newPosition = new NPointF(
						m_ItemBounds.X + (m_ItemBounds.Width - contentBounds.Width)/2, 
						m_ItemBounds.Bottom - contentBounds.Height);
					break;
				case ContentAlignment.BottomLeft:
					newPosition = new NPointF(
						m_ItemBounds.X, 
						m_ItemBounds.Bottom - contentBounds.Height);
					break;
				case ContentAlignment.BottomRight:
					newPosition = new NPointF(
						m_ItemBounds.Right - contentBounds.Width, 
						m_ItemBounds.Bottom - contentBounds.Height);
					break;
				case ContentAlignment.MiddleCenter:
					newPosition = new NPointF(
						m_ItemBounds.X + (m_ItemBounds.Width - contentBounds.Width)/2, 
						m_ItemBounds.Y + (m_ItemBounds.Height - contentBounds.Height)/2);
					break;
				case ContentAlignment.MiddleLeft:
					newPosition = new NPointF(
						m_ItemBounds.X, 
						m_ItemBounds.Y + (m_ItemBounds.Height - contentBounds.Height)/2);
					break;
				case ContentAlignment.MiddleRight:
					newPosition = new NPointF(
						m_ItemBounds.Right - contentBounds.Width, 
						m_ItemBounds.Y + (m_ItemBounds.Height - contentBounds.Height)/2);
					break;
				case ContentAlignment.TopCenter:
					newPosition = new NPointF(
						m_ItemBounds.X + (m_ItemBounds.Width - contentBounds.Width)/2, m_ItemBounds.Y);
					break;
				case ContentAlignment.TopLeft:
					newPosition = new NPointF(m_ItemBounds.X, m_ItemBounds.Y);
					break;
				case ContentAlignment.TopRight:
					newPosition = new NPointF(m_ItemBounds.Right - contentBounds.Width, m_ItemBounds.Y);
					break;
			}

			// The item moves by the offset between the content's current corner and its target
			// corner, so its size is kept.
			this.Translate(newPosition.X - contentBounds.X, newPosition.Y - contentBounds.Y);
		}
		#endregion
		#region Abstract Properties
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets the user content bounds (the area used by the node or graph)
		/// </summary>
		public abstract NRectangleF ContentBounds{get;}
		#endregion
		#region Public Properties
		//_____________________________________________________________________________________
		/// <summary>
		/// Gets/sets the item bounds (the area used to layout the given item)
		/// </summary>
		public NRectangleF ItemBounds
		{
			get{return m_ItemBounds;}
			set{m_ItemBounds = value;}
		}
		#endregion

		#region Public Fields
		internal NRectangleF m_ItemBounds;
		#endregion
	}
	#endregion //NLayoutItem
}
