using System;
using System.Web;
using Nevron.Examples.Framework.WebForm;

/// <summary>
/// Greets the name typed in the text box
/// </summary>
public partial class GreetingExample : NExampleUC
{
	protected void GreetButton_Click(object sender, EventArgs e)
	{
		GreetingLabel.Text = "Hello, " + HttpUtility.HtmlEncode(NameText.Text) + "!";
	}
}
