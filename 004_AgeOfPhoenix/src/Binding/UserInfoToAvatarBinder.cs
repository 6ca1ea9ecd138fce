/*
 * Shows a user's avatar in an Image: the preloaded avatar by default, or a social picture when the
 * flag or the user's avatar settings ask for a social icon. Ids starting with "fb" are looked up
 * through ResourceProvider and, if that sprite is not ready, fetched through the social manager,
 * whose callback fills the image later.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Binding
{
    [BindTo(typeof (UserInfoCropped))]
    public class UserInfoToAvatarBinder : ABinder
    {
        private Func<UserInfoCropped> _getter;

        [SerializeField]
        private Image _sprite;

        [SerializeField]
        private bool OnlySocialIcon;
        
        [SerializeField]
        private bool smallAvatar;

        private string fbId;

        private void Awake()
        {
            if (_sprite == null)
                _sprite = GetComponent<Image>();

            // Stays hidden until Bind receives non-null info.
            _sprite.enabled = false;
            
            Init(ref _getter);
        }

        protected override void Bind(bool init)
        {
            var info = _getter();
            if (info == null)
                return;
            // Reset on each bind so a reply for a previous user no longer matches fbId.
            fbId = string.Empty;
            _sprite.enabled = true;
            _sprite.Set(null);
            var userAvatarInfo = info.UserAvatarInfo;
            if (OnlySocialIcon || (userAvatarInfo != null && userAvatarInfo.UseSocialIcon))
            {
                // FbId() is preferred; SocialId is the fallback.
                fbId = !StringUtil.IsNullOrEmpty(info.FbId()) ? info.FbId() : info.SocialId;
                if (StringUtil.IsNullOrEmpty(fbId) || !fbId.StartsWith("fb"))
                {
                    _sprite.Set(IconPreloader.LoadAvatar(info, smallAvatar));
                    return;
                }
                var asyncSprite = ResourceProvider.GetSprite(fbId);
                _sprite.Set(ResourceProvider.GetSprite(fbId));
                if (asyncSprite.IsReady)
                    return;
                Game.State.SocialManager.GetSocialTexture2D(fbId, (tex, id) =>
                {
                    // A failed fetch, or a reply for an id other than the current fbId, falls back
                    // to the preloaded avatar of whatever the getter returns now.
                    if (tex != null && fbId == id)
                    {
                        // The sprite covers the whole texture with a centred pivot.
                        var sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.one*0.5f);
                        sprite.name = fbId;
                        _sprite.Set(ResourceProvider.GetSprite(sprite));
                    }
                    else
                        _sprite.Set(IconPreloader.LoadAvatar(_getter(), smallAvatar));
                });
            }
            else
            {
                _sprite.Set(IconPreloader.LoadAvatar(info, smallAvatar));
            }
        }
    }
}
