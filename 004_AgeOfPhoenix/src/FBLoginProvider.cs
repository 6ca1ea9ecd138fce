/*
 * Logs in through FB when the stored token equals the default token, and uses the plain token
 * login otherwise. The FB request carries the current access token, the client version and the
 * iframe language. On success the returned token replaces the default one, so the next login takes
 * the plain path. Either reply ends in OnLoginResponse.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Facebook;
using MelteLio.StrategyX.Common.Api;
using System.Collections;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

public class FBLoginProvider : LoginProviderBase
{
    public override IEnumerator Login()
    {
        LoginResponse loginResponse = null;
        if (LoginToken == _loginTokenDefault)
        {
            yield return _rpcClient.LoginWithFBWebGLClient(
                    new FBWebGLAuthorizationRequest
                    {
                        AccessToken = FBService.Instance.CurrentAccessToken,
                        ClientVersion = GetClientVersion(),
                        Language = JalmeRen.WebGL.IFrameParameters.Languange,
                    }
                    ).Wait(response =>
                    {
                        // A refused FB login shows its error and leaves loginResponse null.
                        // OnLoginResponse then also shows its generic error, and no callback
                        // fires.
                        if (response.LoginResult.Result)
                        {
                            loginResponse = response;
                            LoginToken = response.RespData.MRLoginResponseData.LoginToken;
                            Call1LinkStatistics(response.RespData.AlreadyRegistered, response.MyUserId);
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
