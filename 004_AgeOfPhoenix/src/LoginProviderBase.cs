/*
 * Holds the registration and login steps shared by the concrete providers, and talks back to
 * ConnectionManager through the callbacks passed to Init, which must run before Register. Register
 * creates an account only when no token is stored, keeps the returned token and then calls the
 * virtual Login. Subclasses override Login to send their request and hand the reply to
 * OnLoginResponse. OnLoginResponse turns that reply into callbacks: success, a one-time update
 * prompt, a token reset or a login failure, with a redirect reported first when the reply names a
 * host.
 */
using UnityEngine;
using System;
using System.Collections;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Api;
using JalmeRen.WebGL;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using MelteLio.StrategyX.Common.Utils;

public class LoginProviderBase {
    protected ConnectionManager _connectionManager;

    /// <summary>
    /// The token, default token and update flag all read through to ConnectionManager, so the state
    /// lives there; the token is also kept in PlayerPrefs.
    /// </summary>
    protected RpcClient2 _rpcClient {
        get { return _connectionManager.RpcClient; }
    }

    protected string LoginToken {
        get { return _connectionManager.LoginToken; }
        set { _connectionManager.LoginToken = value; }
    }

    protected string _loginTokenDefault {
        get { return _connectionManager.DefaultLoginToken; }
    }

    protected bool _updateSuggested {
        get { return _connectionManager._updateSuggested; }
        set { _connectionManager._updateSuggested = value; }
    }

    LicenseAgreementVersion _license;
    public LicenseAgreementVersion LicenseAgreementVersion { get { return _license; } }

    protected Action<LoginResponse> _onLoginFailed;
    protected Action<string> _onRedirect;
    protected Action<ErrorMessageId> _onConnectionFail;
    protected Action<bool> _onConnectionFinded;

    #region static
    /// <summary>
    /// Always returns DefaultLoginProvider.
    /// </summary>
    public static LoginProviderBase GetLoginProvider() {
        return new DefaultLoginProvider();
    }
    #endregion

    #region interface
    public void Init(ConnectionManager connectionManager,
                     Action<LoginResponse> onLoginFailed, Action<ErrorMessageId> onConnectionFail,
                     Action<bool> onConnectionFinded, Action<string> onRedirect) {
        _connectionManager = connectionManager;
        _onLoginFailed = onLoginFailed;
        _onConnectionFail = onConnectionFail;
        _onConnectionFinded = onConnectionFinded;
        _onRedirect = onRedirect;
    }

    /// <summary>
    /// A null or empty token triggers registration, and a null response reports
    /// NoInternetConnection. A refused registration redirects when a host is given, reports
    /// maintenance through the login-failed callback with a LoginResponse built from the
    /// registration result, and otherwise reports its error id. Success stores the new token, which
    /// Login then sends.
    /// </summary>
    public virtual IEnumerator Register() {
        if(_connectionManager.LoginToken.IsNullOrEmpty()) {

            RegistrationResponse response = null;
            yield return _rpcClient.Register(GetRegistartionRequest()).Wait(r => response = r);
            if(response == null) {
                _onConnectionFail(ErrorMessageId.NoInternetConnection);
                yield break;
            }

            if(!response.RegistrationResult.Result) {
                if(!response.RedirectHost.IsNullOrEmpty()) {
                    _onRedirect(response.RedirectHost);
                    yield break;
                }

                if (response.RegistrationResult.ErrorMessageId == ErrorMessageId.ServerMaintenance) {
                    _onLoginFailed(new LoginResponse {
                        LoginResult = response.RegistrationResult,
                        ServerMaintenanceEndTicksUtc = response.ServerMaintenanceEndTicksUtc
                    });
                }
                else {
                _onConnectionFail(response.RegistrationResult.ErrorMessageId);
            }
            }
            else {
                _connectionManager.LoginToken = response.Token;
            }
        }

        yield return Login();
    }

    /// <summary>
    /// The base version only waits one frame; subclasses replace it with a real request.
    /// </summary>
    public virtual IEnumerator Login() {
        yield return null;
    }
    #endregion

    #region protected
    /// <summary>
    /// A null reply, which subclasses pass on when their request gave nothing usable, only shows an
    /// error and calls no callback.
    /// </summary>
    protected virtual IEnumerator OnLoginResponse(LoginResponse loginResponse) {
        if(loginResponse == null) {
            Game.UI.Manager.ShowError("error: login response");
            yield break;
        }

        _license = loginResponse.LicenseAgreementVersion;

        // Reports the redirect but keeps handling the reply.
        if(!loginResponse.RedirectHost.IsNullOrEmpty()) {
            _onRedirect(loginResponse.RedirectHost);
        }

        // The flag lives on ConnectionManager, so the update prompt appears once per manager, even
        // across reconnects.
        if(loginResponse.SuggestUpdateClient && !_updateSuggested) {
            _updateSuggested = true;
            _onLoginFailed(loginResponse);
            yield break;
        }

        if(loginResponse.LoginResult.Result) {
            Game.InitServetInfo(loginResponse.ServerVersion);
            new LoginHistoryTools().StoreCurrentLoginToken();

            _onConnectionFinded(false);

            yield break;
        }

        // Clearing the token makes the next Register create a new account, because an empty token
        // counts as missing.
        if (loginResponse.LoginResult.ErrorMessageId == ErrorMessageId.InvalidLoginToken ||
            loginResponse.LoginResult.ErrorMessageId == ErrorMessageId.InvalidToken) {
            LoginToken = string.Empty;
            _onConnectionFail(ErrorMessageId.ServerIsUnreachable);
            yield break;
        }

        _onLoginFailed(loginResponse);
    }

    /// <summary>
    /// Builds the name and version sent when creating an account; the name comes from
    /// SuggestedUserName.
    /// </summary>
    protected RegistrationRequest GetRegistartionRequest() {
        return new RegistrationRequest {
            UserName = _connectionManager.SuggestedUserName,
            ClientVersion = new ClientVersionRequest {
                ApiVersion = ApiVersionProvider.ApiVersion,
                Platform = GetClientPlatform(),
                ClientVersion = SettingsHelper.BuildVersion
            }
        };
    }

    protected LoginRequest GetLoginRequest() {
        return new LoginRequest {
            Token = _connectionManager.LoginToken,
            ClientVersion = GetClientVersion()
        };
    }

    protected void Call1LinkStatistics(bool alreadyRegistered, UserId userId) {
    }

    protected ClientVersionRequest GetClientVersion() {
        string version = SettingsHelper.BuildVersion;
        return new ClientVersionRequest {
            ApiVersion = ApiVersionProvider.ApiVersion,
            Platform = GetClientPlatform(),
            ClientVersion = version
        };
    }

    /// <summary>
    /// Returns the same platform string on every build.
    /// </summary>
    protected static string GetClientPlatform() {
        return "android";
    }


    #endregion
}
