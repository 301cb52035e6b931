/*
 * Binds three repeaters on the first request. One gets the cached orders table and two get the
 * shared owner collection. FormatDate and FormatMoney are protected helpers that turn DBNull and
 * unexpected values into display text. itemDataBoundRepeater_ItemDataBound sets a per-owner
 * Literal from the size of that owner's pet list.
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
	public class BasicSampleFormatting : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater dataSetRepeater;
		protected System.Web.UI.WebControls.Repeater collectionRepeater;
		protected System.Web.UI.WebControls.Repeater itemDataBoundRepeater;
	
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new EventHandler(this.Page_Load);
		}
		
		private void Page_Load(object sender, EventArgs e)
		{	
			if (!this.Page.IsPostBack) 
			{
				
				// DataSet
				this.dataSetRepeater.DataSource = CustomerUtility.GetAllOrders();
				this.dataSetRepeater.DataBind();

				// Collection
				this.collectionRepeater.DataSource = OwnerUtility.GetAllOwners();
				this.collectionRepeater.DataBind();

				// Collection
				this.itemDataBoundRepeater.DataSource = OwnerUtility.GetAllOwners();
				this.itemDataBoundRepeater.DataBind();
			}
		}

		/// <summary>
		/// Returns "n/a" for DBNull and also for anything that is not a boxed DateTime. A string
		/// value or null fails the unboxing cast, and the catch returns "n/a".
		/// </summary>
		protected string FormatDate(Object date) 
		{
			if (Convert.IsDBNull(date))
				return "n/a";
			else
			{
				try
				{
					return ((DateTime) date).ToShortDateString();
				}
				catch
				{
					return "n/a";
				}
			}
		}

		/// <summary>
		/// DBNull prints as zero in the current culture's currency format. A value that is not
		/// numeric, such as a string, ignores the C format and prints as-is.
		/// </summary>
		protected string FormatMoney(Object amount)
		{
			if (Convert.IsDBNull(amount))
				return string.Format("{0:C}", 0);
			else
				return string.Format("{0:C}", amount);

		}


		/// <summary>
		/// Runs for every repeater item, headers and footers included, so only Item and
		/// AlternatingItem rows are handled. The cast assumes every data item is an Owner. For
		/// owner 7, reading Pets lazily creates an empty collection, so it shows "no pets".
		/// </summary>
		protected void itemDataBoundRepeater_ItemDataBound(object source, RepeaterItemEventArgs e)
		{

			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Literal see = (Literal) e.Item.FindControl("see");
				if (see != null) 
				{
					Owner o = (Owner) e.Item.DataItem;
					if (o.Pets.Count == 0) 
					{
						see.Text = "no pets";
					}
					else 
					{
						see.Text = "see pets";
					}
				}

			}

		}

		
	}
}
