<%@ Page Inherits="Nevron.Examples.Framework.WebForm.NTopBannerPage" %>
