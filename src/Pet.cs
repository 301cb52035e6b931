/*
 * Defines a pet with plain settable properties, plus a PetType enum numbered from 1.
 */
using System;

namespace BindingSample
{
	/// <summary>
	/// Members start at 1, so a Pet made with the parameterless constructor has type 0, which
	/// matches no named member.
	/// </summary>
	public enum PetType 
	{
		Dog = 1,
		Cat = 2,
		Fish = 3,
		Bird = 4,
		Rodent = 5,
		Other = 6
	}

	/// <summary>
	/// Summary description for Pet.
	/// </summary>
	public class Pet
	{

		// members
		private int petId;
		private string name;
		private bool isNeutured;
		private PetType type;

		#region properties

		public int PetId 
		{
			get { return petId; }
			set { petId = value; }
		}

		public string Name 
		{
			get { return name; }
			set { name = value; }
		}

		public bool IsNeutured 
		{
			get { return isNeutured; }
			set { isNeutured = value; }
		}

		public PetType Type 
		{
			get { return type; }
			set { type = value; }
		}

		#endregion

		// construct from values
		public Pet(int petId, string name, bool isNeutured, PetType type) 
		{
			// populate fields
			this.petId = petId;
			this.name = name;
			this.isNeutured = isNeutured;
			this.type = type;
		}


		// default ctor
		public Pet() 
		{
		}

	}
}
