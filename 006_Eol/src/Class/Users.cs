namespace Eol.Class
{
	/// <summary>
	/// The signed-in user (login.Curr_user).
	/// </summary>
	public class Users
	{
	}
}
