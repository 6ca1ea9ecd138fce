/*
 * Same avatar binding for UserShortInfo, except that only SocialId is used (null becomes empty),
 * the Image is not hidden in Awake, and replies for an id other than the current fbId are ignored.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Binding
{
    [BindTo(typeof (UserShortInfo))]
    public class UserShortInfoToAvatarBinder : ABinder
    {
        private Func<UserShortInfo> _getter;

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

            Init(ref _getter);
        }

        protected override void Bind(bool init)
        {
            var info = _getter();
            if (info == null)
                return;
            fbId = string.Empty;
            if (OnlySocialIcon || info.UserAvatarInfo.UseSocialIcon)
            {
                fbId = info.SocialId ?? string.Empty;
                var asyncSprite = ResourceProvider.GetSprite(fbId);
                // For ids not starting with "fb", this sprite is replaced by the preloaded avatar
                // at the end of Bind.
                _sprite.Set(ResourceProvider.GetSprite(fbId));
                if (fbId.StartsWith("fb"))
                {
                    // A ready sprite needs no fetch.
                    if (asyncSprite.IsReady)
                        return;

                    Game.State.SocialManager.GetSocialTexture2D(fbId, (tex, id) =>
                    {
                        if (tex != null && fbId == id)
                        {
                            var sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.one*0.5f);
                            sprite.name = fbId;
                            _sprite.Set(ResourceProvider.GetSprite(sprite));
                        }
                        else if (fbId == id)
                            _sprite.Set(IconPreloader.LoadAvatar(_getter().UserAvatarInfo, smallAvatar));
                    });
                    return;
                }
            }
            // Reached when no social icon is wanted or the id does not start with "fb".
            _sprite.Set(IconPreloader.LoadAvatar(info.UserAvatarInfo, smallAvatar));
        }
    }
}
