using System;
using Nevron.Examples.Framework.WebForm;

/// <summary>
/// Counts the clicks on its button in the view state
/// </summary>
public partial class ClickCounterExample : NExampleUC
{
	protected override void LoadExample()
	{
		CountLabel.Text = "Clicks: " + Clicks;
	}

	protected void CountButton_Click(object sender, EventArgs e)
	{
		Clicks++;
		LoadExample();
	}

	int Clicks
	{
		get
		{
			object clicks = ViewState["Clicks"];
			return clicks == null ? 0 : (int)clicks;
		}
		set
		{
			ViewState["Clicks"] = value;
		}
	}
}
