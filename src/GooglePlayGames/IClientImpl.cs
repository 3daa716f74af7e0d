/*
 * Internal contracts: IClientImpl builds a platform configuration and a TokenClient, which returns
 * an email and access, authorisation-code or id tokens; ReportProgress gives a progress callback
 * its shape.
 */
using System;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
        TokenClient CreateTokenClient();
    }

    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);

    internal interface TokenClient
    {
        string GetEmail();
        string GetAccessToken();
        string GetAuthorizationCode(string serverClientId);
        string GetIdToken(string serverClientId);
    }
}
