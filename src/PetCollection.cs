/*
 * A typed list of Pet objects built on CollectionBase, where each member casts to and from the
 * untyped inner List. GetEnumerator hides the base version to hand out a PetEnumerator whose
 * Current is typed as Pet. IndexOf and FindById match on PetId. Contains and Remove use the inner
 * list's equality, which for Pet is reference equality.
 */
using System;
using System.Collections;

namespace BindingSample
{
	public class PetCollection :  CollectionBase 
	{
		public PetCollection() {}

		/// <summary>
		/// Copies the same Pet references, so both collections share the pet objects.
		/// </summary>
		public PetCollection(PetCollection value) 
		{
			this.AddRange(value);
		}
		
		
		public PetCollection(Pet[] value) 
		{
			this.AddRange(value);
		}


		public Pet this[int index] 
		{
			get { return ((Pet) (List[index]));}
			set { List[index] = value; }
		}


		/// <summary>
		/// Returns the index the pet was stored at. CollectionBase validation rejects null with
		/// ArgumentNullException.
		/// </summary>
		public int Add(Pet value) 
		{
			return List.Add(value);
		}


		public void AddRange(Pet[] value) 
		{
			for (int i = 0; i < value.Length; i = (i + 1)) 
			{
				this.Add(value[i]);
			}
		}


		public void AddRange(PetCollection value) 
		{
			for (int i = 0; (i < value.Count); i = (i + 1)) {
				this.Add(value[i]);
			}
		}
		
		
		public bool Contains(Pet value) 
		{
			return List.Contains(value);
		}
		

		public void CopyTo(Pet[] array, int index) 
		{
			List.CopyTo(array, index);
		}


		/// <summary>
		/// Returns -1 when no pet has the id. A null value throws when its PetId is read.
		/// </summary>
		public int IndexOf(Pet value) 
		{
			for (int i = 0; i < List.Count; i++) 
			{
				if (((Pet)List[i]).PetId == value.PetId) 
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the first pet with that id, or null when none matches, including on an empty
		/// collection.
		/// </summary>
		public Pet FindById(int petId) 
		{
			for (int i = 0; i < List.Count; i++) 
			{
				Pet pet = (Pet) List[i];
				if (pet.PetId == petId) 
					return pet;
			}
			return null;

		}
	
		public void Insert(int index, Pet value) 
		{
			List.Insert(index, value);
		}
		
		
		/// <summary>
		/// The new modifier means foreach over a variable typed PetCollection gets a PetEnumerator,
		/// while code holding it as IEnumerable still gets the base enumerator.
		/// </summary>
		new public PetEnumerator GetEnumerator() 
		{
			return new PetEnumerator(this);
		}


		public void Remove(Pet value) 
		{
			List.Remove(value);
		}
		
		
		public class PetEnumerator : IEnumerator 
		{
			private IEnumerator Base;
			private IEnumerable Local;
			
			public PetEnumerator(PetCollection collection) 
			{
				// The cast reaches CollectionBase's own enumerator. Calling GetEnumerator on
				// the collection directly would create another PetEnumerator and recurse.
				this.Local = ((IEnumerable) (collection));
				this.Base = Local.GetEnumerator();
			}

			public Pet Current 
			{
				get { return ((Pet) (Base.Current));}
			}

			object IEnumerator.Current 
			{
				get { return Base.Current;}
			}
			
			/// <summary>
			/// The public and explicit MoveNext and Reset both forward to one base enumerator, so
			/// they share a single position.
			/// </summary>
			public bool MoveNext() 
			{
				return Base.MoveNext();
			}
			
			bool IEnumerator.MoveNext() 
			{
				return Base.MoveNext();
			}
			
			public void Reset() 
			{
				Base.Reset();
			}
			
			void IEnumerator.Reset() 
			{
				Base.Reset();
			}
		}
	}
}
