using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    /// <summary>
    /// A social network account the player can sign in with, link to the game account, restore
    /// the game account from, and take an avatar picture from (Facebook, Google Play, Game Center).
    /// </summary>
    public interface ISocialProvider {
        bool IsLoggedIn { get; }

        UnityTask<bool> LogIn();

        UnityTask<bool> LogOut();

        /// <summary>
        /// Links the signed-in social account to the player's game account.
        /// </summary>
        UnityTask<BoolAck> Link();

        /// <summary>
        /// Asks the server which game account the signed-in social account is linked to.
        /// </summary>
        UnityTask<LinkedUserResponse> ChecLinkedAccount();

        /// <summary>
        /// Gets a login token for the game account linked to the signed-in social account.
        /// </summary>
        UnityTask<RegistrationResponse> GetLogintToken();

        UnityTask<Texture2D> GetSocialAvatar(string id);
    }
}
