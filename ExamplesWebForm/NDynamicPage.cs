/*
 * Builds a complete XHTML page by hand. In OnInit it creates a head and a form only when the page
 * markup did not declare them. Render then writes the doctype, html tag, head, body tag, body
 * content and closing tags in a fixed order, each through a virtual method a subclass can replace.
 * The Form and Header properties hide the base ones: they prefer declared controls and fall back
 * to the created ones. The body tag is built from BodyCssClass plus whatever GetBodyAttributes
 * returns.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Nevron.Examples.Framework.WebForm
{
	public class NDynamicPage : Page
	{
		#region Constructors

		public NDynamicPage()
		{
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			// Head and form are created before base.OnInit, so derived OnInit overrides can add
			// children to Header and Form right after calling base.
			InitializeHead();
			InitializeForm();

			base.OnInit (e);
		}

		/// <summary>
		/// Replaces the page's default rendering. Only what the Rendering Methods write reaches the
		/// output: the head via Header, and the body via RenderBodyContent. Other children of
		/// Controls are not rendered here.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			RenderBeginTags(writer);

			RenderHead(writer);
			RenderBodyTag(writer);
			RenderBodyContent(writer);
			RenderEndBodyTag(writer);

			RenderEndTags(writer);
		}
		#endregion

		#region Rendering Methods

		/// <summary>
		/// Renders the begin tags
		/// </summary>
		protected virtual void RenderBeginTags(HtmlTextWriter writer)
		{
			writer.WriteLine(@"<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>");
			writer.WriteLine("<html xmlns='http://www.w3.org/1999/xhtml'>");
		}

		/// <summary>
		/// Renders the head
		/// </summary>
		protected virtual void RenderHead(HtmlTextWriter writer)
		{
			Header.RenderControl(writer);
		}

		/// <summary>
		/// Renders the body tag
		/// </summary>
		protected virtual void RenderBodyTag(HtmlTextWriter writer)
		{
			// Render the opening tag
			string sBegin = "<body ";
			// An empty BodyCssClass (the default) leaves out the class attribute; a null value
			// would fail on Length.
			if(m_sBodyCssClass.Length > 0)
				sBegin += "class='" + m_sBodyCssClass + "' ";

			// For example, class "Main" with NExamplePage's attributes yields "<body class='Main'
			// onload=... onresize=...>".
			sBegin += GetBodyAttributes();
			sBegin += ">";

			writer.WriteLine(sBegin);
		}

		/// <summary>
		/// Renders the end body tag
		/// </summary>
		protected virtual void RenderEndBodyTag(HtmlTextWriter writer)
		{
			writer.WriteLine("</body>");
		}

		/// <summary>
		/// Renders the body content
		/// </summary>
		protected virtual void RenderBodyContent(HtmlTextWriter writer)
		{
			// Form is null when the markup declared none and ShouldHaveForm returned false.
			if(Form != null)
				Form.RenderControl(writer);
		}

		/// <summary>
		/// Renders the end tags
		/// </summary>
		protected virtual void RenderEndTags(HtmlTextWriter writer)
		{
			writer.WriteLine("</html>");
		}
		#endregion

		#region Initialization

		protected virtual bool ShouldHaveForm()
		{
			return true;
		}

		/// <summary>
		/// Initializes the head
		/// </summary>
		protected virtual void InitializeHead()
		{
			// A head declared in the page markup is kept, so no second head element is added.
			if(base.Header != null)
				return;

			m_Head = new HtmlHead();	
			Controls.Add(m_Head);
		}

		/// <summary>
		/// Initializes the form
		/// </summary>
		protected virtual void InitializeForm()
		{
			if(base.Form != null)
				return;

			// Subclasses such as NTopBannerPage return false here to render a page without a form.
			if(!ShouldHaveForm())
				return;

			m_Form = new HtmlForm();
			// The fixed ID means every page built this way gets a form with the ID "form1".
			m_Form.ID = "form1";
			Controls.Add(m_Form);
		}

		protected virtual string GetBodyAttributes()
		{
			return "";
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the dynamically created form or null if no forms are available.
		/// </summary>
		public HtmlForm Form
		{
			get
			{
				// Prefers a form declared in markup; otherwise returns the one InitializeForm
				// created, or null.
				if(base.Form != null)
					return base.Form;

				return m_Form;
			}
		}

		/// <summary>
		/// Gets the dynamically created header or null if no header is available
		/// </summary>
		public HtmlHead Header
		{
			get
			{
				// Prefers a head declared in markup; otherwise returns the one InitializeHead
				// created.
				if(base.Header != null)
					return base.Header;

				return m_Head;
			}
		}

		public string PageTitle
		{
			get
			{
				return m_sPageTitle;
			}
			set
			{
				m_sPageTitle = value;
			}
		}

		public string BodyCssClass
		{
			get
			{
				return m_sBodyCssClass;
			}
			set
			{
				m_sBodyCssClass = value;
			}
		}
		#endregion

		#region Internal Members

		internal HtmlForm m_Form;
		internal HtmlHead m_Head;

		internal string m_sPageTitle		= "";
		internal string m_sBodyCssClass		= "";
		#endregion
	}
}
