using System;
using System.Collections;
using System.Web;

namespace BindingSample
{
	/// <summary>
	/// Typed list of Owner built on CollectionBase. All changes go through the base List.
	/// </summary>
	public class OwnerCollection :  CollectionBase 
	{
		// ctor
		public OwnerCollection() 
		{
		}

		
		// copy ctor for OwnerCollection
		public OwnerCollection(OwnerCollection value) 
		{
			// A null value throws when its Count is read.
			this.AddRange(value);
		}
		
		
		// copy ctor for array
		public OwnerCollection(Owner[] value) 
		{
			this.AddRange(value);
		}

		
		// indexer
		public Owner this[int index] 
		{
			get { return ((Owner) (List[index]));}
			set { List[index] = value; }
		}


		// helper to add an owner
		public int Add(Owner value) 
		{
			return List.Add(value);
		}


		// helper to add array of
		public void AddRange(Owner[] value) 
		{
			// Items are appended in array order. Null entries are added as they are.
			for (int i = 0; i < value.Length; i = (i + 1)) 
			{
				this.Add(value[i]);
			}
		}


		// helper to copy from another collection
		public void AddRange(OwnerCollection value) 
		{
			for (int i = 0; (i < value.Count); i = (i + 1)) 
			{
				this.Add(value[i]);
			}
		}
		
		
		// helper method to check for an owner in the collection
		public bool Contains(Owner value) 
		{
			return List.Contains(value);
		}
		

		// helper to copy contents of the collection to an array
		public void CopyTo(Owner[] array, int index) 
		{
			List.CopyTo(array, index);
		}


		// helper to get index of an owner by its OwnerId
		public int IndexOf(Owner value) 
		{
			// Matches by OwnerId, while Contains and Remove compare references. Returns the first
			// match or -1. A null argument throws.
			for (int i = 0; i < List.Count; i++) 
			{
				if (((Owner)List[i]).OwnerId == value.OwnerId) 
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the first owner with this id, or null when none matches.
		/// </summary>
		public Owner FindById(int ownerId) 
		{
			for (int i = 0; i < List.Count; i++) 
			{
				Owner owner = (Owner) List[i];
				if (owner.OwnerId == ownerId) 
					return owner;
			}
			return null;

		}

		
		// helper to insert an owner at an index
		public void Insert(int index, Owner value) 
		{
			List.Insert(index, value);
		}
		
		
		// helper ienumerable
		public OwnerEnumerator GetEnumerator() 
		{
			// foreach over an OwnerCollection uses this typed enumerator, so Current is already an
			// Owner.
			return new OwnerEnumerator(this);
		}


		public void Remove(Owner value) 
		{
			List.Remove(value);
		}
		
		
		// implementation for IEnumerator interface
		public class OwnerEnumerator : IEnumerator 
		{
			private IEnumerator Base;
			private IEnumerable Local;
			
			public OwnerEnumerator(OwnerCollection collection) 
			{
				// The cast reaches CollectionBase's own enumerator. Calling this class's
				// GetEnumerator instead would create another OwnerEnumerator and recurse.
				this.Local = ((IEnumerable) (collection));
				this.Base = Local.GetEnumerator();
			}

			public Owner Current 
			{
				get { return ((Owner) (Base.Current));}
			}

			object IEnumerator.Current 
			{
				get { return Base.Current;}
			}
			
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
