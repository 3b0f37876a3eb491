<%@ Page Inherits="Nevron.Examples.Framework.WebForm.NNavigationForm" %>
<html>
<head runat="server"><title>Examples</title></head>
<body>
	<form id="Form1" runat="server"></form>
</body>
</html>
