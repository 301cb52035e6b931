/*
 * Binds two repeaters on the first request only. One gets a customer DataSet that is rebuilt and
 * re-cached on every first load, because force is true. The other gets the cached owner
 * collection. Postbacks skip binding entirely.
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
	/// Summary description for BasicSample.
	/// </summary>
	public class BasicSample : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater dataSetRepeater;
		protected System.Web.UI.WebControls.Repeater collectionRepeater;
	
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// This is the only place Page_Load is attached to Load, so without the call from OnInit
		/// the page would never bind.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new EventHandler(this.Page_Load);
		}
		
		private void Page_Load(object sender, EventArgs e)
		{	
			if (!this.Page.IsPostBack) 
			{
				
				// DataSet
				this.dataSetRepeater.DataSource = CustomerUtility.GetAllCustomers(true);
				this.dataSetRepeater.DataBind();

				// Collection
				this.collectionRepeater.DataSource = OwnerUtility.GetAllOwners();
				this.collectionRepeater.DataBind();
			}
		}

	}
	
}
