/*
 * Stores one money transaction as a serializable data object: user and order references, an
 * amount, an integer state, three trade strings, and created/updated timestamps. All properties
 * are straight field accessors, so nothing keeps Update_Date current, ties Tr_State to TradeStatus
 * or checks OrderNumber against any order.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Transaction_records data object.
	/// </summary>
	[Serializable]
	public class Transaction_records
	{
		#region Member Variables
        
		private string _tr_id;
		private string _user_id;
		private string _tr_code;
		/// <summary>
		/// Nullable decimal amount; a null means no amount was set, which differs from an explicit
		/// 0.
		/// </summary>
		private decimal? _tr_money;
		/// <summary>
		/// Tr_State is an int?, while TradeStatus is a free-form string. The two are stored
		/// independently, so one can change without the other.
		/// </summary>
		private int? _tr_state;
		private string _tradename;
		private string _tradeno;
		private string _tradestatus;
		private DateTime? _created_date;
		/// <summary>
		/// Written only when a caller sets Update_Date; assigning other properties leaves it
		/// unchanged.
		/// </summary>
		private DateTime? _update_date;
		private string _ordernumber;

		#endregion
    
		#region Constructors

		public Transaction_records() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// TR_ID.
		/// </summary>		
		public string TR_ID
		{
			get { return _tr_id; }
			set { _tr_id = value; }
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
		/// Tr_code.
		/// </summary>		
		public string Tr_code
		{
			get { return _tr_code; }
			set { _tr_code = value; }
		}
		
		/// <summary>
		/// Tr_Money.
		/// </summary>		
		public decimal? Tr_Money
		{
			get { return _tr_money; }
			set { _tr_money = value; }
		}
		
		/// <summary>
		/// Tr_State.
		/// </summary>		
		public int? Tr_State
		{
			get { return _tr_state; }
			set { _tr_state = value; }
		}
		
		/// <summary>
		/// TradeName.
		/// </summary>		
		public string TradeName
		{
			get { return _tradename; }
			set { _tradename = value; }
		}
		
		/// <summary>
		/// TradeNo.
		/// </summary>		
		public string TradeNo
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}
		
		/// <summary>
		/// TradeStatus.
		/// </summary>		
		public string TradeStatus
		{
			get { return _tradestatus; }
			set { _tradestatus = value; }
		}
		
		public DateTime? Created_Date
		{
			get { return _created_date; }
			set { _created_date = value; }
		}
		
		public DateTime? Update_Date
		{
			get { return _update_date; }
			set { _update_date = value; }
		}
		
		/// <summary>
		/// OrderNumber.
		/// </summary>		
		public string OrderNumber
		{
			get { return _ordernumber; }
			set { _ordernumber = value; }
		}		

		#endregion
	}
}
