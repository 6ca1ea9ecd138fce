/*
 * Turns a list of key/value game-data constants into typed, read-only settings. Construct copies
 * the list into a key lookup through the private constructor. It then runs Init, which reads each
 * known key once and converts its text with a per-setting parser into an int, long, ulong, double,
 * TimeSpan, array, location or string property. Every conversion goes through ParseFromConfig,
 * which logs and returns a fallback instead of throwing. An absent or malformed entry therefore
 * leaves only that one setting at its fallback while the rest still load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.GD
{
    public class GameConstsProvider
    {
        /// <summary>
        /// This is the only way to get an instance. Because Init runs here, every property has
        /// already been through parsing before the caller receives the object.
        /// </summary>
        public static GameConstsProvider Construct(List<GeneralConstDescriptor> consts)
        {
            var provider = new GameConstsProvider(consts);

            provider.Init();

            return provider;
        }

        /// <summary>
        /// Receives a debug line for each absent key and an error line for each failed parse.
        /// </summary>
        private CommonLogger Logger = CommonLogger.Instance;

        private readonly Dictionary<string, string> _consts;

        private GameConstsProvider(List<GeneralConstDescriptor> consts)
        {
            // ToDictionary throws if two descriptors share a Key or a Key is null, so a duplicated
            // constant makes construction fail instead of one value winning.
            _consts = consts.ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Each assignment is independent, so a failure leaves only that property at its fallback.
        /// Adding a setting means adding a property and a line here using the exact key string from
        /// the data; property names and keys do not always match.
        /// </summary>
        private void Init()
        {
            MaxTierOfAreaToSpawnNewUser = ParseFromConfig(int.Parse, "MaxTierOfAreaToSpawnNewUser");
            MaxPopulationPerTierArea = ParseFromConfig(int.Parse, "MaxPopulationPerTierArea");

            // The stored value is a count of seconds, e.g. "3600" becomes a one-hour TimeSpan.
            AllianceHallTaxChangeCooldownInSeconds =
                TimeSpan.FromSeconds(
                    ParseFromConfig(long.Parse, "AllianceHallTaxChangeCooldownInSeconds"));

            // The property is filled from the key AllianceHallTaxMaxValue, not from a key matching
            // its own name.
            MaxAllianceHallTaxPercent = ParseFromConfig(int.Parse, "AllianceHallTaxMaxValue");

            AllianceHallResourceLimit = ParseFromConfig(long.Parse, "AllianceHallResourceLimit");

            // ulong.Parse rejects a negative value such as "-5". That case lands in the catch and
            // leaves 0.
            AllianceHallMarchResourceLimit = ParseFromConfig(ulong.Parse, "AllianceHallMarchResourceLimit");

            MarchPauseOnMonsterBattleInSeconds = ParseFromConfig(int.Parse, "MarchPauseOnMonsterBattleInSeconds");

            MaxAllianceHallConvoys = ParseFromConfig(int.Parse, "MaxAllianceHallConvoys");

            // Doubles are parsed with the invariant culture, so "1.5" always reads as one and a
            // half whatever the process locale is. The integer parsers use the current culture.
            AllianceHallTradeConvoySpeed = ParseFromConfig((str) => double.Parse(str, CultureInfo.InvariantCulture), "AllianceHallTradeConvoySpeed");

            TradeConvoyBaseSpeed = ParseFromConfig((str) => double.Parse(str, CultureInfo.InvariantCulture), "TradeConvoyBaseSpeed");

            HeroMovingBaseSpeed = ParseFromConfig((str) => double.Parse(str, CultureInfo.InvariantCulture), "HeroMovingBaseSpeed");

            MonsterHideoutWithGoldProbability =
                ParseFromConfig((str) => double.Parse(str, CultureInfo.InvariantCulture),
                    "MonsterHideoutWithGoldProbability");

            DecreaseMonsterHideoutRssBy =
                ParseFromConfig((str) => double.Parse(str, CultureInfo.InvariantCulture),
                    "DecreaseMonsterHideoutRssBy");

            AllianceHallZoneHeight = ParseFromConfig(int.Parse, "AllianceHallZoneHeight");
            AllianceHallZoneWidth = ParseFromConfig(int.Parse, "AllianceHallZoneWidth");

            // Despite the InMinutes suffix these properties hold TimeSpans. The stored value is
            // whole minutes, e.g. "30" gives 00:30:00.
            FirstShieldWarningHeadStartInMinutes = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "FirstPushAboutShieldHeadStart");
            SecondShieldWarningHeadStartInMinutes = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "SecondPushAboutShieldHeadStart");
            VIPWarningHeadStartInMinutes = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "PushAboutVipHeadStart");

            // Expects "{H:mm,H:mm}". For example, "{22:00,6:30}" gives Key 22:00 and Value 06:30.
            // A space after the comma makes ParseExact fail, and any failure leaves both bounds at
            // zero.
            NightTimeBounds = ParseFromConfig(x =>
            {
                var nightBounds = x.Trim('{', '}').Split(',');
                return new KeyValuePair<TimeSpan, TimeSpan>(
                    DateTime.ParseExact(nightBounds[0], "H:mm", null).TimeOfDay,
                    DateTime.ParseExact(nightBounds[1], "H:mm", null).TimeOfDay
                );
            },
                "NightTimeBounds");

            // Expects a comma-separated list inside braces. For example, "{1, 3, 7}" gives [1, 3,
            // 7], since int.Parse tolerates the surrounding spaces. An empty element fails and
            // leaves the array null.
            ComeBackBaitsCooldownsInDays =
                ParseFromConfig(
                    (s) =>
                        s.Trim('{', '}')
                            .Split(',')
                            .Select(x => int.Parse(x))
                            .ToArray(),
                    "ComeBackBaitCooldowns");

            // Expects "[x:y]", e.g. "[400:250]" gives KingdomLocation(400, 250).
            NpcCitadelLocation =
                ParseFromConfig(
                    (s) =>
                    {
                        var stringLocation = s.Trim('[', ']').Split(':');
                        return new KingdomLocation(int.Parse(stringLocation[0]), int.Parse(stringLocation[1]));
                    },
                    "NpcCitadel");
            // The value is kept as raw text. The identity parser never throws, so an absent key
            // yields null with only the debug line logged.
            Reward_SupportNpcCitadelConquer = ParseFromConfig(s => s, "Reward_SupportNpcCitadelConquer");

            AllianceHallsPushNotificationCitadelLevel =
                ParseFromConfig(int.Parse, "AllianceHallsPushNotificationCitadelLevel");

            PushNotificationsValidityRangeInDays =
                ParseFromConfig(int.Parse, "PushNotificationsValidityRangeInDays");

            AllianceHallPushNotificationHeadStartInMinutes =
                ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)),
                    "AllianceHallPushNotificationHeadStartInMinutes");

            // The key stores whole days, so "3" becomes a three-day TimeSpan.
            SendToLimbInTimeSpan = ParseFromConfig(x => TimeSpan.FromDays(int.Parse(x)), "SendToLimbInDays");

            InactiveCityDays = ParseFromConfig(x => TimeSpan.FromDays(int.Parse(x)), "InactiveCityDays");

            InactiveCityLevel = ParseFromConfig(int.Parse, "InactiveCityLevel");

            AmountOfSatellitesPerArea = ParseFromConfig(int.Parse, "AmountOfSatellitesPerArea");

            // The stored value is whole hours.
            SatelliteEventCooldown = ParseFromConfig(x => TimeSpan.FromHours(int.Parse(x)), "SatelliteEventCooldownInHours");

            SafeSatelliteAmount = ParseFromConfig(int.Parse, "SafeSatelliteAmount");

            SatelliteSiegeTimeSpan = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "SatelliteSiegeDurationInMinutes");

            HeroEnergyRegenerationPerMinuteBase = ParseFromConfig(long.Parse, "HeroEnergyRegenerationPerMinuteBase");

            HeroEnergyMaxValue = ParseFromConfig(ulong.Parse, "HeroEnergyMaxValue");

            HealTimePercents = ParseFromConfig(ulong.Parse, "HealTimePercents");

            MaxWoundedTroopsPercent = ParseFromConfig(x => double.Parse(x, CultureInfo.InvariantCulture), "MaxWoundedTroopsPercent");

            WoundedTroopsIncreasePerOpponentPowerIncrease = ParseFromConfig(x => double.Parse(x, CultureInfo.InvariantCulture), "WoundedTroopsIncreasePerOpponentPowerIncrease");

            FreeShieldCooldown = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "FreeShieldCooldown");

            FreeShieldDuration = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "FreeShieldDuration");

            GachaChestAmountOfSlots = ParseFromConfig(int.Parse, "GachaChestAmountOfSlots");

            FreeGachaChestCooldown = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "FreeGachaChestCooldown");

            SatelliteLogLifespan = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "SatelliteLogLifespan");

            AlianceShopHistoryHours = ParseFromConfig(int.Parse, "AlianceShopHistoryHours");

            // One of only two settings with an explicit fallback. The stored value is minutes, but
            // a missing or bad entry gives seven days instead of TimeSpan.Zero.
            ResourceHideoutCleanupDelay = ParseFromConfig(x => TimeSpan.FromMinutes(int.Parse(x)), "ResourceHideoutCleanupDelayInMinutes", TimeSpan.FromDays(7));

            // Falls back to 1 rather than 0 when the entry is absent or invalid.
            NumberOfSpecialOffers = ParseFromConfig(int.Parse, "NumberOfSpecialOffers", 1);

            // Unlike ComeBackBaitCooldowns, this list is separated by semicolons, e.g.
            // "{1;24;168}" gives [1, 24, 168]. A comma-separated value fails and leaves the array
            // null.
            ChatBanDurations_Hours = ParseFromConfig(s =>
                s.Trim('{', '}')
                    .Split(';')
                    .Select(int.Parse)
                    .ToArray(), "ChatBanDurations_Hours");

            KingdomTopUsersControlCount = ParseFromConfig(int.Parse, "KingdomTopUsersControlCount");

            MaxKingdomPopulationForMigration = ParseFromConfig(int.Parse, "MaxKingdomPopulationForMigration");

            // Both migration periods are stored as whole days.
            KingdomGracePeriodForMigration = ParseFromConfig(x => TimeSpan.FromDays(int.Parse(x)), "KingdomGracePeriodForMigration");

            KingdomMigrationCooldown = ParseFromConfig(x => TimeSpan.FromDays(int.Parse(x)), "KingdomMigrationCooldown");
        }
        
        /// <summary>
        /// Always calls parse, even when the key is absent, in which case it passes null. The int,
        /// long, ulong, double, Trim and ParseExact calls throw on null, so an absent key usually
        /// ends in the catch and returns fallback after both a debug and an error line. Every
        /// exception type is caught, so one bad entry never stops Init.
        /// </summary>
        private T ParseFromConfig<T>(Func<string, T> parse, string key, T fallback = default(T))
        {
            string config;
            if (!_consts.TryGetValue(key, out config))
            {
                Logger.Debug($"GD doesn't contain value {key}, skipping");
            }
            try
            {
                return parse(config);
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed to parse value with key {key}");

                return fallback;
            }
        }

        public int MaxTierOfAreaToSpawnNewUser { get; private set; }

        public int MaxPopulationPerTierArea { get; private set; }

        public TimeSpan AllianceHallTaxChangeCooldownInSeconds { get; private set; }
        public int MaxAllianceHallTaxPercent { get; private set; }
        public long AllianceHallResourceLimit { get; private set; }

        public ulong AllianceHallMarchResourceLimit { get; private set; }

        public int MarchPauseOnMonsterBattleInSeconds { get; private set; }

        public int MaxAllianceHallConvoys { get; private set; }
        public double AllianceHallTradeConvoySpeed { get; private set; }

        public double TradeConvoyBaseSpeed { get; private set; }

        public double HeroMovingBaseSpeed { get; private set; }
        public double MonsterHideoutWithGoldProbability { get; private set; }
        public double DecreaseMonsterHideoutRssBy { get; private set; }
        public int AllianceHallZoneHeight { get; private set; }
        public int AllianceHallZoneWidth { get; private set; }

        public TimeSpan FirstShieldWarningHeadStartInMinutes { get; private set; }
        public TimeSpan SecondShieldWarningHeadStartInMinutes { get; private set; }
        public TimeSpan VIPWarningHeadStartInMinutes { get; private set; }
        public TimeSpan BoosterWarningHeadStartInMinutes { get; private set; }
        /// <summary>
        /// Key comes from the first time in the stored string and Value from the second; both are
        /// times of day.
        /// </summary>
        public KeyValuePair<TimeSpan, TimeSpan> NightTimeBounds { get; private set; }

        public int[] ComeBackBaitsCooldownsInDays { get; private set; }

        public int AllianceHallsPushNotificationCitadelLevel { get; private set; }

        public int PushNotificationsValidityRangeInDays { get; private set; }

        public TimeSpan AllianceHallPushNotificationHeadStartInMinutes { get; private set; }

        public TimeSpan SendToLimbInTimeSpan { get; private set; }

        public int InactiveCityLevel { get; private set; }

        public TimeSpan InactiveCityDays { get; private set; }

        public int AmountOfSatellitesPerArea { get; private set; }
        public TimeSpan SatelliteEventCooldown { get; private set; }

        public int SafeSatelliteAmount { get; private set; }

        public TimeSpan SatelliteSiegeTimeSpan { get; private set; }

        public long HeroEnergyRegenerationPerMinuteBase { get; private set; }

        public ulong HeroEnergyMaxValue { get; private set; }

        public double MaxWoundedTroopsPercent { get; private set; }

        public double WoundedTroopsIncreasePerOpponentPowerIncrease { get; private set; }

        public ulong HealTimePercents { get; private set; }

        public TimeSpan FreeShieldCooldown { get; private set; }

        public TimeSpan FreeShieldDuration { get; private set; }

        public int GachaChestAmountOfSlots { get; private set; }

        public KingdomLocation NpcCitadelLocation { get; private set; }

        public TimeSpan FreeGachaChestCooldown { get; private set; }

        public string Reward_SupportNpcCitadelConquer { get; private set; }

        public TimeSpan SatelliteLogLifespan { get; private set; }

        public int AlianceShopHistoryHours { get; private set; }

        /// <summary>
        /// Hour values in the order they are stored; null when the entry is missing or malformed.
        /// </summary>
        public int[] ChatBanDurations_Hours { get; private set; }

        public TimeSpan ResourceHideoutCleanupDelay { get; private set; }

        public int NumberOfSpecialOffers { get; private set; }

        public int KingdomTopUsersControlCount { get; private set; }

        public int MaxKingdomPopulationForMigration { get; private set; }

        public TimeSpan KingdomGracePeriodForMigration { get; private set; }

        public TimeSpan KingdomMigrationCooldown { get; private set; }
    }
}
