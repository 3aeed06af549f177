/*
 * Serializable pair of an identifier and a name, plus a B_TypeID string that shares its name with
 * Business_Type.B_TypeID. Each property simply returns the field it last set, and no code here
 * verifies that the referenced value exists.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Goods_Type1 data object.
	/// </summary>
	[Serializable]
	public class Goods_Type1
	{
		#region Member Variables
        
		private string _gt1_id;
		private string _gt1_name;
		private string _b_typeid;

		#endregion
    
		#region Constructors

		public Goods_Type1() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// GT1_ID.
		/// </summary>		
		public string GT1_ID
		{
			get { return _gt1_id; }
			set { _gt1_id = value; }
		}
		
		/// <summary>
		/// GT1_Name.
		/// </summary>		
		public string GT1_Name
		{
			get { return _gt1_name; }
			set { _gt1_name = value; }
		}
		
		/// <summary>
		/// B_TypeID.
		/// </summary>		
		public string B_TypeID
		{
			get { return _b_typeid; }
			set { _b_typeid = value; }
		}		

		#endregion
	}
}
