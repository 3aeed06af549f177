/*
 * Pairs a string identifier with a name in a serializable object whose two properties store and
 * return their fields as given, with no validation; both start as null after the parameterless
 * constructor.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// Business_Type data object.
	/// </summary>
	[Serializable]
	public class Business_Type
	{
		#region Member Variables
        
		private string _b_typeid;
		private string _b_typename;

		#endregion
    
		#region Constructors

		public Business_Type() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// B_TypeID.
		/// </summary>		
		public string B_TypeID
		{
			get { return _b_typeid; }
			set { _b_typeid = value; }
		}
		
		/// <summary>
		/// B_TypeName.
		/// </summary>		
		public string B_TypeName
		{
			get { return _b_typename; }
			set { _b_typename = value; }
		}		

		#endregion
	}
}
