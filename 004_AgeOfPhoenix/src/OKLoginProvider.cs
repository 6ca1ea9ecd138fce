/*
 * Logs the player in for the WebGL build through the RPC client. When LoginToken still equals
 * _loginTokenDefault, the iframe parameters go out in an OKWebGLAuthorizationRequest; otherwise
 * the stored token is sent through GetLoginRequest. Either way the result, which may be null, is
 * passed on to OnLoginResponse.
 */
using System.Collections;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using JalmeRen.WebGL;

public class OKLoginProvider : LoginProviderBase
{
    public OKLoginProvider()
    {
    }

    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithOKWebGLClient(
                new OKWebGLAuthorizationRequest
                {
                    UserId = IFrameParameters.UserId,
                    AuthKey = IFrameParameters.AuthKey,
                    ApiId = IFrameParameters.AppId,
                    ClientVersion = GetClientVersion(),
                    Language = IFrameParameters.Languange
                })
                .Wait(response =>
                {
                    if (response.LoginResult.Result)
                    {
                        loginResponse = response;
                        // Once this token is stored, the next Login call takes the plain token
                        // branch.
                        LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                        Call1LinkStatistics(response.RespData.AlreadyRegistered, response.MyUserId);
                    }
                    else
                    {
                        // On failure loginResponse stays null, and OnLoginResponse still receives
                        // it.
                        AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Manager.ShowError(response.LoginResult.ErrorMessageId);
                    }
                });
        }
        else
        {
            yield return _rpcClient.Login(GetLoginRequest()).Wait(response => { loginResponse = response; });
        }

        yield return OnLoginResponse(loginResponse);
    }
}
