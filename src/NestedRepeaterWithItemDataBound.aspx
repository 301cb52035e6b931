<%@ Page language="c#" Codebehind="NestedRepeaterWithItemDataBound.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.NestedRepeaterWithItemDataBound" %>
<html>
	<head><title>NestedRepeaterWithItemDataBound</title></head>
	<body>
		<form runat="server">
			<ul>
				<asp:Repeater id="dataSetCasting" runat="server" OnItemDataBound="dataSetCasting_ItemDataBound">
					<ItemTemplate>
						<li><%# DataBinder.Eval(Container.DataItem, "Name") %>
							<ul>
								<asp:Repeater id="orders" runat="server">
									<ItemTemplate>
										<li><%# DataBinder.Eval(Container.DataItem, "OrderId") %> <%# DataBinder.Eval(Container.DataItem, "Amount") %></li>
									</ItemTemplate>
								</asp:Repeater>
							</ul>
						</li>
					</ItemTemplate>
				</asp:Repeater>
			</ul>
			<ul>
				<asp:Repeater id="collectionCasting" runat="server" OnItemDataBound="collectionCasting_ItemDataBound">
					<ItemTemplate>
						<li><%# DataBinder.Eval(Container.DataItem, "FirstName") %> <%# DataBinder.Eval(Container.DataItem, "LastName") %>
							<ul>
								<asp:Repeater id="pets" runat="server">
									<ItemTemplate>
										<li><%# DataBinder.Eval(Container.DataItem, "Name") %> <%# DataBinder.Eval(Container.DataItem, "Type") %></li>
									</ItemTemplate>
								</asp:Repeater>
							</ul>
						</li>
					</ItemTemplate>
				</asp:Repeater>
			</ul>
		</form>
	</body>
</html>
