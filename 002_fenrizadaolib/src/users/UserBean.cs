/*
 * Holds the fields of one user account with no behaviour; callers fill and read the public fields
 * directly.
 */
namespace fenriza.daolib.users
{
	/// <summary>
	/// Summary description for UserBean.
	/// </summary>
	public class UserBean
	{
		public int UID;
		public string UserName;
		public string UserID;
		public string UserPwd;
		public byte UserLevel;
		public string Company;
		public string Department;
		public string EMail;
		public string Mobile;
		public string Phone;
		public string Zipcode;
		public string Addr;
		public string Addr2;
		public string Job;
		public string Homepage;
		public string Position;
		public int Coin;
		public int Visit;
		public string RegDate;
	} // endof UserBean....
} // endof namespace fenriza.daolib.users....
