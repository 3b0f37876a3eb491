<%@ Application Language="C#" %>
<script runat="server">
	void Application_Start(object sender, EventArgs e)
	{
		// The theme under Themes/ and the example page the tree and search links open, relative to the
		// page that shows them: each page set has its own ExampleView.aspx
		Application["themeName"] = "Default";
		Nevron.Examples.Framework.WebForm.NExampleViewForm.NavigateUrl = "ExampleView.aspx";
	}
</script>
