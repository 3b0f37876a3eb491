<%@ Page Inherits="Nevron.Examples.Framework.WebForm.NExamplePage" %>
