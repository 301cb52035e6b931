/*
 * Builds a fixed collection of six owners and their pets. It is cached under "allOwners" with
 * DateTime.MaxValue and TimeSpan.Zero, meaning neither absolute nor sliding expiry. After the
 * first build every caller shares the same instance until the cache evicts it, and the next
 * request then rebuilds it.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace BindingSample 
{
	/// <summary>
	/// Summary description for OwnerUtility.
	/// </summary>
	public sealed class OwnerUtility 
	{

		// disallow instances
		private OwnerUtility() 
		{
		}

		public static OwnerCollection GetAllOwners() 
		{
			// define cache key and grab from cache
			string cacheKey = "allOwners";
			// A direct cast, so a null entry falls through to a rebuild. If two requests find the
			// key empty at the same time, each builds a collection and the later Insert replaces
			// the earlier one.
			OwnerCollection allOwners = (OwnerCollection) HttpRuntime.Cache[cacheKey];
			
			// always get a collection (even empty)
			if (allOwners == null) 
			{
				// create owners
				allOwners = CreateOwners();

				// cache and return
				HttpRuntime.Cache.Insert(cacheKey, allOwners, null, DateTime.MaxValue, TimeSpan.Zero);
			}

			// return the owner collection
			return allOwners;
		}

		private static OwnerCollection CreateOwners()
		{
			OwnerCollection owners = new OwnerCollection();
			
			Owner owner = null;
			owner = new Owner(1, 1950, "John", "Smith");
			// AddPet goes through the lazy Pets property, so the null collection passed by the
			// four-argument constructor is replaced on the first add.
			owner.AddPet(new Pet(2, "Smyth", true, PetType.Bird));
			owner.AddPet(new Pet(7, "Smyth2", true, PetType.Bird));
			owner.AddPet(new Pet(8, "Jaidan", false, PetType.Cat));
			owners.Add(owner);
			
			owner = new Owner(2, 1980, "Cathy", "Williams");
			owner.AddPet(new Pet(1, "Goldie", false, PetType.Fish));
			owner.AddPet(new Pet(3, "Willow", true, PetType.Rodent));
			owners.Add(owner);
			
			owner = new Owner(4, 1974, "Simon", "Iverson");
			owner.AddPet(new Pet(4, "Surge", true, PetType.Dog));
			owners.Add(owner);
			
			owner = new Owner(5, 1969, "Angie", "Young");
			owner.AddPet(new Pet(5, "Jumbo", true, PetType.Cat));
			owner.AddPet(new Pet(10, "Pat", true, PetType.Cat));
			owner.AddPet(new Pet(11, "Mike", false, PetType.Fish));
			owner.AddPet(new Pet(113, "Bill", false, PetType.Fish));
			owners.Add(owner);
			
			owner = new Owner(6, 1988, "Charles", "Adam");
			owner.AddPet(new Pet(12, "Pete", false, PetType.Bird));
			owner.AddPet(new Pet(17, "Rufus", true, PetType.Dog));
			owners.Add(owner);
			
			owner = new Owner(7, 1920, "Michelle", "Jonson");
			// pets list to be lazily created
			owners.Add(owner);

			return owners;
		}

	}
	
}
