// Stand-in for the BestHTTP plugin's authentication kinds, as src's Credentials uses them.
namespace BestHTTP.Authentication
{
	public enum AuthenticationTypes
	{
		Unknown
	}
}
