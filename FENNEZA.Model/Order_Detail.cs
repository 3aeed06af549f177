/*
 * Serializable record of three strings whose property names match keys on Order_List and
 * Shopping_Card. Getters and setters only pass values through, so any linking between those
 * objects happens outside this class.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Order_Detail data object.
	/// </summary>
	[Serializable]
	public class Order_Detail
	{
		#region Member Variables
        
		private string _detail_id;
		private string _order_id;
		private string _card_id;

		#endregion
    
		#region Constructors

		public Order_Detail() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Detail_ID.
		/// </summary>		
		public string Detail_ID
		{
			get { return _detail_id; }
			set { _detail_id = value; }
		}
		
		/// <summary>
		/// Order_ID.
		/// </summary>		
		public string Order_ID
		{
			get { return _order_id; }
			set { _order_id = value; }
		}
		
		/// <summary>
		/// Card_ID.
		/// </summary>		
		public string Card_ID
		{
			get { return _card_id; }
			set { _card_id = value; }
		}		

		#endregion
	}
}
