/*
 * Binds four repeaters on the first request: two to customer DataSets and two to the shared owner
 * collection. No item-event handlers are attached in this class.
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
	/// Summary description for NestedRepeater.
	/// </summary>
	public class NestedRepeater : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater dataSetCasting;
		protected System.Web.UI.WebControls.Repeater collectionCasting;
		protected System.Web.UI.WebControls.Repeater dataSetEval;
		protected System.Web.UI.WebControls.Repeater collectionEval;
		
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
				// all Casting
				this.dataSetCasting.DataSource = CustomerUtility.GetAllCustomers(true);
				this.dataSetCasting.DataBind();

				this.collectionCasting.DataSource = OwnerUtility.GetAllOwners();
				this.collectionCasting.DataBind();

				// all Eval
				this.dataSetEval.DataSource = CustomerUtility.GetAllCustomers(true);
				this.dataSetEval.DataBind();

				this.collectionEval.DataSource = OwnerUtility.GetAllOwners();
				this.collectionEval.DataBind();

			}
		}

	}
}
