/*
 * Holds one order as a serializable data object: buyer, vendor, delivery contact details, two time
 * windows, payment and status codes, money amounts and lifecycle dates. Every property is a plain
 * accessor over a private field, so the class computes no totals, advances no status and checks no
 * dates. Value-type fields are nullable, which lets later stages such as payment or closing stay
 * null until a caller fills them.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Order_List data object.
	/// </summary>
	[Serializable]
	public class Order_List
	{
		#region Member Variables
        
		private string _order_id;
		private string _buyer;
		private string _vendor_id;
		private string _order_code;
		private DateTime? _created_date;
		private int? _delivery_type;
		private string _delivery_name;
		private string _delivery_phone;
		private string _delivery_address;
		/// <summary>
		/// Start of a time window that ends at _receive_prereceivedatetimeto. The setters do not
		/// check that the start comes before the end, or that both are set together.
		/// </summary>
		private DateTime? _receive_prereceivedatetimefrom;
		private DateTime? _receive_prereceivedatetimeto;
		/// <summary>
		/// A second From/To pair, kept apart from the receive window above; it has the same lack of
		/// ordering checks.
		/// </summary>
		private DateTime? _vender_getgoodsdatefrom;
		private DateTime? _vender_getgoodsdateto;
		/// <summary>
		/// Pay type, pay status and order status are separate int? codes. Changing one never
		/// updates another, so keeping them consistent is up to the caller.
		/// </summary>
		private int? _pay_type;
		private int? _pay_status;
		private int? _order_status;
		/// <summary>
		/// Goods and delivery amounts are stored separately and no property adds them, so callers
		/// compute any order total. A null in either term makes the lifted decimal? sum null; for
		/// example, 120.50 + null yields null, not 120.50.
		/// </summary>
		private decimal? _goods_money;
		private decimal? _delivery_money;
		/// <summary>
		/// Pay, receive and closed dates stay null until assigned, so a null here marks a step not
		/// yet reached, distinct from any real timestamp.
		/// </summary>
		private DateTime? _pay_date;
		private DateTime? _receive_date;
		private DateTime? _closed_date;

		#endregion
    
		#region Constructors

		public Order_List() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Order_ID.
		/// </summary>		
		public string Order_ID
		{
			get { return _order_id; }
			set { _order_id = value; }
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
		/// Order_Code.
		/// </summary>		
		public string Order_Code
		{
			get { return _order_code; }
			set { _order_code = value; }
		}
		
		public DateTime? Created_Date
		{
			get { return _created_date; }
			set { _created_date = value; }
		}
		
		/// <summary>
		/// Delivery_Type.
		/// </summary>		
		public int? Delivery_Type
		{
			get { return _delivery_type; }
			set { _delivery_type = value; }
		}
		
		/// <summary>
		/// Delivery_Name.
		/// </summary>		
		public string Delivery_Name
		{
			get { return _delivery_name; }
			set { _delivery_name = value; }
		}
		
		/// <summary>
		/// Delivery_Phone.
		/// </summary>		
		public string Delivery_Phone
		{
			get { return _delivery_phone; }
			set { _delivery_phone = value; }
		}
		
		/// <summary>
		/// Delivery_Address.
		/// </summary>		
		public string Delivery_Address
		{
			get { return _delivery_address; }
			set { _delivery_address = value; }
		}
		
		public DateTime? Receive_PreReceiveDateTimeFrom
		{
			get { return _receive_prereceivedatetimefrom; }
			set { _receive_prereceivedatetimefrom = value; }
		}
		
		public DateTime? Receive_PreReceiveDateTimeTo
		{
			get { return _receive_prereceivedatetimeto; }
			set { _receive_prereceivedatetimeto = value; }
		}
		
		public DateTime? Vender_GetGoodsDateFrom
		{
			get { return _vender_getgoodsdatefrom; }
			set { _vender_getgoodsdatefrom = value; }
		}
		
		public DateTime? Vender_GetGoodsDateTo
		{
			get { return _vender_getgoodsdateto; }
			set { _vender_getgoodsdateto = value; }
		}
		
		/// <summary>
		/// Pay_Type.
		/// </summary>		
		public int? Pay_Type
		{
			get { return _pay_type; }
			set { _pay_type = value; }
		}
		
		/// <summary>
		/// Pay_Status.
		/// </summary>		
		public int? Pay_Status
		{
			get { return _pay_status; }
			set { _pay_status = value; }
		}
		
		/// <summary>
		/// Order_Status.
		/// </summary>		
		public int? Order_Status
		{
			get { return _order_status; }
			set { _order_status = value; }
		}
		
		/// <summary>
		/// Goods_Money.
		/// </summary>		
		public decimal? Goods_Money
		{
			get { return _goods_money; }
			set { _goods_money = value; }
		}
		
		/// <summary>
		/// Delivery_Money.
		/// </summary>		
		public decimal? Delivery_Money
		{
			get { return _delivery_money; }
			set { _delivery_money = value; }
		}
		
		public DateTime? Pay_Date
		{
			get { return _pay_date; }
			set { _pay_date = value; }
		}
		
		public DateTime? Receive_Date
		{
			get { return _receive_date; }
			set { _receive_date = value; }
		}
		
		public DateTime? Closed_Date
		{
			get { return _closed_date; }
			set { _closed_date = value; }
		}		

		#endregion
	}
}
