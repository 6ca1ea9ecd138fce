namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using MelteLio.StrategyX.Common.Api;
	using UnityTools.Threading;

	/// <summary>
	/// Fetches a player's card from the server by id.
	/// </summary>
	public static class UserInfoEx {
		public static IUnityTask<UserInfoCropped> GetUserInfo(this UserId userId) {
			return Game.Rpc.GetUserInfo(userId);
		}
	}
}
