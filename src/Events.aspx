<%@ Page language="c#" Codebehind="Events.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.Events" %>
<html>
	<head><title>Events</title></head>
	<body>
		<form runat="server">
			<table>
				<asp:Repeater id="eventRepeater" runat="server" OnItemCommand="eventRepeater_ItemCommand">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "Name") %></td><td><asp:Button runat="server" Text="Delete" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "CustomerId") %>' /></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
		</form>
	</body>
</html>
