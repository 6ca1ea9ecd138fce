/*
 * Logs in through the iframe credentials when the stored token equals the default token, and uses
 * the plain token login otherwise. The request carries the iframe user id, auth key, app id and
 * language, plus the client version. On success the returned token replaces the default one, so
 * the next login takes the plain path. Either reply ends in OnLoginResponse.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using System.Collections;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

public class I3GamesLoginProvider : LoginProviderBase
{
    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithMRWebGLClient(
                    new MRGWebGLAuthorizationRequest
                    {
                        UserId = JalmeRen.WebGL.IFrameParameters.UserId,
                        AuthKey = JalmeRen.WebGL.IFrameParameters.AuthKey,
                        ApiId   = JalmeRen.WebGL.IFrameParameters.AppId,
                        ClientVersion = GetClientVersion(),
                        Language = JalmeRen.WebGL.IFrameParameters.Languange
                    }
                    ).Wait(response =>
                    {
                        // A refused login shows its error and leaves loginResponse null.
                        // OnLoginResponse then shows its generic error as well, and no callback
                        // fires.
                        if (response.LoginResult.Result)
                        {
                            loginResponse = response;
                            LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                        }
                        else
                        {
                            Game.UI.Manager.ShowError(response.LoginResult.ErrorMessageId);
                        }
                    })
                    ;
        }
        else
        {
            yield return _rpcClient.Login(GetLoginRequest()).Wait(response => loginResponse = response);
        }

        yield return OnLoginResponse(loginResponse);
    }
}
