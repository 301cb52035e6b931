/*
 * Lists customers and handles their row commands. The first load binds a freshly built customer
 * set. A DELETE command removes the customer through CustomerUtility, then rebinds with force
 * false so the cached edited copy is shown.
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
	/// Summary description for Events.
	/// </summary>
	public class Events : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater eventRepeater;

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
				BindEventRepeater(true);
		}

		private void BindEventRepeater(bool force)
		{
			// bind
			this.eventRepeater.DataSource = CustomerUtility.GetAllCustomers(force);
			this.eventRepeater.DataBind();
		}

		protected void eventRepeater_ItemCommand(Object s, RepeaterCommandEventArgs e) 
		{
			// CommandArgument must parse as an integer for every command, ADD included, or the
			// conversion throws before the switch is reached.
			int customerId = Convert.ToInt32(e.CommandArgument);
			// ToUpper lets "Delete" and "delete" both match.
			switch(e.CommandName.ToUpper()) 
			{
				case "DELETE":
					// delete
					CustomerUtility.DeleteCustomer(customerId);
					
					// rebind
					this.BindEventRepeater(false);
					// Rebinding with force true here would rebuild the set and undo the delete
					// just made.
					break;

				case "ADD":
					break;
			}
		}

	}
}
