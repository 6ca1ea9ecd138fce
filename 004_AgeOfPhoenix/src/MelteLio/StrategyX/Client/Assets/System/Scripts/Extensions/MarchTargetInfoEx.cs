/*
 * Reads a march target whose kind arrives as an int, casts it to MarchTargetKind and dispatches
 * each query to the user info or the alliance hall info inside it. Name and icon also cover NPC
 * citadels with fixed values, while location, alliance, navigation and info handle only users and
 * halls. Unhandled kinds give an empty string, null, or no action, so callers must check for
 * those.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions
{
    public static class MarchTargetInfoEx
    {
        public static string GetName(this MarchTargetInfo info)
        {
            // Any int outside the listed kinds, including one with no enum member, falls to the
            // default branch.
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    // User names are shown as stored, without localization.
                    return info.UserInfo.UserName;
                case MarchTargetKind.AllianceHallTargetKind:
                    return info.AllianceHallInfo.GetLocalizedName();
                case MarchTargetKind.NpcCitadelTargetKind:
                    // Every NPC citadel target shares this one localized name.
                    return ScriptLocalization.Get("C_CitadelNpc_Name");
                default:
                    return string.Empty;
            }
        }

        public static AsyncSprite LoadIcon(this MarchTargetInfo info)
        {
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    return IconPreloader.LoadAvatar(info.UserInfo);
                case MarchTargetKind.AllianceHallTargetKind:
                    return IconPreloader.LoadAHPreview(info.AllianceHallInfo);
                case MarchTargetKind.NpcCitadelTargetKind:
                    // The arguments are fixed, so all NPC citadel targets share the same preview.
                    return IconPreloader.LoadNpcPreview(KingdomCellObjectType.NpcCitadel, 1);
                default:
                    // Callers must handle a null sprite for other kinds.
                    return null;
            }
        }

        public static string GetLocation(this MarchTargetInfo info)
        {
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    // ToTagString gives X:Y, such as 12:40, or an empty string for a null
                    // location; NPC citadels fall to the default.
                    return info.UserInfo.UserLocation.ToTagString();
                case MarchTargetKind.AllianceHallTargetKind:
                    return info.AllianceHallInfo.Location.ToTagString();
                default:
                    return string.Empty;
            }
        }

        public static AllianceInfoCropped GetAlliance(this MarchTargetInfo info)
        {
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    // The user's own AllianceInfo is returned as is, with no further lookup.
                    return info.UserInfo.AllianceInfo;
                case MarchTargetKind.AllianceHallTargetKind:
                    return info.AllianceHallInfo.AllianceInfoCropped;
                default:
                    return null;
            }
        }

        public static void GoToLocation(this MarchTargetInfo info)
        {
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    // Open shows the confirmation popup without the kingdom check that TryOpen
                    // makes.
                    info.UserInfo.UserLocation.Open();
                    break;
                case MarchTargetKind.AllianceHallTargetKind:
                    info.AllianceHallInfo.Location.Open();
                    break;
                default:
                    // nothing
                    break;
            }
        }

        public static void ShowInfo(this MarchTargetInfo info)
        {
            switch ((MarchTargetKind)info.MarchTargetKind)
            {
                case MarchTargetKind.UserTargetKind:
                    // Delegates to the ShowInfo extensions for user and alliance hall info.
                    info.UserInfo.ShowInfo();
                    break;
                case MarchTargetKind.AllianceHallTargetKind:
                    info.AllianceHallInfo.ShowInfo();
                    break;
                default:
                    // nothing
                    break;
            }
        }
    }
}
