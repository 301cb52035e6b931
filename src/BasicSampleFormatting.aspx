<%@ Page language="c#" Codebehind="BasicSampleFormatting.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.BasicSampleFormatting" %>
<html>
	<head><title>BasicSampleFormatting</title></head>
	<body>
		<form runat="server">
			<h3>DataSet</h3>
			<table>
				<asp:Repeater id="dataSetRepeater" runat="server">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "OrderId") %></td><td><%# FormatDate(DataBinder.Eval(Container.DataItem, "Ordered")) %></td><td><%# FormatMoney(DataBinder.Eval(Container.DataItem, "Amount")) %></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
			<h3>Collection</h3>
			<table>
				<asp:Repeater id="collectionRepeater" runat="server">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "FirstName") %> <%# DataBinder.Eval(Container.DataItem, "LastName") %></td><td><%# DataBinder.Eval(Container.DataItem, "YearOfBirth") %></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
			<h3>ItemDataBound</h3>
			<table>
				<asp:Repeater id="itemDataBoundRepeater" runat="server" OnItemDataBound="itemDataBoundRepeater_ItemDataBound">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "FirstName") %> <%# DataBinder.Eval(Container.DataItem, "LastName") %></td><td><asp:Literal id="see" runat="server" /></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
		</form>
	</body>
</html>
