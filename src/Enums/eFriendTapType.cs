/// <summary>
/// Friend window tabs; the values index the window's four tab arrays in FindChild order.
/// </summary>
public enum eFriendTapType
{
    GameFriend,
    SerchFriend,
    ChackFriend,
    FriendInvite,
}
