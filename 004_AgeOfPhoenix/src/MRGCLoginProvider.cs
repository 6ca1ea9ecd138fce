/*
 * When the stored token equals the default token, logs in with a request built by MRGCTools and
 * stores the returned token. Otherwise it uses the plain token login. Either reply goes to
 * OnLoginResponse.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Assets.MRGC;
using System.Collections;

public class MRGCLoginProvider : LoginProviderBase
{
    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithMRClient(MRGCTools.GetLoginRequest(GetClientVersion()))
                    .Wait(response =>
                    {
                        // The token is stored whatever the login result was.
                        loginResponse = response;
                        LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                    });
        }
        else
        {
            yield return _rpcClient.Login(GetLoginRequest()).Wait(response => loginResponse = response);
        }

        yield return OnLoginResponse(loginResponse);
    }
}
