<%@ Control Language="C#" CodeFile="Greeting.ascx.cs" Inherits="GreetingExample" %>
<p class="Description">Type a name and press Greet: the control answers by a postback of its own.</p>
<asp:TextBox ID="NameText" runat="server" />
<asp:Button ID="GreetButton" runat="server" Text="Greet" OnClick="GreetButton_Click" />
<asp:Label ID="GreetingLabel" runat="server" />
