/*
 * Lets the user pick an assembly and a skin embedded in it. OnBrowse feeds the chosen file to
 * LoadAssembly, which keeps the assembly in m_Assembly and lists the resource names that LoadSkin
 * accepts. OnOk loads the selected name again through LoadSkin and stores it in m_Skin for the
 * Skin property. LoadSkin therefore needs LoadAssembly to have run first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Picks an assembly, lists the skins embedded in it (XML resources that load as a skin) and
	/// returns the chosen one as Skin.
	/// </summary>
	internal class NLoadAssemblyDialog : Form
	{
		#region Constructors

		internal NLoadAssemblyDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Lists the embedded XML resources of the assembly that load as a skin.
		/// </summary>
		internal void LoadAssembly(string path)
		{
			m_PathBox.Text = path;
			m_SkinList.Items.Clear();
			// LoadFile takes only an absolute path, hence GetFullPath; a file that is no assembly
			// throws BadImageFormatException, which OnBrowse reports.
			m_Assembly = Assembly.LoadFile(Path.GetFullPath(path));

			foreach(string name in m_Assembly.GetManifestResourceNames())
			{
				if(name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) && LoadSkin(name) != null)
					m_SkinList.Items.Add(name);
			}
		}

		/// <summary>
		/// Loads a resource of the assembly as a skin; returns null when it is no skin.
		/// </summary>
		internal NSkin LoadSkin(string resourceName)
		{
			// The resource is copied to a temp file for skin.Load, and the finally block deletes
			// that file on every path.
			string file = Path.GetTempFileName();
			try
			{
				using(Stream stream = m_Assembly.GetManifestResourceStream(resourceName))
				using(FileStream output = File.Create(file))
					stream.CopyTo(output);

				NSkin skin = new NSkin();
				skin.Load(file);
				return skin;
			}
			catch(FormatException)
			{
				return null;
			}
			catch(System.Xml.XmlException)
			{
				return null;
			}
			finally
			{
				File.Delete(file);
			}
		}

		#endregion

		#region Handlers

		private void OnBrowse(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = "Select Assembly:";
			dialog.Filter = "Assemblies (*.dll;*.exe)|*.dll;*.exe";
			if(dialog.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				LoadAssembly(dialog.FileName);
			}
			catch(BadImageFormatException)
			{
				MessageBox.Show(dialog.FileName + " is not an assembly.", Text);
			}
		}

		private void OnOk(object sender, EventArgs e)
		{
			// With nothing selected, m_Skin keeps its earlier value; the button's DialogResult
			// closes the dialog either way.
			if(m_SkinList.SelectedItem != null)
				m_Skin = LoadSkin((string)m_SkinList.SelectedItem);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The chosen skin, or null when none was chosen.
		/// </summary>
		internal NSkin Skin
		{
			get
			{
				return m_Skin;
			}
		}

		#endregion

		#region Generated Code

		private void InitializeComponent()
		{
			this.m_PathBox = new TextBox();
			this.m_BrowseButton = new Button();
			this.m_SkinList = new ListBox();
			this.m_OkButton = new Button();
			this.m_CancelButton = new Button();
			this.SuspendLayout();
			// 
			// m_PathBox
			// 
			this.m_PathBox.Location = new Point(8, 8);
			this.m_PathBox.Name = "m_PathBox";
			this.m_PathBox.ReadOnly = true;
			this.m_PathBox.Size = new Size(272, 20);
			// 
			// m_BrowseButton
			// 
			this.m_BrowseButton.Location = new Point(288, 6);
			this.m_BrowseButton.Name = "m_BrowseButton";
			this.m_BrowseButton.Size = new Size(80, 24);
			this.m_BrowseButton.Text = "Browse...";
			this.m_BrowseButton.Click += new EventHandler(this.OnBrowse);
			// 
			// m_SkinList
			// 
			this.m_SkinList.Location = new Point(8, 40);
			this.m_SkinList.Name = "m_SkinList";
			this.m_SkinList.Size = new Size(360, 160);
			// 
			// m_OkButton
			// 
			this.m_OkButton.DialogResult = DialogResult.OK;
			this.m_OkButton.Location = new Point(208, 208);
			this.m_OkButton.Name = "m_OkButton";
			this.m_OkButton.Size = new Size(75, 24);
			this.m_OkButton.Text = "OK";
			this.m_OkButton.Click += new EventHandler(this.OnOk);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = DialogResult.Cancel;
			this.m_CancelButton.Location = new Point(293, 208);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new Size(75, 24);
			this.m_CancelButton.Text = "Cancel";
			// 
			// NLoadAssemblyDialog
			// 
			this.AcceptButton = this.m_OkButton;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new Size(376, 240);
			this.Controls.Add(this.m_PathBox);
			this.Controls.Add(this.m_BrowseButton);
			this.Controls.Add(this.m_SkinList);
			this.Controls.Add(this.m_OkButton);
			this.Controls.Add(this.m_CancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "NLoadAssemblyDialog";
			this.Text = "Load Skin from Assembly";
			this.ResumeLayout(false);
		}

		#endregion

		#region Fields

		internal TextBox m_PathBox;
		internal Button m_BrowseButton;
		internal ListBox m_SkinList;
		internal Button m_OkButton;
		internal Button m_CancelButton;
		internal Assembly m_Assembly;
		internal NSkin m_Skin;

		#endregion
	}
}
