namespace BindingSample
{
	/// <summary>
	/// Summary description for Owner.
	/// </summary>
	public class Owner 
	{
		// members
		private int ownerId;
		private int yearOfBirth;
		private string firstName;
		private string lastName;
		private PetCollection pets;

		#region Properties 
		public int OwnerId 
		{
			get { return ownerId; }
			set { ownerId = value; }
		}
		public int YearOfBirth 
		{
			get { return yearOfBirth; }
			set { yearOfBirth = value; }
		}
		public string FirstName 
		{
			get { return firstName; }
			set { firstName = value; }
		}
		public string LastName 
		{
			get { return lastName; }
			set { lastName = value; }
		}
		/// <summary>
		/// Never returns null. The list is created on first read, so owners built without pets bind
		/// as an empty list.
		/// </summary>
		public PetCollection Pets 
		{
			get 
			{	
				// check for lazy init
				if (pets == null) 
				{
					pets = new PetCollection();
				}
				return pets; 
			}
		}
		#endregion
		
		// default ctor
		public Owner() 
		{
		}


		// construct from values, without pets
		public Owner(int ownerId, int yearOfBirth, string firstName, string lastName) : this(ownerId, yearOfBirth, firstName, lastName, null) 
		{
		}
		
		
		// construct from values and pets
		public Owner(int ownerId, int yearOfBirth, string firstName, string lastName, PetCollection pets) 
		{
			// populate fields
			this.ownerId = ownerId;
			this.yearOfBirth = yearOfBirth;
			this.firstName = firstName;
			this.lastName = lastName;
			// pets may be null here and is then created on first use of Pets. A supplied
			// collection is stored by reference, so later changes to it show in this owner.
			this.pets = pets;
		}


		/// <summary>
		/// A null pet is ignored rather than added.
		/// </summary>
		public void AddPet(Pet pet) 
		{
			// check for null
			if (pet == null) return;

			// add to collection (lazy creates)
			Pets.Add(pet);
		}

		/// <summary>
		/// Appends the items of the given collection one by one. A null collection is ignored.
		/// </summary>
		public void AddPets(PetCollection pets) 
		{
			// check for null
			if (pets == null) return;

			// add to collection (lazy creates)
			Pets.AddRange(pets);
		}


	}
}
