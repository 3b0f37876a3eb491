namespace Nevron.Diagram.WinForm.Components
{
  #region  NOptionsCategory

  /// <summary>
  /// NOptionsCategory represents a diagram option category
  /// </summary>
  public abstract class NOptionsCategory
  {
    /// <summary>
    /// Subclass constructors assign this field directly, so they bypass the null check in the Name
    /// setter.
    /// </summary>
    internal string     m_Name;

    #region Constructor & Destructor
    public NOptionsCategory()
    {
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the Name property
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Name
    { 
      get
      {
        return m_Name;
      }
      set
      {
        // A null name is rejected because the options editor shows Name as a list view item text.
        if(null == value)
        {
          throw new System.ArgumentNullException();
        }
        m_Name = value;
      }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Updates the category
    /// </summary>
    /// <param name="store">When true the bound diagram object gets updated
    /// from the category otherwise the category gets updated from the diagram</param>
    public abstract void Update(bool store);
    #endregion
  }
  #endregion
  #region  NDrawingDocumentOptionsCategory

  /// <summary>
  /// NDrawingDocumentOptionsCategory represents a diagram options category that
  /// handles the document options
  /// </summary>
  public class NDrawingDocumentOptionsCategory : NOptionsCategory
  {
    #region Fields
    /// <summary>
    /// This is a working copy that the property grid edits. The document is changed only when
    /// Update(true) writes it back, so cancelling leaves the history untouched.
    /// </summary>
    internal int                   m_MaxUndoLevels;
    internal NDrawingDocument      m_Document;
    #endregion

    #region Constructor & Destructor
    public NDrawingDocumentOptionsCategory(NDrawingDocument document)
    {
      this.m_Document    = document;

      // Initialize members
      m_Name             = "Document";
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the document
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public NDrawingDocument Document
    {
      get
      {
        return this.m_Document;
      }
      set
      {
        this.m_Document = value;
      }
    }
    /// <summary>
    /// Gets or sets the max undo levels
    /// </summary>
    [System.ComponentModel.Category("History")]
    [System.ComponentModel.Description("Specifies the maximum number of actions recorded by history")]
    public int MaxUndoLevels
    {
      get
      {
        return m_MaxUndoLevels;
      }
      set
      {
        m_MaxUndoLevels = value;
      }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Updates the category
    /// </summary>
    /// <param name="store">When true the bound diagram object gets updated
    /// from the category otherwise the category gets updated from the diagram</param>
    public override void Update(bool store)
    {
      // With no bound document, Update does nothing in either direction, and the field keeps its
      // previous value.
      if(null == m_Document)
      {
        return;
      }

      // store == true pushes the edited value to the document's history service. false pulls the
      // current value into the category.
      if(store)
      {
        m_Document.HistoryService.MaxUndoLevels = m_MaxUndoLevels;
      }
      else
      {
        m_MaxUndoLevels = m_Document.HistoryService.MaxUndoLevels;
      }
    }
    #endregion
  }
  #endregion
  #region  NDrawingViewOptionsCategory

  /// <summary>
  /// NDrawingViewOptionsCategory represents a diagram options category that
  /// handles the view options
  /// </summary>
  public class NDrawingViewOptionsCategory : NOptionsCategory
  {
    #region Fields
    internal NDrawingView         m_View;
    /// <summary>
    /// These are working copies of the view's selection settings, and they reach the view only
    /// through Update(true).
    /// </summary>
    internal SelectionAnchorMode  m_AnchorMode;
    internal DiagramSelectionMode m_SelectionMode;
    #endregion

    #region Constructor & Destructor
    public NDrawingViewOptionsCategory(NDrawingView view)
    {
      this.m_View        = view;

      // Initialize members
      m_Name             = "View";
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the view
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public NDrawingView View
    {
      get
      {
        return this.m_View;
      }
      set
      {
        this.m_View = value;
      }
    }
    /// <summary>
    /// Gets or sets the anchor mode
    /// </summary>
    [System.ComponentModel.Category("Selection")]
    [System.ComponentModel.Description("Controls the mode in which the selection anchor node is determines")]
    public SelectionAnchorMode AnchorMode
    {
      get
      {
        return m_AnchorMode;
      }
      set
      {
        m_AnchorMode = value;
      }
    }
    /// <summary>
    /// Gets or sets the selection mode
    /// </summary>
    [System.ComponentModel.Category("Selection")]
    [System.ComponentModel.Description("Controls the mode in which the selection operates")]
    public DiagramSelectionMode SelectionMode
    {
      get
      {
        return m_SelectionMode;
      }
      set
      {
        m_SelectionMode = value;
      }
    }
    #endregion
    #region Public Methods
    /// <summary>
    /// Updates the category
    /// </summary>
    /// <param name="store">When true the bound diagram object gets updated
    /// from the category otherwise the category gets updated from the diagram</param>
    public override void Update(bool store)
    {
      // With no bound view, Update does nothing, and both fields keep their previous values.
      if(null == m_View)
      {
        return;
      }

      if(store)
      {
        m_View.Selection.Mode       = m_SelectionMode;
        m_View.Selection.AnchorMode = m_AnchorMode;
      }
      else
      {
        m_SelectionMode = m_View.Selection.Mode;
        m_AnchorMode    = m_View.Selection.AnchorMode;
      }
    }
    #endregion
  }
  #endregion
  #region  NOptionsCategoryCollection

  /// <summary>
  /// NOptionsCategoryCollection represents a collection of NOptionsCategory objects
  /// </summary>
  public class NOptionsCategoryCollection : System.Collections.CollectionBase
  {
    #region Constructor & Destructor
    public NOptionsCategoryCollection()
    {
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets an item from the collection
    /// </summary>
    public NOptionsCategory this[int index]
    {
      get
      {
        // The "as" cast cannot yield null for a stored item, because OnValidate admits only
        // NOptionsCategory instances.
        return List[index] as NOptionsCategory;
      }
      set
      {
        List[index] = value;
      }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Adds a NOptionsCategory to the collection
    /// </summary>
    /// <param name="category">NOptionsCategory to add to the collection</param>
    public int Add(NOptionsCategory category)
    {
      return List.Add(category);
    }
    /// <summary>
    /// Gets the index of a NOptionsCategory in the collection
    /// </summary>
    /// <param name="category">NOptionsCategory for which to get its index</param>
    public int IndexOf(NOptionsCategory category)
    {
      return List.IndexOf(category);
    }
    /// <summary>
    /// Inserts a NOptionsCategory to the collection
    /// </summary>
    /// <param name="index">The position to insert the item at</param>
    /// <param name="category">NOptionsCategory to insert to the collection</param>
    public void Insert(int index, NOptionsCategory category)
    {
      List.Insert(index, category);
    }
    /// <summary>
    /// Removes a NOptionsCategory from the collection
    /// </summary>
    /// <param name="category">NOptionsCategory to remove from the collection</param>
    public void Remove(NOptionsCategory category)
    {
      List.Remove(category);
    }
    /// <summary>
    /// Determines if a NOptionsCategory exists in the collection
    /// </summary>
    public bool Contains(NOptionsCategory category)
    {
      return List.Contains(category);
    }
    /// <summary>
    /// Updates all categories in the collection
    /// </summary>
    public void Update(bool store)
    {
      // Categories are updated in collection order. One category's exception stops the loop, so
      // later categories are left unchanged.
      for(int i = 0; i < this.Count; i++)
      {
        this[i].Update(store);
      }
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// Called when an item gets inserted
    /// </summary>
    protected override void OnInsert(int index, object obj)
    {
      // IsInstanceOfType returns false for null, so null entries are rejected as well as objects
      // of other types.
      if(!typeof(NOptionsCategory).IsInstanceOfType(obj))
      {
        throw new System.ArgumentException("obj must be of type NOptionsCategory.", "obj");
      }
    }
    /// <summary>
    /// Called when an item gets removed
    /// </summary>
    protected override void OnRemove(int index, object obj)
    {
      if(!typeof(NOptionsCategory).IsInstanceOfType(obj))
      {
        throw new System.ArgumentException("obj must be of type NOptionsCategory.", "obj");
      }
    }
    /// <summary>
    /// Called when an item gets set
    /// </summary>
    protected override void OnSet(int index, object oldobj, object newobj)
    {
      if(!typeof(NOptionsCategory).IsInstanceOfType(newobj))
      {
        throw new System.ArgumentException("newobj must be of type NOptionsCategory.", "newobj");
      }
    }
    /// <summary>
    /// Called when an item gets validated
    /// </summary>
    protected override void OnValidate(object obj)
    {
      // CollectionBase calls OnValidate before insert, set and remove, so every stored item is a
      // non-null NOptionsCategory.
      if(!typeof(NOptionsCategory).IsInstanceOfType(obj))
      {
        throw new System.ArgumentException("obj must be of type NOptionsCategory.", "obj");
      }
    }
    #endregion
  }
  #endregion
}
