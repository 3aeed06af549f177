/*
 * Describes one goods item as a serializable object whose nine string properties each wrap a
 * private field with no validation. Four of them, GT1_ID through GT4_ID, are stored side by side,
 * and the class performs no lookup or consistency check among them.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Goods_List data object.
	/// </summary>
	[Serializable]
	public class Goods_List
	{
		#region Member Variables
        
		private string _goods_id;
		/// <summary>
		/// The property names GT1_ID and GT2_ID also appear on Goods_Type1 and Goods_Type2.
		/// Matching values across those objects is left to callers, because nothing here enforces
		/// it.
		/// </summary>
		private string _gt1_id;
		private string _gt2_id;
		private string _gt3_id;
		private string _gt4_id;
		private string _goods_name;
		/// <summary>
		/// Like the other strings, Goods_Image is stored as given; the class neither checks its
		/// format nor loads anything from it.
		/// </summary>
		private string _goods_image;
		private string _goods_description;
		private string _goods_unit;

		#endregion
    
		#region Constructors

		public Goods_List() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Goods_ID.
		/// </summary>		
		public string Goods_ID
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		
		/// <summary>
		/// GT1_ID.
		/// </summary>		
		public string GT1_ID
		{
			get { return _gt1_id; }
			set { _gt1_id = value; }
		}
		
		/// <summary>
		/// GT2_ID.
		/// </summary>		
		public string GT2_ID
		{
			get { return _gt2_id; }
			set { _gt2_id = value; }
		}
		
		/// <summary>
		/// GT3_ID.
		/// </summary>		
		public string GT3_ID
		{
			get { return _gt3_id; }
			set { _gt3_id = value; }
		}
		
		/// <summary>
		/// GT4_ID.
		/// </summary>		
		public string GT4_ID
		{
			get { return _gt4_id; }
			set { _gt4_id = value; }
		}
		
		/// <summary>
		/// Goods_Name.
		/// </summary>		
		public string Goods_Name
		{
			get { return _goods_name; }
			set { _goods_name = value; }
		}
		
		/// <summary>
		/// Goods_Image.
		/// </summary>		
		public string Goods_Image
		{
			get { return _goods_image; }
			set { _goods_image = value; }
		}
		
		/// <summary>
		/// Goods_Description.
		/// </summary>		
		public string Goods_Description
		{
			get { return _goods_description; }
			set { _goods_description = value; }
		}
		
		/// <summary>
		/// Goods_Unit.
		/// </summary>		
		public string Goods_Unit
		{
			get { return _goods_unit; }
			set { _goods_unit = value; }
		}		

		#endregion
	}
}
