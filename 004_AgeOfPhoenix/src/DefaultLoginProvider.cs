/*
 * Logs in with the stored token through the plain login call, then passes the reply to
 * OnLoginResponse, or null when none came.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Api;
using System.Collections;

public class DefaultLoginProvider : LoginProviderBase
{
    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;

        yield return _rpcClient.Login(GetLoginRequest()).Wait(response => loginResponse = response);

        yield return OnLoginResponse(loginResponse);
    }
}
