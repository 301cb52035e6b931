/*
 * Unit tests for the in-process data helpers: the cached customer DataSet of CustomerUtility and
 * its delete, the shared owner collection of OwnerUtility, the pet list of Owner, how
 * OwnerCollection and PetCollection match items, and the page's date and money formatting.
 * CustomerUtility keeps its set in static state that every test shares. Each customer test
 * therefore first calls GetAllCustomers(true), so it starts from a freshly built set rather than
 * one that an earlier test changed.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Xunit;

namespace BindingSample.Tests
{
	public class CustomerUtilityTests
	{
		[Fact]
		public void GetAllCustomersReusesTheCachedSetUnlessForced()
		{
			DataSet forced = CustomerUtility.GetAllCustomers(true);
			Assert.Same(forced, CustomerUtility.GetAllCustomers(false));
			// GetAllOrders hands out the orders table of the cached set itself.
			Assert.Same(forced.Tables["orders"], CustomerUtility.GetAllOrders());

			// Forcing builds a new set, and that new set becomes the one later unforced calls
			// return.
			DataSet rebuilt = CustomerUtility.GetAllCustomers(true);
			Assert.NotSame(forced, rebuilt);
			Assert.Same(rebuilt, CustomerUtility.GetAllCustomers(false));
		}

		[Fact]
		public void DeleteCustomerRemovesTheCustomerAndItsOrders()
		{
			DataSet cached = CustomerUtility.GetAllCustomers(true);
			CustomerUtility.DeleteCustomer(3);
			Assert.Same(cached, CustomerUtility.GetAllCustomers(false));
			Assert.Equal(5, cached.Tables["customers"].Rows.Count);
			Assert.Equal(11, cached.Tables["orders"].Rows.Count);

			// The fresh set below drops from 5 customers and 11 orders to 4 and 7, so customer 52
			// had four orders.
			CustomerUtility.DeleteCustomer(52);
			// a request still binding the set it got before the delete sees it unchanged
			Assert.Equal(5, cached.Tables["customers"].Rows.Count);
			Assert.Equal(11, cached.Tables["orders"].Rows.Count);
			// After this delete, the unforced call must return a set other than the one held
			// above, because the two report different counts.
			DataSet customers = CustomerUtility.GetAllCustomers(false);
			Assert.Empty(customers.Tables["customers"].Select("CustomerId = 52"));
			Assert.Equal(4, customers.Tables["customers"].Rows.Count);
			Assert.Empty(customers.Tables["orders"].Select("CustomerId = 52"));
			Assert.Equal(7, customers.Tables["orders"].Rows.Count);
		}
	}

	public class OwnerTests
	{
		[Fact]
		public void GetAllOwnersHandsOutOneCollectionAndPetsIsNeverNull()
		{
			// Every call returns one shared collection, so a change any caller makes is seen by
			// all later callers.
			OwnerCollection owners = OwnerUtility.GetAllOwners();
			Assert.Same(owners, OwnerUtility.GetAllOwners());
			Assert.Equal(6, owners.Count);
			Assert.Equal(3, owners.FindById(1).Pets.Count);
			// Owner 7 has no pets, yet Pets must be an empty collection and not null. Owner ids
			// are also not simply 1 to 6, since 7 is one of the six.
			Assert.Empty(owners.FindById(7).Pets);
		}

		[Fact]
		public void AddPetIgnoresNullAndAddPetsAppends()
		{
			Owner owner = new Owner(1, 1950, "John", "Smith");
			// A null pet is dropped rather than stored.
			owner.AddPet(null);
			Assert.Empty(owner.Pets);

			owner.AddPet(new Pet(1, "Goldie", false, PetType.Fish));
			owner.AddPets(new PetCollection(new Pet[] { new Pet(2, "Smyth", true, PetType.Bird), new Pet(3, "Willow", true, PetType.Rodent) }));
			// AddPets appends in the given order after the pets already there.
			Assert.Equal(new[] { "Goldie", "Smyth", "Willow" }, new[] { owner.Pets[0].Name, owner.Pets[1].Name, owner.Pets[2].Name });
		}

		[Fact]
		public void OwnerCollectionMatchesIdInIndexOfAndReferenceInContainsAndRemove()
		{
			OwnerCollection owners = new OwnerCollection(new Owner[] { new Owner(1, 1950, "John", "Smith"), new Owner(2, 1980, "Cathy", "Williams") });
			Owner twin = new Owner(2, 1980, "Cathy", "Williams");
			// IndexOf finds the distinct twin by Id. Contains and Remove need the very instance
			// that is stored, and Remove throws ArgumentException for any other object.
			Assert.Equal(1, owners.IndexOf(twin));
			Assert.False(owners.Contains(twin));
			Assert.Throws<ArgumentException>(() => owners.Remove(twin));
			owners.Remove(owners.FindById(2));
			Assert.Equal(-1, owners.IndexOf(twin));
			Assert.Null(owners.FindById(2));
		}

		[Fact]
		public void PetCollectionMatchesIdInIndexOfAndReferenceInContainsAndRemove()
		{
			PetCollection pets = new PetCollection(new Pet[] { new Pet(1, "Goldie", false, PetType.Fish), new Pet(3, "Willow", true, PetType.Rodent) });
			Pet twin = new Pet(3, "Willow", true, PetType.Rodent);
			// Same split as for owners: Id for IndexOf, the instance for Contains and Remove.
			Assert.Equal(1, pets.IndexOf(twin));
			Assert.False(pets.Contains(twin));
			Assert.Throws<ArgumentException>(() => pets.Remove(twin));
			pets.Remove(pets.FindById(3));
			Assert.Equal(-1, pets.IndexOf(twin));
			Assert.Null(pets.FindById(3));
		}
	}

	/// <summary>
	/// Derives from the page class so the tests can call its FormatDate and FormatMoney on this
	/// instance.
	/// </summary>
	public class FormattingTests : BasicSampleFormatting
	{
		[Fact]
		public void FormatDateGivesNotAvailableForAnythingButADate()
		{
			Assert.Equal("n/a", this.FormatDate(DBNull.Value));
			Assert.Equal("n/a", this.FormatDate(null));
			// A date held as a string is not parsed. Only DateTime values are formatted, and the
			// time part is dropped, as 15:04:05 shows below.
			Assert.Equal("n/a", this.FormatDate("2026-01-02"));
			DateTime date = new DateTime(2026, 1, 2, 15, 4, 5);
			Assert.Equal(date.ToShortDateString(), this.FormatDate(date));
		}

		[Fact]
		public void FormatMoneyGivesDBNullAsZero()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Fixing the culture pins the currency symbol, the group separator and the two
			// decimals, so 1234.5 becomes $1,234.50. The finally restores the thread's culture for
			// later tests.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				Assert.Equal("$0.00", this.FormatMoney(DBNull.Value));
				Assert.Equal("$1,234.50", this.FormatMoney(1234.5m));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
