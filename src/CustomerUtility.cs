/*
 * Builds an in-memory DataSet of customers and their orders, linked by a "CustomerOrders" relation
 * on CustomerId. The set is shared through the application cache with a one-hour absolute expiry.
 * GetAllCustomers is the only code that builds and first caches it. GetAllOrders and
 * DeleteCustomer read through it with force false, so they reuse whatever set is cached. A call
 * with force true drops any earlier deletes, because the rebuilt set starts again from the fixed
 * rows.
 */
using System;
using System.Data;
using System.Web;

namespace BindingSample
{
	/// <summary>
	/// Summary description for CustomerUtility.
	/// </summary>
	public sealed class CustomerUtility
	{
		
		// cache key, shared by GetAllCustomers and DeleteCustomer
		private const string cacheKey = "AllCustomers";

		// disallow instances of utility
		private CustomerUtility() 
		{
		}

		/// <summary>
		/// Returns the shared customer DataSet from the application cache. It is built when absent
		/// or when force is true. Callers get the cached instance itself, which is never edited:
		/// DeleteCustomer caches an edited copy, seen by later requests until it is rebuilt or expires.
		/// </summary>
		public static DataSet GetAllCustomers(bool force)
		{
			// grab from cache
			DataSet allCustomers = HttpRuntime.Cache[cacheKey] as DataSet;
			// With force true the set is rebuilt even when cached, so all five customers reappear
			// after a delete.
			if (allCustomers == null || force == true) 
			{
				allCustomers = CreateCustomers();
				// TimeSpan.Zero is the no-sliding value that Cache.Insert requires alongside an
				// absolute expiry. With no dependency, only expiry or cache eviction removes the
				// entry.
				HttpRuntime.Cache.Insert(cacheKey, allCustomers, null, DateTime.Now.AddHours(1), TimeSpan.Zero);
			}

			// return customers
			return allCustomers;
		}

		public static DataTable GetAllOrders()
		{
			// Returns the table object held in the cached set, so every caller shares that same
			// instance.
			DataSet customers = CustomerUtility.GetAllCustomers(false);
			return customers.Tables["orders"];
		}


		// serializes deletes, so that none is lost to another's copy
		private static readonly object deleteLock = new object();

		public static void DeleteCustomer(int customerId)
		{
			lock (deleteLock)
			{
				// The delete goes to a copy that then replaces the cached set, so requests still
				// reading the cached set never see it change.
				DataSet customers = CustomerUtility.GetAllCustomers(false).Copy();
				// For example, customerId 52 builds the filter "customerId = 52".
				DataRow[] customerRows = customers.Tables[0].Select("customerId = " + customerId);
				// An unknown id matches no row and leaves the cache untouched.
				if (customerRows.Length == 1) 
				{
					// Rows built here were added and never accepted, so Delete removes the row
					// outright. The relation's foreign key cascades the delete, so deleting
					// customer 52 also drops orders 1, 2, 5 and 8.
					customerRows[0].Delete();
					// Re-inserting gives the edited set a fresh one-hour lifetime from now.
					HttpRuntime.Cache.Insert(cacheKey, customers, null, DateTime.Now.AddHours(1), TimeSpan.Zero);
				}
			}
		}

		private static DataSet CreateCustomers()
		{
			DataSet customers = new DataSet();
			customers.Tables.Add(CreateCustomerTable());
			// GetAllOrders finds the orders table by this name, and the relation below uses table
			// indexes 0 and 1, so the add order matters.
			customers.Tables[0].TableName = "customers";
			
			customers.Tables.Add(CreateOrderTable());
			customers.Tables[1].TableName = "orders";

			// Adding the relation also creates a unique key on customers.CustomerId and a foreign
			// key on orders. Every order's CustomerId (1, 50, 51 or 52) must therefore exist among
			// the customers.
			customers.Relations.Add(new DataRelation("CustomerOrders", 
				customers.Tables[0].Columns["CustomerId"], customers.Tables[1].Columns["CustomerId"]));

			return customers;
		}

		private static DataTable CreateCustomerTable()
		{
			DataTable customers = new DataTable();
			customers.Columns.Add("CustomerId", typeof(int));
			customers.Columns.Add("Name", typeof(string));
			customers.Columns.Add("Zip", typeof(string));
			customers.Columns.Add("Enabled", typeof(bool));

			DataRow customer = null;
			customer = customers.NewRow();
			// Customer ids are 1, 2, 50, 51 and 52. Customer 2 has no orders.
			customer[0] = 1; 
			customer[1] = "Hair Unlimited";
			customer[2] = "12333";
			customer[3] = true;		
			customers.Rows.Add(customer);

			customer = customers.NewRow();
			customer[0] = 2; 
			customer[1] = "Acme INC";
			customer[2] = "42544";
			customer[3] = true;		
			customers.Rows.Add(customer);

			customer = customers.NewRow();
			customer[0] = 50; 
			customer[1] = "Yummy Foods";
			customer[2] = "98322";
			customer[3] = true;		
			customers.Rows.Add(customer);

			customer = customers.NewRow();
			customer[0] = 51; 
			customer[1] = "TelX International";
			customer[2] = "74209";
			customer[3] = true;		
			customers.Rows.Add(customer);

			customer = customers.NewRow();
			customer[0] = 52; 
			customer[1] = "eVoting 2010";
			customer[2] = "09812";
			customer[3] = true;		
			customers.Rows.Add(customer);

			return customers;

		}

		private static DataTable CreateOrderTable()
		{
			DataTable orderTable = new DataTable();
			orderTable.Columns.Add("OrderId", typeof(int));
			orderTable.Columns.Add("CustomerId", typeof(int));
			orderTable.Columns.Add("Ordered", typeof(DateTime));
			orderTable.Columns.Add("Amount", typeof(decimal));

			DataRow order = null;
			order = orderTable.NewRow();
			order[0] = 1; 
			order[1] = 52;
			// Dates are relative to build time, so each rebuild gives fresh timestamps.
			order[2] = DateTime.Now.AddDays(-3);
			// Double and int literals are converted to the decimal column type when assigned.
			order[3] = 999.99;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 2; 
			order[1] = 52;
			order[2] = DateTime.Now.AddMinutes(-24);
			order[3] = 332;
			orderTable.Rows.Add(order);
			
			order = orderTable.NewRow();
			order[0] = 3; 
			order[1] = 51;
			order[2] = DateTime.Now.AddDays(-1);
			order[3] = 321.87;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 4; 
			order[1] = 50;
			order[2] = DateTime.Now.AddMinutes(-213);
			order[3] = 87.43;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 5; 
			order[1] = 52;
			order[2] = DateTime.Now.AddMinutes(-42);
			order[3] = 340.94;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 6;
			order[1] = 1;
			order[2] = DateTime.Now.AddMinutes(-43);
			order[3] = 8444.04;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 7;
			order[1] = 1;
			order[2] = DateTime.Now.AddMinutes(-7);
			order[3] = 999.99;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 8;
			order[1] = 52;
			order[2] = DateTime.Now.AddDays(-89);
			order[3] = 999.99;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 9;
			order[1] = 50;
			order[2] = DateTime.Now.AddDays(-9);
			order[3] = 1.99;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 10;
			order[1] = 50;
			order[2] = DateTime.Now.AddMinutes(-2);
			order[3] = 439834.09;
			orderTable.Rows.Add(order);

			order = orderTable.NewRow();
			order[0] = 11;
			order[1] = 51;
			order[2] = DateTime.Now.AddMinutes(-55);
			order[3] = 22;
			orderTable.Rows.Add(order);

			return orderTable;
		}
	}


}
