namespace Nevron.Diagram.Editors
{
  #region NOptionsEditor

  /// <summary>
  /// NOptionsEditor represents a control, that is able to edit diagram options
  /// </summary>
  internal class NOptionsEditor : Nevron.Editors.NHostableUserControl
  {
    #region Fields
    private Nevron.Diagram.WinForm.Components.NOptionsCategoryCollection m_Categories;
    private System.Windows.Forms.Panel         panel1;
    private System.Windows.Forms.Splitter      splitter1;
    private System.Windows.Forms.ListView      m_ListView;
    private System.Windows.Forms.PropertyGrid  m_PropertyGrid;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    #endregion

    #region Constructor & Destructor
    public NOptionsEditor()
    {
      // The collection is created before InitializeComponent and the setter rejects null, so
      // m_Categories is never null.
      this.m_Categories = new Nevron.Diagram.WinForm.Components.NOptionsCategoryCollection();

      // Setup components
      this.InitializeComponent();
    }
    #endregion
    #region Designer generated code
    private void InitializeComponent()
    {
      this.m_ListView = new System.Windows.Forms.ListView();
      this.panel1 = new System.Windows.Forms.Panel();
      this.m_PropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ListView
      // 
      this.m_ListView.Dock = System.Windows.Forms.DockStyle.Left;
      this.m_ListView.HideSelection = false;
      this.m_ListView.Location = new System.Drawing.Point(0, 0);
      this.m_ListView.MultiSelect = false;
      this.m_ListView.Name = "m_ListView";
      this.m_ListView.Size = new System.Drawing.Size(144, 296);
      this.m_ListView.TabIndex = 0;
      this.m_ListView.View = System.Windows.Forms.View.SmallIcon;
      this.m_ListView.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectionChange);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.m_PropertyGrid);
      this.panel1.Controls.Add(this.splitter1);
      this.panel1.Controls.Add(this.m_ListView);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(440, 296);
      this.panel1.TabIndex = 1;
      // 
      // m_PropertyGrid
      // 
      this.m_PropertyGrid.CommandsVisibleIfAvailable = true;
      this.m_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_PropertyGrid.LargeButtons = false;
      this.m_PropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.m_PropertyGrid.Location = new System.Drawing.Point(147, 0);
      this.m_PropertyGrid.Name = "PropertyGrid";
      this.m_PropertyGrid.Size = new System.Drawing.Size(293, 296);
      this.m_PropertyGrid.TabIndex = 1;
      this.m_PropertyGrid.Text = "lI1I1IIlIl";
      this.m_PropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.m_PropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(144, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 296);
      this.splitter1.TabIndex = 1;
      this.splitter1.TabStop = false;
      // 
      // NOptionsEditor
      // 
      this.Controls.Add(this.panel1);
      this.Name = "NOptionsEditor";
      this.Size = new System.Drawing.Size(440, 296);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the categories
    /// </summary>
    public Nevron.Diagram.WinForm.Components.NOptionsCategoryCollection Categories
    {
      get
      {
        return this.m_Categories;
      }
      set
      {
        if(null == value)
        {
          throw new System.ArgumentNullException();
        }
        this.m_Categories = value;
      }
    }
    #endregion

    #region Event Handling
    /// <summary>
    /// Invoked when the selection in the list view changes
    /// </summary>
    private void OnListViewSelectionChange(object sender, System.EventArgs e)
    {
      // This event also fires when an item is deselected. With no selection the grid is cleared
      // instead of showing a stale category.
      if(0 == this.m_ListView.SelectedIndices.Count)
      {
        this.m_PropertyGrid.SelectedObject = null;
        return;
      }
      // The list item index is used as a category index. This holds because OnLoad adds one item
      // per category in collection order.
      this.m_PropertyGrid.SelectedObject = this.m_Categories[this.m_ListView.SelectedIndices[0]];
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Returns the form title to be used when this control gets hosted in NFormSelector
    /// </summary>
    public override string GetFormTitle()
    {
      return "Diagram Options";
    }
    /// <summary>
    /// Returns a boolean value determining whether the form being hosted in NFormSelector
    /// is resizable or not
    /// </summary>
    public override bool GetFormSizable()
    {
      return true;
    }
    /// <summary>
    /// Called when the OK button of the NFormSelector that hosts the given NHostableUserControl
    /// has been clicked
    /// </summary>
    public override bool OnFormOKButtonClicked()
    {
      // Commit the editor categories
      this.m_Categories.Update(true);

      return true;
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Called when the loading of the control has been completed
    /// </summary>
    /// <param name="e">An EventArgs that contains the event data.</param>
    protected override void OnLoad(System.EventArgs e)
    {
      base.OnLoad(e);

      // Update the categories
      this.m_Categories.Update(false);
      
      // Add the category names to the list view
      foreach(Nevron.Diagram.WinForm.Components.NOptionsCategory category in this.m_Categories)
      {
        this.m_ListView.Items.Add(category.Name);
      }

      // Select the first item
      if(this.m_ListView.Items.Count > 0)
      {
        // Selecting the first item raises SelectedIndexChanged, which loads that category into the
        // grid.
        this.m_ListView.Items[0].Selected = true;
      }
    }
    #endregion
  }
  #endregion
}
