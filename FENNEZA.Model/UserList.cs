/*
 * Describes one user account as a serializable data object: identity and contact strings,
 * credentials, profile details, a balance and two timestamps. Each property is a bare accessor, so
 * the class neither hashes, trims nor compares anything. A value read back is exactly the one last
 * assigned, or null if none was.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// UserList data object.
	/// </summary>
	[Serializable]
	public class UserList
	{
		#region Member Variables
        
		private string _user_id;
		private string _user_name;
		private string _user_phone;
		private string _user_email;
		/// <summary>
		/// User_Pwd and Check_Code are plain strings held as given; any comparison against them is
		/// done by code outside this class.
		/// </summary>
		private string _user_pwd;
		private string _check_code;
		private string _user_truename;
		/// <summary>
		/// An int? code, not a string; nothing restricts which integers may be stored.
		/// </summary>
		private int? _user_sex;
		private string _user_address;
		private string _user_image;
		/// <summary>
		/// int?, so it holds whole numbers only. A value such as 12.5 must be converted, for
		/// example by rounding or truncation, before it can be assigned.
		/// </summary>
		private int? _user_money;
		private DateTime? _created_date;
		/// <summary>
		/// No member here touches Login_Date, so it changes only when a caller assigns it.
		/// </summary>
		private DateTime? _login_date;

		#endregion
    
		#region Constructors

		public UserList() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// User_ID.
		/// </summary>		
		public string User_ID
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		
		/// <summary>
		/// User_Name.
		/// </summary>		
		public string User_Name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}
		
		/// <summary>
		/// User_Phone.
		/// </summary>		
		public string User_Phone
		{
			get { return _user_phone; }
			set { _user_phone = value; }
		}
		
		/// <summary>
		/// User_Email.
		/// </summary>		
		public string User_Email
		{
			get { return _user_email; }
			set { _user_email = value; }
		}
		
		/// <summary>
		/// User_Pwd.
		/// </summary>		
		public string User_Pwd
		{
			get { return _user_pwd; }
			set { _user_pwd = value; }
		}
		
		/// <summary>
		/// Check_Code.
		/// </summary>		
		public string Check_Code
		{
			get { return _check_code; }
			set { _check_code = value; }
		}
		
		/// <summary>
		/// User_TrueName.
		/// </summary>		
		public string User_TrueName
		{
			get { return _user_truename; }
			set { _user_truename = value; }
		}
		
		/// <summary>
		/// User_Sex.
		/// </summary>		
		public int? User_Sex
		{
			get { return _user_sex; }
			set { _user_sex = value; }
		}
		
		/// <summary>
		/// User_Address.
		/// </summary>		
		public string User_Address
		{
			get { return _user_address; }
			set { _user_address = value; }
		}
		
		/// <summary>
		/// User_Image.
		/// </summary>		
		public string User_Image
		{
			get { return _user_image; }
			set { _user_image = value; }
		}
		
		/// <summary>
		/// User_Money.
		/// </summary>		
		public int? User_Money
		{
			get { return _user_money; }
			set { _user_money = value; }
		}
		
		public DateTime? Created_Date
		{
			get { return _created_date; }
			set { _created_date = value; }
		}
		
		public DateTime? Login_Date
		{
			get { return _login_date; }
			set { _login_date = value; }
		}		

		#endregion
	}
}
