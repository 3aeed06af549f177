/*
 * Carries one comment and its optional reply as a serializable data object. Every property is a
 * direct get/set over its own field, and the class computes nothing, so the reply fields are
 * independent of the comment fields and may be set in any order or left null.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Comment_List data object.
	/// </summary>
	[Serializable]
	public class Comment_List
	{
		#region Member Variables
        
		private string _comment_id;
		private string _commentby;
		private string _comment_context;
		/// <summary>
		/// decimal? allows fractional scores and a null meaning no score given; the setter enforces
		/// no range, so any decimal, including a negative one, is kept.
		/// </summary>
		private decimal? _scorevalue;
		private int? _comment_type;
		private DateTime? _comment_date;
		private string _commentto;
		/// <summary>
		/// Reply_Context and Reply_Date start null and are not linked: setting one does not set or
		/// clear the other.
		/// </summary>
		private string _reply_context;
		private DateTime? _reply_date;

		#endregion
    
		#region Constructors

		public Comment_List() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Comment_ID.
		/// </summary>		
		public string Comment_ID
		{
			get { return _comment_id; }
			set { _comment_id = value; }
		}
		
		/// <summary>
		/// CommentBy.
		/// </summary>		
		public string CommentBy
		{
			get { return _commentby; }
			set { _commentby = value; }
		}
		
		/// <summary>
		/// Comment_Context.
		/// </summary>		
		public string Comment_Context
		{
			get { return _comment_context; }
			set { _comment_context = value; }
		}
		
		/// <summary>
		/// ScoreValue.
		/// </summary>		
		public decimal? ScoreValue
		{
			get { return _scorevalue; }
			set { _scorevalue = value; }
		}
		
		/// <summary>
		/// Comment_Type.
		/// </summary>		
		public int? Comment_Type
		{
			get { return _comment_type; }
			set { _comment_type = value; }
		}
		
		public DateTime? Comment_Date
		{
			get { return _comment_date; }
			set { _comment_date = value; }
		}
		
		/// <summary>
		/// CommentTo.
		/// </summary>		
		public string CommentTo
		{
			get { return _commentto; }
			set { _commentto = value; }
		}
		
		/// <summary>
		/// Reply_Context.
		/// </summary>		
		public string Reply_Context
		{
			get { return _reply_context; }
			set { _reply_context = value; }
		}

		public DateTime? Reply_Date
		{
			get { return _reply_date; }
			set { _reply_date = value; }
		}		

		#endregion
	}
}
