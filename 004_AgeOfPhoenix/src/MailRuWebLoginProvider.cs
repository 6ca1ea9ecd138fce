/*
 * Logs the player in for the WebGL build through the RPC client. While LoginToken still equals
 * _loginTokenDefault, it sends the iframe parameters in an MRGWebGLAuthorizationRequest; otherwise
 * it sends the stored token through GetLoginRequest. In both branches the result, which may be
 * null, is passed on to OnLoginResponse.
 */
using System.Collections;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using JalmeRen.WebGL;

public class MailRuWebLoginProvider : LoginProviderBase
{
    public MailRuWebLoginProvider()
    {
    }

    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithMRWebGLClient(
                new MRGWebGLAuthorizationRequest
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
                        // Storing the server's token sends the next Login call down the plain
                        // token branch.
                        LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                        Call1LinkStatistics(response.RespData.AlreadyRegistered, response.MyUserId);
                    }
                    else
                    {
                        // On failure loginResponse stays null, and that null is still handed to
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
