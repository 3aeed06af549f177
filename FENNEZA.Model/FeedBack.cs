/*
 * Serializable holder for one feedback record, with an ID, a user ID, the text and a date, where
 * each property just reads and writes its backing field.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// FeedBack data object.
	/// </summary>
	[Serializable]
	public class FeedBack
	{
		#region Member Variables
        
		private string _fb_id;
		private string _user_id;
		private string _context;
		/// <summary>
		/// Nullable, so a record without a date holds null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _fb_date;

		#endregion
    
		#region Constructors

		public FeedBack() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// FB_ID.
		/// </summary>		
		public string FB_ID
		{
			get { return _fb_id; }
			set { _fb_id = value; }
		}
		
		/// <summary>
		/// User_ID.
		/// </summary>		
		public string User_ID
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		
		/// <summary>
		/// Context.
		/// </summary>		
		public string Context
		{
			get { return _context; }
			set { _context = value; }
		}

		public DateTime? FB_Date
		{
			get { return _fb_date; }
			set { _fb_date = value; }
		}		

		#endregion
	}
}
