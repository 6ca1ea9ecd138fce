/*
 * Logs the player in for the WebGL build through the RPC client. While LoginToken equals
 * _loginTokenDefault, it sends the iframe parameters in a VKWebGLAuthorizationRequest; after that
 * it sends the stored token through GetLoginRequest. Both branches pass the result, which may be
 * null, to OnLoginResponse.
 */
using System.Collections;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using JalmeRen.WebGL;

public class VKLoginProvider : LoginProviderBase
{
    public VKLoginProvider()
    {
    }

    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithVKWebGLClient(new VKWebGLAuthorizationRequest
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
                        // Keeping the server's token routes later Login calls through the token
                        // branch.
                        LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                        Call1LinkStatistics(response.RespData.AlreadyRegistered, response.MyUserId);
                    }
                    else
                    {
                        // A failed login leaves loginResponse null, and that null still reaches
                        // OnLoginResponse.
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
