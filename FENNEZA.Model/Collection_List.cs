/*
 * Records one collection entry as a serializable property bag: two string parties, a numeric type
 * and a date are each kept in a private field and returned exactly as set, with no rules tying
 * them together.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Collection_List data object.
	/// </summary>
	[Serializable]
	public class Collection_List
	{
		#region Member Variables
        
		private string _collection_id;
		private string _collectionby;
		/// <summary>
		/// int? rather than int, so a freshly constructed object reports null here instead of 0
		/// until a caller assigns a value.
		/// </summary>
		private int? _collectiontype;
		private string _collectionto;
		/// <summary>
		/// Stays null until set; no member fills it with the current time.
		/// </summary>
		private DateTime? _collection_date;

		#endregion
    
		#region Constructors

		public Collection_List() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Collection_ID.
		/// </summary>		
		public string Collection_ID
		{
			get { return _collection_id; }
			set { _collection_id = value; }
		}
		
		/// <summary>
		/// CollectionBy.
		/// </summary>		
		public string CollectionBy
		{
			get { return _collectionby; }
			set { _collectionby = value; }
		}
		
		/// <summary>
		/// CollectionType.
		/// </summary>		
		public int? CollectionType
		{
			get { return _collectiontype; }
			set { _collectiontype = value; }
		}
		
		/// <summary>
		/// CollectionTo.
		/// </summary>		
		public string CollectionTo
		{
			get { return _collectionto; }
			set { _collectionto = value; }
		}

		public DateTime? Collection_Date
		{
			get { return _collection_date; }
			set { _collection_date = value; }
		}		

		#endregion
	}
}
