/*
 * A TreeView that, during Init, sets the MSDN image set and client script. When XmlFilePath is
 * set, it loads the XML, builds an NBookNode structure named "Contents", converts that to
 * TreeNodes, collects the example nodes, and stores both in the session under "NavigationTree" and
 * "ExampleNodes". This runs on every Init, so each request rebuilds the structure and replaces the
 * session entries.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NTreeView.
	/// </summary>
	public class NTreeView : TreeView
	{
		#region Constructors

		public NTreeView()
		{
			
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// Initialize properties
			Initialize();
			
			// Loading is skipped until the control belongs to a page and a path has been set.
			if(Page == null || m_sXmlFilePath == null)
				return;

			// Load the navigation tree from an XML
			LoadFromXml();
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// Loads the tree view from an XML file
		/// </summary>
		protected virtual void LoadFromXml()
		{
			// 1. Load the navigation xml in an Xml document
			XmlDocument xmlDoc = new XmlDocument();
			// With a null resolver, external DTDs and entities are not fetched while loading.
			xmlDoc.XmlResolver = null;
			// MapPath resolves the path against the current page's folder, so "../TreeNodes.xml"
			// means the parent folder.
			xmlDoc.Load(Page.MapPath(m_sXmlFilePath));

			// 2. create the structure of the tree
			m_TreeStructure = new NBookNode("Contents", null);
			m_TreeStructure.CreateFromXml(xmlDoc.DocumentElement);

			TreeNode treeViewRoot = m_TreeStructure.CreateTreeNode();
			Nodes.Add(treeViewRoot);

			ArrayList arrExampleNodes = new ArrayList();
			NTreeNode.GetExampleNodes(m_TreeStructure, arrExampleNodes);

			// 3. store the tree view structure in the session
			Page.Session.Add("NavigationTree", m_TreeStructure);
			Page.Session.Add("ExampleNodes", arrExampleNodes);

			// Only the root is expanded; deeper levels keep their default state.
			treeViewRoot.Expand();
		}

		/// <summary>
		/// Initializes the tree view
		/// </summary>
		protected virtual void Initialize()
		{
			ImageSet = TreeViewImageSet.Msdn;

			// This property allows the tree view to use client scripts if the client browser supports it
			EnableClientScript = true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The relative path of the XML from which the tree view is loaded
		/// </summary>
		public string XmlFilePath
		{
			get
			{
				return m_sXmlFilePath;
			}
			set
			{
				m_sXmlFilePath = value;
			}
		}
		#endregion

		#region Private Members

		internal string     m_sXmlFilePath;
		internal NBookNode m_TreeStructure;
		#endregion
	}
}
