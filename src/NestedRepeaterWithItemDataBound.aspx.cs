/*
 * Binds a customer repeater and an owner repeater on the first request. Each one's ItemDataBound
 * handler then fills the child repeater inside every data row. Customers get their orders through
 * the CustomerOrders relation, and owners get their Pets collection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BindingSample
{
	/// <summary>
	/// Summary description for NestedRepeaterWithItemDataBound.
	/// </summary>
	public class NestedRepeaterWithItemDataBound : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater dataSetCasting;
		protected System.Web.UI.WebControls.Repeater collectionCasting;
	
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, EventArgs e)
		{
			if (!this.Page.IsPostBack) 
			{
				// bind the parent repeaters
				dataSetCasting.DataSource = CustomerUtility.GetAllCustomers(true);
				dataSetCasting.DataBind();

				collectionCasting.DataSource = OwnerUtility.GetAllOwners();
				collectionCasting.DataBind();
			}
		}

		protected void dataSetCasting_ItemDataBound(Object s, RepeaterItemEventArgs e) 
		{
			// join the two repeaters
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) 
			{
				// Null is returned when the item's template has no control with id "orders", and
				// that item is then skipped.
				Repeater repeater = (Repeater) e.Item.FindControl("orders");
				if (repeater != null) 
				{
					// Binding a DataSet yields DataRowView items from its first table.
					// CreateChildView returns only the matching orders, so customer 1 gets orders
					// 6 and 7, and customer 2 gets an empty view that renders no rows.
					repeater.DataSource = ((DataRowView) e.Item.DataItem).CreateChildView("CustomerOrders");
					repeater.DataBind();
				}
			}
		}

		protected void collectionCasting_ItemDataBound(Object s, RepeaterItemEventArgs e) 
		{
			// join the two repeaters
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) 
			{
				Repeater repeater = (Repeater) e.Item.FindControl("pets");
				if (repeater != null) 
				{
					// Owner 7 was built without pets. Pets lazily creates an empty collection for
					// it, so the child binds to an empty list rather than null.
					repeater.DataSource = ((Owner) e.Item.DataItem).Pets;
					repeater.DataBind();
				}
			}
		}

	}
}
