/// <summary>
/// Friend search list kind; Recom is the recommendation list as the bar names it.
/// </summary>
public enum eFriendSerchType
{
    Recommend = 0,
    Recom = 0,
    Serch = 1,
}
