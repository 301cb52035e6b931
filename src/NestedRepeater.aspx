<%@ Page language="c#" Codebehind="NestedRepeater.aspx.cs" AutoEventWireup="false" Inherits="BindingSample.NestedRepeater" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="BindingSample" %>
<html>
	<head><title>NestedRepeater</title></head>
	<body>
		<form runat="server">
			<h3>Casting</h3>
			<ul>
				<asp:Repeater id="dataSetCasting" runat="server">
					<ItemTemplate>
						<li><%# ((DataRowView) Container.DataItem)["Name"] %>
							<ul>
								<asp:Repeater runat="server" DataSource='<%# ((DataRowView) Container.DataItem).CreateChildView("CustomerOrders") %>'>
									<ItemTemplate>
										<li><%# ((DataRowView) Container.DataItem)["OrderId"] %> <%# ((DataRowView) Container.DataItem)["Amount"] %></li>
									</ItemTemplate>
								</asp:Repeater>
							</ul>
						</li>
					</ItemTemplate>
				</asp:Repeater>
			</ul>
			<ul>
				<asp:Repeater id="collectionCasting" runat="server">
					<ItemTemplate>
						<li><%# ((Owner) Container.DataItem).FirstName %> <%# ((Owner) Container.DataItem).LastName %>
							<ul>
								<asp:Repeater runat="server" DataSource='<%# ((Owner) Container.DataItem).Pets %>'>
									<ItemTemplate>
										<li><%# ((Pet) Container.DataItem).Name %> <%# ((Pet) Container.DataItem).Type %></li>
									</ItemTemplate>
								</asp:Repeater>
							</ul>
						</li>
					</ItemTemplate>
				</asp:Repeater>
			</ul>
			<h3>Eval</h3>
			<ul>
				<asp:Repeater id="dataSetEval" runat="server">
					<ItemTemplate>
						<li><%# DataBinder.Eval(Container.DataItem, "Name") %>
							<ul>
								<asp:Repeater runat="server" DataSource='<%# DataBinder.Eval(Container.DataItem, "CustomerOrders") %>'>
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
				<asp:Repeater id="collectionEval" runat="server">
					<ItemTemplate>
						<li><%# DataBinder.Eval(Container.DataItem, "FirstName") %> <%# DataBinder.Eval(Container.DataItem, "LastName") %>
							<ul>
								<asp:Repeater runat="server" DataSource='<%# DataBinder.Eval(Container.DataItem, "Pets") %>'>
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
