/*
 * Binds one repeater to the cached orders table on the first request. Two item events each append
 * text to the data row's "event" Literal, so the rendered text shows which events ran and in what
 * order.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BindingSample
{
	/// <summary>
	/// Summary description for CreatedVsBound.
	/// </summary>
	public class CreatedVsBound : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater repeater;
	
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
				repeater.DataSource = CustomerUtility.GetAllOrders();
				repeater.DataBind();
			}
		}

		/// <summary>
		/// During the first-load DataBind, ItemCreated fires before ItemDataBound for the same
		/// item, so each row's Literal ends up reading "ItemCreated - ItemDataBound".
		/// </summary>
		protected void repeater_ItemDataBound(object source, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) 
			{
				Literal eventL = (Literal) e.Item.FindControl("event");
				if (eventL != null) 
				{
					eventL.Text += " - ItemDataBound";
				}
			}
		}

		protected void repeater_ItemCreated(object source, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) 
			{
				Literal eventL = (Literal) e.Item.FindControl("event");
				if (eventL != null) 
				{
					eventL.Text += "ItemCreated";
				}
			}
		}
	}
}
