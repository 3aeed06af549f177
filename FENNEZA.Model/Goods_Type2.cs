/*
 * Same shape as Goods_Type1: an identifier, a name and a GT1_ID string carrying the name of
 * Goods_Type1's key. Properties store values verbatim, so an empty or unmatched GT1_ID is accepted
 * without complaint.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Goods_Type2 data object.
	/// </summary>
	[Serializable]
	public class Goods_Type2
	{
		#region Member Variables
        
		private string _gt2_id;
		private string _gt2_name;
		private string _gt1_id;

		#endregion
    
		#region Constructors

		public Goods_Type2() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// GT2_ID.
		/// </summary>		
		public string GT2_ID
		{
			get { return _gt2_id; }
			set { _gt2_id = value; }
		}
		
		/// <summary>
		/// GT2_Name.
		/// </summary>		
		public string GT2_Name
		{
			get { return _gt2_name; }
			set { _gt2_name = value; }
		}
		
		/// <summary>
		/// GT1_ID.
		/// </summary>		
		public string GT1_ID
		{
			get { return _gt1_id; }
			set { _gt1_id = value; }
		}		

		#endregion
	}
}
