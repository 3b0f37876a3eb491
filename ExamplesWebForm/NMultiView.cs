/*
 * An abstract table that pairs an NTabStrip with a MultiView. The constructor creates the parts.
 * OnInit calls Initialize, which puts the MultiView into a scrolling Panel inside the
 * MultiViewHost cell and lets the subclass place the tab strip through InitTabStrip and arrange
 * the rows. OnLoad chooses the active view from the hidden field the tab strip posts, and the
 * strip's Load handler then copies the strip's SelectedIndex over it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// This class is a MultiView control with one or more views.
	/// </summary>
	public abstract class NMultiView : Table
	{
		#region Constructors

		public NMultiView()
		{
			m_TabStrip						= new NTabStrip();
			// Once the strip is in this control's tree, its Load fires after this control's
			// OnLoad, so this handler has the final say on ActiveViewIndex.
			m_TabStrip.Load					+= new EventHandler(OnTabStripLoad);

			m_MultiView						= new MultiView();

			m_MultiViewHolder				= new Panel();

			m_TabStripHost					= new TableCell();
			m_MultiViewHost					= new TableCell();
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(System.EventArgs e)
		{
			base.OnInit (e);

			// Initialize client representation
			Initialize();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);

			// Return if the multi view controller has no views
			if(m_MultiView.Views.Count == 0)
			{
				return;
			}

			// 1. Deal with the hidden field that stores the current selected tab
			// Check if hidden field is available in the request form
			string sTabStripSelIndex = Page.Request.Form["Nevron_TabStrip_SelectedIndex"];

			// If hidden field is defined use it to determine the selected index in the tab strip
			if(sTabStripSelIndex != null)
			{
				// Int32.Parse throws FormatException if the posted value is not numeric.
				m_MultiView.ActiveViewIndex = Int32.Parse(sTabStripSelIndex);
			}
			else
			{
				// Otherwise the multi view is divided into tabs, select the 0 tab.
				m_MultiView.ActiveViewIndex = 0;
			}
		}
		#endregion

		#region Initialization Methods

		/// <summary>
		/// Called when the MultiView control has been initialized.
		/// </summary>
		protected virtual void Initialize()
		{
			// Specify the cell spacing of the table
			Attributes.Add("cellspacing", "0");

			// Specify the cell padding
			Attributes.Add("cellpadding", "0");

			// Initialize the client portion
			InitClient();

			// Init the array of tabs
			InitTabStrip();
		}

		/// <summary>
		/// Initializes the client portion of the tab strip
		/// </summary>
		protected virtual void InitClient()
		{	
			m_MultiViewHost.VerticalAlign	= VerticalAlign.Top;
			m_MultiViewHost.Style.Add("width", "100%");
			m_MultiViewHost.Style.Add("height", "100%");
			
			// In order to avoid scrolling bugs, the panel holds the whole
			// MultiViewController and has automatic scrollbars
			m_MultiViewHolder.Style.Add("width", "100%");
			m_MultiViewHolder.Style.Add("height", "100%");
			m_MultiViewHolder.Style.Add("overflow", "auto");


			// Nesting is MultiViewHost cell, then holder Panel, then MultiView. The panel's 100%
			// size and overflow auto make it the scrolling area.
			m_MultiViewHolder.Controls.Add(m_MultiView);

			m_MultiViewHost.Controls.Add(m_MultiViewHolder);
		}

		/// <summary>
		/// Initializes the tab strip
		/// </summary>
		protected abstract void InitTabStrip();
		#endregion

		#region Event Handling
		
		private void OnTabStripLoad(object sender, System.EventArgs e)
		{	
			m_MultiView.ActiveViewIndex = m_TabStrip.SelectedIndex;
		}
		#endregion

		#region Properties

		public NTabStrip TabStrip
		{
			get
			{
				return m_TabStrip;
			}
		}

		public MultiView MultiView
		{
			get
			{
				return m_MultiView;
			}
		}

		public Panel MultiViewHolder
		{
			get
			{
				return m_MultiViewHolder;
			}
		}

		public TableCell MultiViewHost
		{
			get
			{
				return m_MultiViewHost;
			}
		}

		public TableCell TabStripHost
		{
			get
			{
				return m_TabStripHost;
			}
		}
		#endregion

		#region Definitions

		/// <summary>
		/// The actual tab strip
		/// </summary>
		internal NTabStrip		m_TabStrip;
		internal MultiView		m_MultiView;

		internal TableCell		m_TabStripHost;
		internal TableCell		m_MultiViewHost;
		internal Panel			m_MultiViewHolder;
		#endregion
	}
}
