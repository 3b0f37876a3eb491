<%@ Page Inherits="Nevron.Examples.Framework.WebForm.NNavigationPage" %>
