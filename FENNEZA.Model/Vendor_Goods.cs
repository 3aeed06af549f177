/*
 * Links a vendor, a user and a goods item with a stock count, a price, a status code and a record
 * date in one serializable object. Properties simply get and set their fields, so no stock
 * arithmetic or price rule lives here.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Vendor_Goods data object.
	/// </summary>
	[Serializable]
	public class Vendor_Goods
	{
		#region Member Variables
        
		private string _vg_id;
		private string _vendor_id;
		private string _user_id;
		private string _goods_id;
		/// <summary>
		/// Count and price are separate decimal? values. Callers must compute a line value such as
		/// 3 × 4.50 = 13.50 themselves, and with lifted arithmetic it comes out null if either
		/// operand is null.
		/// </summary>
		private decimal? _goods_count;
		private decimal? _goods_price;
		/// <summary>
		/// An int? status code; the setter accepts any integer or null.
		/// </summary>
		private int? _goods_status;
		private DateTime? _record_date;

		#endregion
    
		#region Constructors

		public Vendor_Goods() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// VG_ID.
		/// </summary>		
		public string VG_ID
		{
			get { return _vg_id; }
			set { _vg_id = value; }
		}
		
		/// <summary>
		/// Vendor_ID.
		/// </summary>		
		public string Vendor_ID
		{
			get { return _vendor_id; }
			set { _vendor_id = value; }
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
		/// Goods_ID.
		/// </summary>		
		public string Goods_ID
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		
		/// <summary>
		/// Goods_Count.
		/// </summary>		
		public decimal? Goods_Count
		{
			get { return _goods_count; }
			set { _goods_count = value; }
		}
		
		/// <summary>
		/// Goods_Price.
		/// </summary>		
		public decimal? Goods_Price
		{
			get { return _goods_price; }
			set { _goods_price = value; }
		}
		
		/// <summary>
		/// Goods_Status.
		/// </summary>		
		public int? Goods_Status
		{
			get { return _goods_status; }
			set { _goods_status = value; }
		}
		
		public DateTime? Record_Date
		{
			get { return _record_date; }
			set { _record_date = value; }
		}		

		#endregion
	}
}
