/*
 * Serializable holder for one Vendor_Protocol row, which the DAL class of the same name fills and
 * saves; its properties only pass values through to their fields.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Vendor_Protocol data object.
	/// </summary>
	[Serializable]
	public class Vendor_Protocol
	{
		#region Member Variables
        
		private string _ptl_id;
		private string _context;
		/// <summary>
		/// Null means no date, and the DAL then sends database NULL.
		/// </summary>
		private DateTime? _updated_date;

		#endregion
    
		#region Constructors

		public Vendor_Protocol() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Ptl_ID.
		/// </summary>		
		public string Ptl_ID
		{
			get { return _ptl_id; }
			set { _ptl_id = value; }
		}
		
		/// <summary>
		/// Context.
		/// </summary>		
		public string Context
		{
			get { return _context; }
			set { _context = value; }
		}

		public DateTime? Updated_Date
		{
			get { return _updated_date; }
			set { _updated_date = value; }
		}		

		#endregion
	}
}
