/*
 * Holds one row of application-version data as a plain serializable object. Each public property
 * reads or writes its own private field with no checks, conversion or defaults, so whatever a
 * caller stores is returned unchanged.
 */
namespace FENNEZA.Model
{
	using System;	
    
	/// <summary>
	/// APP_Version data object.
	/// </summary>
	[Serializable]
	public class APP_Version
	{
		#region Member Variables
        
		private string _ver_id;
		private string _version_number;
		private int? _app_type;
		private string _download_path;
		private DateTime? _created_date;
		/// <summary>
		/// Nullable like _app_type, so an unset value stays null rather than 0; nothing here
		/// derives it from Version_Number or compares versions.
		/// </summary>
		private int? _newversion;

		#endregion
    
		#region Constructors

		public APP_Version() { }

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Ver_ID.
		/// </summary>		
		public string Ver_ID
		{
			get { return _ver_id; }
			set { _ver_id = value; }
		}
		
		/// <summary>
		/// Version_Number.
		/// </summary>		
		public string Version_Number
		{
			get { return _version_number; }
			set { _version_number = value; }
		}
		
		/// <summary>
		/// APP_Type.
		/// </summary>		
		public int? APP_Type
		{
			get { return _app_type; }
			set { _app_type = value; }
		}
		
		/// <summary>
		/// DownLoad_Path.
		/// </summary>		
		public string DownLoad_Path
		{
			get { return _download_path; }
			set { _download_path = value; }
		}

		public DateTime? Created_Date
		{
			get { return _created_date; }
			set { _created_date = value; }
		}
		
		public int? NewVersion
		{
			get { return _newversion; }
			set { _newversion = value; }
		}		

		#endregion
	}
}
