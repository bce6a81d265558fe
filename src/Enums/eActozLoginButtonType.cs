/// <summary>
/// Which buttons the platform login window shows.
/// </summary>
public enum eActozLoginButtonType
{
    Both,
    JustGuestLogin,
    JustNormalLogin,
}
