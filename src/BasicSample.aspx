<%@ Page language="c#" Codebehind="BasicSample.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.BasicSample" %>
<html>
	<head><title>BasicSample</title></head>
	<body>
		<form runat="server">
			<h3>DataSet</h3>
			<table>
				<asp:Repeater id="dataSetRepeater" runat="server">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "CustomerId") %></td><td><%# DataBinder.Eval(Container.DataItem, "Name") %></td><td><%# DataBinder.Eval(Container.DataItem, "Zip") %></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
			<h3>Collection</h3>
			<table>
				<asp:Repeater id="collectionRepeater" runat="server">
					<ItemTemplate>
						<tr><td><%# DataBinder.Eval(Container.DataItem, "OwnerId") %></td><td><%# DataBinder.Eval(Container.DataItem, "FirstName") %></td><td><%# DataBinder.Eval(Container.DataItem, "LastName") %></td><td><%# DataBinder.Eval(Container.DataItem, "YearOfBirth") %></td></tr>
					</ItemTemplate>
				</asp:Repeater>
			</table>
		</form>
	</body>
</html>
