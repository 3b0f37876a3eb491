/*
 * Provides the contents tree. OnInit creates a TreeView styled from NTreeNode's CSS collections.
 * On the first, non-postback load, PopulateTree parses TreeNodes.xml into an NBookNode hierarchy,
 * turns it into tree nodes and keeps the hierarchy in session under NavigationTree; postbacks do
 * not rebuild the tree here.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using Microsoft.Web.UI.WebControls;
using System.Xml;

namespace Nevron.Examples.Framework.WebForm
{
	public class NNavigationTreeControl : System.Web.UI.UserControl
	{
		#region Protected Members
		
		protected Microsoft.Web.UI.WebControls.TreeView TreeView1;
		
		#endregion

		#region Public Members

		protected NBookNode m_TreeStructure; 

		#endregion

		#region Event Handlers
		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent(); 

			TreeView1 = new Microsoft.Web.UI.WebControls.TreeView();
			TreeView1.SelectExpands = true; 
			// With AutoPostBack off, selecting a node does not post the page back.
			TreeView1.AutoPostBack = false; 
			Controls.Add(TreeView1);

			TreeView1.DefaultStyle = NTreeNode.CssStyle; 
			TreeView1.HoverStyle = NTreeNode.HoverCssStyle;
			TreeView1.SelectedStyle = NTreeNode.SelectedCssStyle; 
			
			base.OnInit(e);
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// Return if IsPostBack
			if(IsPostBack)
				return;				

			// Populate Tree
			PopulateTree();
		}
		#endregion
		
		#region Support Methods  
		protected void PopulateTree()
		{	
			XmlDocument Document = new XmlDocument(); 
			// A null resolver keeps the loader from fetching external DTDs or entities that the
			// file references.
			Document.XmlResolver = null; 
			// The file name is resolved relative to the current request's path.
			Document.Load(Server.MapPath("TreeNodes.xml"));
			
			m_TreeStructure = new NBookNode("Contents",null); 
			m_TreeStructure.CreateFromXml(Document.DocumentElement);

			Microsoft.Web.UI.WebControls.TreeNode RootNode = m_TreeStructure.CreateTreeNode();
			RootNode.Expanded = true;   
			TreeView1.Nodes.Add(RootNode);
			
			Session.Add("NavigationTree",m_TreeStructure);  
		}
		#endregion

		#region Web Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
