/*
 * Derives localization keys for a monster from its MonsterKind and resolves them through
 * ScriptLocalization.Get. The name key is the kind itself, and the description key appends a
 * suffix.
 */
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class MonsterDescriptionEx
    {
        public static string GetNameKey(this MonsterDescriptor descriptor)
            => descriptor.MonsterKind;

        public static string GetName(this MonsterDescriptor descriptor)
            => ScriptLocalization.Get(descriptor.MonsterKind);

        /// <summary>
        /// For a kind of Wolf, the key is Wolf_description.
        /// </summary>
        public static string GetDescriptionKey(this MonsterDescriptor descriptor)
            => descriptor.MonsterKind + "_description";

        public static string GetDescription(this MonsterDescriptor descriptor)
            => ScriptLocalization.Get(descriptor.GetDescriptionKey());
    }
}
