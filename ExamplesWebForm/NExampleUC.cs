/*
 * Base class for example user controls that are loaded at run time. It keeps view state enabled
 * and, after saved state is restored on a postback, calls the overridable LoadExample hook.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	public class NExampleUC : System.Web.UI.UserControl
	{
		
		#region Event Handlers
		protected System.Random Random = new Random(); 
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState); 
			// This runs only when saved state exists, so a derived LoadExample sees the restored
			// values.
			LoadExample();
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			EnableViewState = true; 
			base.OnInit(e);
		}

		protected virtual void LoadExample()
		{
			return; 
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
