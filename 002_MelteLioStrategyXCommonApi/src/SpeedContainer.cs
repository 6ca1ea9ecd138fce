namespace MelteLio.StrategyX.Common.Api
{
    using MelteLio.StrategyX.Common.GD;
    using MelteLio.StrategyX.Common.ResourceSystem;
    using System;
	using System.Xml.Serialization;
	using ProtoBuf;
	using System.Diagnostics;
	using System.Linq;
    
	/// <summary>
	/// Speed as distance per TimeSpan tick; travel time is distance divided by Value, so Value must
	/// not be zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SpeedContainer")]
	[XmlType(TypeName = "SpeedContainer")]
	public class SpeedContainer : IExtensible
	{
        /// <summary>
        /// Speed stats are divided by this and then by 10000000 to turn them into distance per
        /// tick.
        /// </summary>
        private const double SpeedCharToDistancePerTickModifier = 800d;

        public static SpeedContainer GetTradeConvoySpeedContainer(ISimpleBoostsBag boosts, IGameDataStorage gd)
        {
            var container = new SpeedContainer();

            var modifiedSpeed = boosts.IncreaseByPercent(
               gd.GetGameConsts().TradeConvoyBaseSpeed,
               BoostKind.ConvoySpeedPercent,
               BoostKind.OverallSpeedPercent
               );

            // For example a boosted speed of 8000 gives 8000 / 800 / 10000000 = 0.000001 distance
            // per tick, which is 10 per second.
            container._Value = modifiedSpeed / SpeedCharToDistancePerTickModifier / TimeSpan.TicksPerSecond;

            return container;
        }


        /// <summary>
        /// Calculates hero speed
        /// </summary>
        /// <param name="boosts">boosts acting on the hero</param>
        /// <param name="gd">game data</param>
        /// <returns>speed for the hero</returns>
        public static SpeedContainer GetHeroMovingSpeed(ISimpleBoostsBag boosts, IGameDataStorage gd)
        {
            var container = new SpeedContainer();

            var modifiedSpeed = boosts.IncreaseByPercent(
               gd.GetGameConsts().HeroMovingBaseSpeed,
               BoostKind.HeroSpeedPercent,
               BoostKind.OverallSpeedPercent
               );

            container._Value = modifiedSpeed / SpeedCharToDistancePerTickModifier / TimeSpan.TicksPerSecond;

            return container;
        }

        /// <summary>
        /// Uses the game constant as is; no boosts apply.
        /// </summary>
        public static SpeedContainer GetAllianceHallMovingSpeed( IGameDataStorage gd)
        {
            var container = new SpeedContainer();

            container._Value = gd.GetGameConsts().AllianceHallTradeConvoySpeed / SpeedCharToDistancePerTickModifier / TimeSpan.TicksPerSecond;
                             
            return container;
        }

        /// <summary>
        /// With double.MaxValue any finite distance takes a time of zero ticks.
        /// </summary>
        public static SpeedContainer GetImmediateSpeedContainer()
        {
            var container = new SpeedContainer();

            container._Value = double.MaxValue;

            return container;
        }

        public SpeedContainer(Double distance, TimeSpan duration)
        {
            // A zero duration gives infinity, or NaN when the distance is also zero.
            this._Value = distance / duration.Ticks;
        }

        /// <summary>
        /// Makes copy of a container. The container can be immutable, but let
        /// us allow copy construction.
        /// </summary>
        /// <param name="toCopy">Object to copy</param>
        internal SpeedContainer(SpeedContainer toCopy)
        {
            this._Value = toCopy._Value;
        }

        public SpeedContainer(KingdomLocation location1, KingdomLocation location2, TimeSpan duration)
        {
            this._Value = location1.DistanceTo(location2) / duration.Ticks;
        }

        /// <summary>
        /// If armyState is not empty, constructs speed container to fit troops in. 
        /// The speed is determined as min speed of the unit among all units in the army.
        /// Calculates which speed will be. Lets use the boosts to calculate
        /// relevant boosts.
        /// </summary>
        /// <param name="armyState">Army to take the speed from</param>
        /// <param name="boosts">Boosts that apply to an army</param>
        /// <param name="gd">Game data that can provide information about units</param>
        public SpeedContainer(ArmyState armyState, IExtendedBoostsBag boosts, bool withHero, IGameDataStorage gd)
        {
            // Min throws on an empty troop list; the assert only checks this in debug builds.
            Debug.Assert(!(armyState.IsEmpty()));

            // The slowest unit sets the army speed; spy speed is boosted before the minimum is
            // taken.
            var minBaseSpeed = armyState.Troops.Min((x) => {
                var result = gd.GetDescriptorForCombatUnit(x.CombatUnitType).Speed;
                if (x.CombatUnitType.Kind == CombatUnitKind.Spies)
                {
                    result = boosts.IncreaseByPercent(result, withHero, BoostKind.SpySpeedPercent, BoostKind.OverallSpeedPercent);
                }
                return result;
            });
            // March and overall boosts then apply to that minimum, so spies can get the overall
            // boost twice.
            var modifiedSpeed = boosts.IncreaseByPercent(
               minBaseSpeed,
               withHero,
               BoostKind.MarchSpeedPercent,
               BoostKind.OverallSpeedPercent
               );

            this._Value = modifiedSpeed / SpeedCharToDistancePerTickModifier / TimeSpan.TicksPerSecond;
        }

        public TimeSpan TimeRequired(KingdomLocation location1, KingdomLocation location2)
        {
            // Convert.ToInt64 rounds to the nearest tick and throws OverflowException for infinite
            // or NaN results, as when Value is zero.
            return new TimeSpan(System.Convert.ToInt64(location1.DistanceTo(location2) / this._Value));
        }

        public TimeSpan TimeRequired(Double distance)
        {
            return new TimeSpan(System.Convert.ToInt64(distance / this._Value));
        }

        /// <summary>
        /// Inverse of TimeRequired: ticks times speed.
        /// </summary>
        public Double DistanceCrossed(TimeSpan duration)
        {
            return duration.Ticks * this._Value;
        }

        public SpeedContainer() {}
		private double _Value;
		/// <summary>
		/// The value is a double; TwosComplement is the format it is declared with.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"Value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("Value", Order = 1)]
		public double Value
		{
			get { return this._Value; }
			set { this._Value = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
		{ 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
		}

        private IExtension extensionObject;
	}
	
}
