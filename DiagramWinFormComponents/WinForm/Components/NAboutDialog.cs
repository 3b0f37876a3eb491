namespace Nevron.Diagram.WinForm.Components
{
  #region  NAboutDialog

  /// <summary>
  /// Summary description for NAboutDialog.
  /// </summary>
  public class NAboutDialog : Nevron.UI.WinForm.Controls.NForm
  {
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label copyrightLabel;
    private System.Windows.Forms.LinkLabel linkLabel;
    private Nevron.UI.WinForm.Controls.NButton m_CloseButton;
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    #region Constructor & Destructor
    public NAboutDialog() 
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();

      //
      // Disable form resizing and the caption image
      //
      this.ShowCaptionImage = false;
      // Combined with the FixedDialog border and the hidden maximize and minimize boxes set by the
      // designer code, this keeps the dialog at one size.
      this.Sizable          = false;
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
      base.Dispose( disposing );
    }
    #endregion

    #region Designer generated code
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NAboutDialog));
      this.m_CloseButton = new Nevron.UI.WinForm.Controls.NButton();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.copyrightLabel = new System.Windows.Forms.Label();
      this.linkLabel = new System.Windows.Forms.LinkLabel();
      this.SuspendLayout();
      // 
      // m_CloseButton
      // 
      this.m_CloseButton.Location = new System.Drawing.Point(229, 152);
      this.m_CloseButton.Name = "m_CloseButton";
      this.m_CloseButton.TabIndex = 0;
      this.m_CloseButton.Text = "Close";
      this.m_CloseButton.Click += new System.EventHandler(this.OnCloseButtonClicked);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(16, 16);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(80, 80);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox1.TabIndex = 1;
      this.pictureBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.label1.Location = new System.Drawing.Point(112, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(192, 23);
      this.label1.TabIndex = 2;
      this.label1.Text = "Nevron Diagram for .NET";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // copyrightLabel
      // 
      this.copyrightLabel.Location = new System.Drawing.Point(112, 51);
      this.copyrightLabel.Name = "copyrightLabel";
      this.copyrightLabel.Size = new System.Drawing.Size(192, 56);
      this.copyrightLabel.TabIndex = 3;
      this.copyrightLabel.Text = "Copyright© 1998-2007 Nevron.\nAll rights reserved.";
      this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // linkLabel
      // 
      this.linkLabel.Location = new System.Drawing.Point(112, 119);
      this.linkLabel.Name = "linkLabel";
      this.linkLabel.Size = new System.Drawing.Size(192, 16);
      this.linkLabel.TabIndex = 4;
      this.linkLabel.TabStop = true;
      this.linkLabel.Text = "Visit Nevron Website";
      this.linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // NAboutDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(314, 183);
      this.Controls.Add(this.linkLabel);
      this.Controls.Add(this.copyrightLabel);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.m_CloseButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NAboutDialog";
      this.ShowInTaskbar = false;
      this.Text = "About Nevron Diagram for .NET";
      this.Load += new System.EventHandler(this.OnDialogLoad);
      this.ResumeLayout(false);

    }
    #endregion

    #region Event Handling
    private void OnCloseButtonClicked(object sender, System.EventArgs e)
    {
      this.Close();
    }
    /// <summary>
    /// The link starts at 0 and is as long as the label text, so the whole caption is one clickable
    /// link.
    /// </summary>
    private void OnDialogLoad(object sender, System.EventArgs e)
    {
      // Apply the active palette
      Nevron.UI.WinForm.Controls.NUIManager.ApplyPalette(this);

      // Add a visit link
      this.linkLabel.Links.Add(0, this.linkLabel.Text.Length, "www.vendor.example");
    }
    /// <summary>
    /// The link's LinkData is the string added in OnDialogLoad.
    /// </summary>
    private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // Mark as visited
      this.linkLabel.Links[this.linkLabel.Links.IndexOf(e.Link)].Visited = true; 

      // Go to the site
      string url = e.Link.LinkData as string;
      System.Diagnostics.Process.Start(url);
    }
    #endregion
  }
  #endregion
}
