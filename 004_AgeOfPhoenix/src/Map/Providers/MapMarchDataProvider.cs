/*
 * Classifies marches relative to the current user in the map context. GetMoveType tells directions
 * apart only in the user's own kingdom; there, leaving the user's location takes priority over
 * arriving there, and anything else is a plain Move. GetOwnerType checks the march's user id
 * first, then matching alliance ids, and calls the rest Enemy. An own march is therefore Self even
 * within an alliance, a user without an alliance never gets Clan, and ClanJoinAttack is never
 * returned.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;

namespace Map.Providers
{
	public class MapMarchDataProvider
	{
		private readonly MapContext _context;

		public MapMarchDataProvider(MapContext context)
		{
			_context = context;
		}

		public MarchMoveType GetMoveType(KingdomId kingdomId, MarchVisualData data)
		{
			if (kingdomId != _context.User.KingdomId)
			{
				return MarchMoveType.Move;
			}

			if (data.From.Equals(_context.User.Location))
			{
				return MarchMoveType.MoveFromSelf;
			}

			if (data.To.Equals(_context.User.Location))
			{
				return MarchMoveType.MoveToSelf;
			}

			return MarchMoveType.Move;
		}

		public MapMarchOwnerType GetOwnerType(MarchVisualData data)
		{
			var userAllianceId = _context.UserData.UserAllianceId;
			var userId = _context.UserData.UserId;
			var marchAllianceId = data.MarchAllianceId;
			var marchUserId = data.MarchId.UserId;
			if (marchUserId != null && marchUserId.Id == userId.Id)
			{
				return MapMarchOwnerType.Self;
			}

			if (userAllianceId != null && marchAllianceId != null && userAllianceId.Equals(marchAllianceId))
			{
				return MapMarchOwnerType.Clan;
			}

			return MapMarchOwnerType.Enemy;
		}
	}
}
