<%@ Control Language="C#" CodeFile="ClickCounter.ascx.cs" Inherits="ClickCounterExample" %>
<p class="Description">Counts the clicks on its button; the count is kept in the view state between postbacks.</p>
<asp:Button ID="CountButton" runat="server" Text="Click" OnClick="CountButton_Click" />
<asp:Label ID="CountLabel" runat="server" Text="Clicks: 0" />
<p>Each click posts the page back to the server.</p>
