/*
 * Passed to the IEventsClient fetch calls: ReadCacheOrNetwork is 0, ReadNetworkOnly is 1.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly,
    }
}
