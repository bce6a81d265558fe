/*
 * Internal client hooks that build a token client and a platform configuration.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);
        PlatformConfiguration CreatePlatformConfiguration();
        /// <summary>
        /// Stats arrive through the callback as a status code together with a PlayerStats value.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClient, System.Action<BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
    }
}
