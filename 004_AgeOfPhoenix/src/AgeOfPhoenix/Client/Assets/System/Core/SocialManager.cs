/*
 * Client-side manager for social accounts and news. It caches the active news list and Facebook
 * profile data and keeps three listener lists for news, social id and Facebook token events;
 * listeners are bound to the intersection of this manager's lifetime and the caller's. Login,
 * logout, linking, unlinking and account-restore flows pick an ISocialProvider through the
 * SocialLinkKind extensions, and some of them call themselves again once a login finishes.
 * Initialize must run as a coroutine to load the first news list; profile avatars are cached by
 * social id once downloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityTools.Threading;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public class SocialManager : AClientManager {
        private const string kNewsEntryReadPrefix = "NewsItemRead";

        private List<string> _currentSocialIds;
        /// <summary>
        /// Downloaded avatars keyed by the full social id, filled by GetSocialTexture2D.
        /// </summary>
        private readonly Dictionary<string, Texture2D> _cachedProfilePhotos;

        /// <summary>
        /// Starts as an empty message list, so GetAllNews and GetUnreadNews return an empty list
        /// rather than failing before the first fetch finishes.
        /// </summary>
        private NewsList _newsList;
        private readonly List<Action<SocialIdList>> _socialIdListeners;
        private readonly List<Action<NewsList>> _newsListeners;
        private readonly List<Action<FBAccessTokenAvailable>> _fbTokenListeners;

        /// <summary>
        /// Culture of the last UpdateNews request, null until UpdateNews first runs.
        /// </summary>
        private Culture _culture;

        public SocialManager(Lifetime lifetime) {
            // This lifetime is intersected with each listener's own lifetime in the Listen
            // methods.
            dao = lifetime;
            _cachedProfilePhotos = new Dictionary<string, Texture2D>();
            _newsList = new NewsList {
                Messages = new List<NewsEntry>()
            };
            _newsListeners = new List<Action<NewsList>>();
            _socialIdListeners = new List<Action<SocialIdList>>();
            _fbTokenListeners = new List<Action<FBAccessTokenAvailable>>();
        }
       

        public string ProfilePhotoUrl {
            get { return AgeOfPhoenix.Client.System.Scripts.Facebook.FBService.Instance.ProfilePhotoUrl; }
        }

        public string FullName {
            get { return AgeOfPhoenix.Client.System.Scripts.Facebook.FBService.Instance.FullName; }
        }

        public List<SocialLinkInfo> SocialAccsList { get; set; }

        public bool IsFacebookLoggedIn {
            get { return AgeOfPhoenix.Client.System.Scripts.Facebook.FBService.Instance.IsLoggedIn; }
        }

        public bool IsGooglePlayLoggedIn {
            get { return AgeOfPhoenix.Client.System.Scripts.GooglePlay.GooglePlayService.Instance.IsLoggedIn; }
        }

        public bool IsGameCenterLoggedIn {
            get { return AgeOfPhoenix.Client.System.Scripts.GameCenter.GameCenterService.Instance.IsLoggedIn; }
        }

        public bool IsFacebookLinked {
            get {
                // An account counts as linked when the per-network id is set, or when the primary
                // SocialId starts with the same prefix that GetSocialPrefix returns for the kind;
                // SocialId must be non-null for the second test.
                return !StringUtil.IsNullOrEmpty(Game.State.StartUserInfo.FbId()) 
                || Game.State.StartUserInfo.SocialId.StartsWith("fb");
            }
        }

        public bool IsGooglePlayLinked {
            get {
                 return !StringUtil.IsNullOrEmpty(Game.State.StartUserInfo.GpId()) 
                 || Game.State.StartUserInfo.SocialId.StartsWith("gp");
            }
        }

        public bool IsGameCenterLinked {
            get {
                 return !StringUtil.IsNullOrEmpty(Game.State.StartUserInfo.GcId()) 
                 || Game.State.StartUserInfo.SocialId.StartsWith("gc");
            }
        }

        public bool IsVKontakteLinked {
            get {
                return !StringUtil.IsNullOrEmpty(Game.State.StartUserInfo.VkId())
                || Game.State.StartUserInfo.SocialId.StartsWith("vkwebgl_");
            }
        }

        private Culture GetCurrentCulture() {
            // Any language other than Russian is sent as English, for example "de" becomes "en".
            return new Culture {TwoLetterCode = I2.Loc.LocalizationManager.CurrentLanguageCode == "ru" ? "ru" : "en"};
        }

        public override IEnumerator Initialize() {
            // The coroutine yields once per frame until the RPC task finishes; on success the list
            // replaces the cache and news listeners are told about it.
            var task = Game.Rpc.GetActiveNews(GetCurrentCulture()).Then(list => {
                _newsList = list;
                OnNewsListChanged(list);
            });
            while (!task.Finished)
                yield return null;
        }

        public List<NewsEntry> GetAllNews() {
            return _newsList.Messages;
        }

        public UnityTask<List<NewsEntry>> GetArchivedNews() {
            var task = new UnityTask<List<NewsEntry>>(UnityDispatcher.Instance);
            // Archived news is not cached; only the Messages list of the response is passed on.
            Game.Rpc.GetArchivedNews(GetCurrentCulture()).Then(res => { task.Resolve(res.Messages); });
            return task;
        }

        public List<NewsEntry> GetUnreadNews() {
            // A new filtered list is built on each call, so callers may change it without touching
            // the cache.
            return _newsList.Messages.Where(entry => !entry.IsRead).ToList();
        }

        public bool IsNewsEntryRead(NewsEntry entry) {
            return entry.IsRead;
        }

        public void ReadNewsEntry(NewsEntry entry) {
            // Only the server is told; the local entry's IsRead flag is not changed here.
            Game.Rpc.NewsRead(new NewsId { Id = entry.NewsId });
        }

        public void ListenNewsListChanged(Lifetime lifetime, Action<NewsList> action) {
            // The intersection ends when either this manager's lifetime or the caller's ends.
            Lifetime unionLifetime = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _newsListeners.Add(unionLifetime, action);
        }

        private void OnNewsListChanged(NewsList newsList) {
            // Listeners are copied to an array first, so one that adds or removes listeners while
            // running doesn't break the loop; Catch.Error logs each exception so the other
            // listeners still run.
            foreach (var item in _newsListeners.ToArray()) {
                var currentListener = item;
                Catch.Error(() => currentListener(newsList),
                    "Exception while firing event SocialManager->OnNewsListChanged: {0}");
            }
        }

        public UnityTask<bool> UpdateNews() {
            var result = new UnityTask<bool>(UnityDispatcher.Instance);
            Culture c = GetCurrentCulture();
            // When the culture is the same as last time, no request is sent and this method never
            // resolves the returned task.
            if (_culture != c) {
                _culture = c;
                Game.Rpc.GetActiveNews(_culture).Then(list => {
                    _newsList = list;
                    OnNewsListChanged(list);
                    result.Resolve(true);
                });
            }
            return result;
        }

        public void SocialIdChanged(SocialIdList socialIdList) {
            // The field is assigned before the null check, so a list with null ids clears the
            // stored ids but updates nothing and notifies nobody.
            _currentSocialIds = socialIdList.SocialIds;
            if (_currentSocialIds == null)
                return;
            Game.State.StartUserInfo.SocialIds = _currentSocialIds;
            OnSocialIdChanged(socialIdList);
        }

        public void ListenSocialIdChanged(Lifetime lifetime, Action<SocialIdList> action) {
            Lifetime unionLifetime = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _socialIdListeners.Add(unionLifetime, action);
        }

        private void OnSocialIdChanged(SocialIdList socialIdList) {
            // The primary SocialId is reset to the Facebook id, when there is one, before listeners
            // run, so listeners see the updated value.
            var fbId = Game.State.StartUserInfo.FbId();
            if (!StringUtil.IsNullOrEmpty(fbId))
                Game.State.StartUserInfo.SocialId = fbId;
            // Listeners run by index over the live list and null entries are skipped.
            for (int i = 0; i < _socialIdListeners.Count; ++i) {
                Action<SocialIdList> listener = _socialIdListeners[i];
                if (listener == null) {
                    continue;
                }
                
                Catch.Error(() => listener(socialIdList),
                    "Exception while firing event SocialManager->OnSocialIdChanged: {0}");
            }
        }

        /// <summary>
        /// Called from outside this class when a Facebook access token arrives; it only passes the
        /// token on to the registered listeners.
        /// </summary>
        public void OnFBTokenAvailable(FBAccessTokenAvailable token) {
            for (int i = 0; i < _fbTokenListeners.Count; ++i) {
                Action<FBAccessTokenAvailable> listener = _fbTokenListeners[i];
                if (listener == null) {
                    continue;
                }
                
                Catch.Error(() => listener(token),
                    "Exception while firing event SocialManager->OnFBTokenAvailable: {0}");
            }
        }

        public void ListenFBTokenAvailable(Lifetime lifetime, Action<FBAccessTokenAvailable> action) {
            Lifetime unionLifetime = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _fbTokenListeners.Add(unionLifetime, action);
        }

        /// <summary>
        /// For kinds without a provider the method returns null instead of a task.
        /// </summary>
        public UnityTask<bool> LoginService(SocialLinkKind kind) {
            var provider = kind.GetSocialProvider();
            if (provider == null)
                return null;
            // An already logged-in provider is logged out first; the extension call then comes
            // back into this method, which now sees a logged-out provider and calls LogIn. If the
            // logout reports false, the returned task is never resolved.
            if (provider.IsLoggedIn) {
                var result = new UnityTask<bool>(UnityDispatcher.Instance);
                provider.LogOut().Then(res => {
                    if (res)
                        kind.LoginService().Then(loggedIn => { result.Resolve(loggedIn); });
                });
                return result;
            }
            return provider.LogIn();
        }

        public UnityTask<bool> LogoutService(SocialLinkKind kind) {
            var provider = kind.GetSocialProvider();
            if (provider == null)
                return null;
            return provider.LogOut();
        }

        public UnityTask<LinkedUserResponse> ChecLinkedAccount(SocialLinkKind kind) {
            var provider = kind.GetSocialProvider();
            if (provider == null)
                return null;
            return provider.ChecLinkedAccount();
        }

        /// <summary>
        /// A logged-out provider is logged in first, and on success this method runs again. With a
        /// login token, the token is stored on the connection manager and the game restarts;
        /// otherwise the server's error message is shown.
        /// </summary>
        public void StartRestoringProcess(SocialLinkKind kind) {
            var provider = kind.GetSocialProvider();
            if (provider == null)
                return;

            if (!provider.IsLoggedIn) {
                kind.LoginService().Then(res => {
                    if (res)
                        StartRestoringProcess(kind);
                });
                return;
            }

            provider.GetLogintToken().Then(response => {
                if (response.RegistrationResult.Result) {
                    Game.ConnectionManager.LoginToken = response.Token;
                    Game.Root.RestartGame();
                }
                else {
                    Game.UI.Manager.ShowError(response.RegistrationResult.ErrorMessageId);
                }
            });
        }

        public UnityTask<BoolAck> LinkService(SocialLinkKind kind) {
            var provider = kind.GetSocialProvider();
            if (provider == null)
                return null;
            // When the login fails, SocialLoginFailed is shown and the returned task is left
            // unresolved.
            if (!provider.IsLoggedIn) {
                var res = new UnityTask<BoolAck>(UnityDispatcher.Instance);
                kind.LoginService().Then(success => {
                    if (success) {
                        provider.Link().Then(ack => { res.Resolve(ack); });
                    }
                    else {
                        Game.UI.Manager.ShowError(ErrorMessageId.SocialLoginFailed);
                    }
                });
                return res;
            }
            return provider.Link();
        }

        /// <summary>
        /// The caller's task resolves only after a successful login and link; a failed login or a
        /// conflict popup leaves it unresolved.
        /// </summary>
        public UnityTask<BoolAck> StartLinkingProcess(SocialLinkKind kind) {
            var res = new UnityTask<BoolAck>(UnityDispatcher.Instance);
            var provider = kind.GetSocialProvider();
            if (!provider.IsLoggedIn) {
                kind.LoginService().Then(success => {
                    if (success) {
                        StartLinkingProcess(kind).Then(ack => { res.Resolve(ack); });
                    }
                });
                return res;
            }

            ChecLinkedAccount(kind).Then(response => {
                // A conflict needs both a successful check and a different linked user: if the
                // server reports user 42 while the local user is 7, the conflict popup opens and
                // linking stops.
                if (response.Result.Result && !response.LinkedUser.UserId.Equals(Game.State.StartUserInfo.UserId)) {
                    Game.UI.OpenPopup(PopupId.SocialLinkConflictPopup,
                        new SocialLinkConflictContent.SocialData(response, kind));
                    return;
                }
                LinkService(kind).Then(resp => {
                    if (!resp.Result)
                        Game.UI.Manager.ShowError(resp.ErrorMessageId);
                    res.Resolve(resp);
                });
            });
            return res;
        }

        public UnityTask<BoolAck> UnlinkService(SocialLinkKind kind) {
            var res = new UnityTask<BoolAck>(UnityDispatcher.Instance);
            var request = new RemoveSocialAccountRequest {SocialLinkKind = (int) kind};
            // The server removes the link first; the local provider is logged out only when the
            // server agrees, and the ack is passed on either way.
            Game.Rpc.RemoveSocialAccount(request).Then(boolAck => {
                if (boolAck.Result)
                    kind.LogoutService();
                res.Resolve(boolAck);
            });
            return res;
        }

        public UnityTask<LinkedSocialAccounts> GetLinkedSocialAccounts() {
            var res = new UnityTask<LinkedSocialAccounts>(UnityDispatcher.Instance);
            Game.Rpc.GetLinkedSocialAccounts(MelteLio.StrategyX.Common.Api.Void.Instance).Then(socialAccounts => {
                res.Resolve(socialAccounts);
                // The cached list is stored after the task is resolved.
                SocialAccsList = socialAccounts.SocialAccsList;
            });
            return res;
        }

        public ISocialProvider GetSocialProvider(SocialLinkKind kind) {
            return kind.GetSocialProvider();
        }

        [CanBeNull]
        public ISocialProvider GetSocialProvider(string socialId) {
            // The kind is found by substring match on the id; an unknown id gives a null kind and
            // so a null provider.
            return SocialLinkKindEx.GetSocialLinkKind(socialId).GetSocialProvider();
        }

        public void GetSocialTexture2D(string socialId, Action<Texture2D, string> callback) {
            Texture2D texture;
            ISocialProvider provider;
            // Cached avatars go to the callback right away. Otherwise the provider for the id's
            // kind downloads one; when no provider is found the method returns without calling the
            // callback.
            if (!_cachedProfilePhotos.TryGetValue(socialId, out texture)) {
                    
                if ((provider = GetSocialProvider(socialId)) == null)
                    return;
                provider.GetSocialAvatar(socialId).Then(url => {
                    texture = url;
                    // Two requests for the same id can both miss the cache before either finishes;
                    // this check keeps the second from calling Add with a duplicate key, which
                    // would throw.
                    if (!_cachedProfilePhotos.ContainsKey(socialId))
                        _cachedProfilePhotos.Add(socialId, texture);
                    if (callback != null)
                        callback(texture, socialId);
                });
            }
            else {
                if (callback != null)
                    callback(texture, socialId);
            }
        }

        /// <summary>
        /// Nested enum with four values: None, then Facebook, GooglePlay and GameCenter, the three
        /// networks that have provider services in GetSocialProvider.
        /// </summary>
        public enum SocialProvider {
            None,
            Facebook,
            GooglePlay,
            GameCenter
        }
    }
}
