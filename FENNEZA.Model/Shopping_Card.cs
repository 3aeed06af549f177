/*
 * Serializable record of one goods entry held for a buyer and a vendor, with a quantity and the
 * time it was added. Each property wraps its own field, and the class performs no merging, pricing
 * or validation.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Shopping_Card data object.
	/// </summary>
	[Serializable]
	public class Shopping_Card
	{
		#region Member Variables
        
		private string _card_id;
		private string _buyer;
		private string _vendor_id;
		private string _goods_id;
		/// <summary>
		/// decimal? lets the count be fractional or null. The setter also accepts zero and negative
		/// values, so any bounds must be applied before assignment.
		/// </summary>
		private decimal? _goodscount;
		private DateTime? _add_date;

		#endregion
    
		#region Constructors

		public Shopping_Card() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Card_ID.
		/// </summary>		
		public string Card_ID
		{
			get { return _card_id; }
			set { _card_id = value; }
		}
		
		/// <summary>
		/// Buyer.
		/// </summary>		
		public string Buyer
		{
			get { return _buyer; }
			set { _buyer = value; }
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
		/// Goods_ID.
		/// </summary>		
		public string Goods_ID
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		
		/// <summary>
		/// GoodsCount.
		/// </summary>		
		public decimal? GoodsCount
		{
			get { return _goodscount; }
			set { _goodscount = value; }
		}
		
		public DateTime? Add_Date
		{
			get { return _add_date; }
			set { _add_date = value; }
		}		

		#endregion
	}
}
