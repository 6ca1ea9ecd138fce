/*
 * Helpers for a member's role list, where no role, punished, chief and undefined are meant to
 * stand alone and the other roles combine freely. The methods read or overwrite a caller-owned
 * list in place and keep no state beyond the fixed sole-role array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelteLio.StrategyX.Common.Api {
    public static class AllianceMemberRoleEx {
        private static AllianceMemberRole[] SoleRoles = new[] {
            AllianceMemberRole.NoRole,
            AllianceMemberRole.PunishedRole,
            AllianceMemberRole.ChiefRole,
            AllianceMemberRole.UndefinedRole
        };

        public static List<AllianceMemberRole> GetAllEffectiveRoles() {
            // Except yields distinct values, so the result is each enum value minus the four sole
            // roles, listed once.
            return Enum.GetValues(typeof(AllianceMemberRole)).Cast<AllianceMemberRole>().Except(SoleRoles).ToList();
        }

        public static List<AllianceMemberRole> GetChiefRoles() {
            return new List<AllianceMemberRole> {
                AllianceMemberRole.ChiefRole
            };
        }

        public static List<AllianceMemberRole> GetRookieRoles() {
            return new List<AllianceMemberRole> {
                AllianceMemberRole.NoRole
            };
        }

        public static bool HasNoRoles(List<AllianceMemberRole> memberRoles) {
            // An empty list and a list of exactly [NoRole] both count as having no roles.
            return !memberRoles.Any() || (memberRoles.Count == 1 && memberRoles.First() == AllianceMemberRole.NoRole);
        }

        public static void SetAllEffectiveRoles(List<AllianceMemberRole> memberRoles) {
            memberRoles.Clear();
            memberRoles.AddRange(GetAllEffectiveRoles());
        }

        public static void SetSoleRole(AllianceMemberRole memberRole, List<AllianceMemberRole> roles) {
            roles.Clear();
            roles.Add(memberRole);
        }

        public static bool AreMutualyExclusive(List<AllianceMemberRole> roles) {
            // True when a sole role sits beside anything else. For example, [ChiefRole] gives
            // false, [NoRole, X] gives true and an empty list gives false.
            if (roles.Intersect(SoleRoles).Any() && roles.Count != 1) {
                return true;
            }
            return false;
        }

        public static bool CanBeAssignedToMember(AllianceMemberRole role) {
            return role != AllianceMemberRole.UndefinedRole;
        }

        public static bool AreEqual(this List<AllianceMemberRole> first, List<AllianceMemberRole> second) {
            // Sorting both lists makes order irrelevant, but duplicates still count: [A, A, B]
            // differs from [A, B].
            return first.OrderBy(x => x).SequenceEqual(second.OrderBy(x => x));
        }
    }
}
