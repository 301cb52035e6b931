<%@ Page language="c#" Codebehind="CreatedVsBound.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.CreatedVsBound" %>
<html>
	<head><title>CreatedVsBound</title></head>
	<body>
		<form runat="server">
			<table>
				<asp:Repeater id="repeater" runat="server" OnItemCreated="repeater_ItemCreated" OnItemDataBound="repeater_ItemDataBound">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "OrderId") %></td><td><%# DataBinder.Eval(Container.DataItem, "Amount") %></td><td><asp:Literal id="event" runat="server" /></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
		</form>
	</body>
</html>
