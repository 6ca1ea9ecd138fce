using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace Tests.CommonApi
{
    /// <summary>
    /// Game data built in a test: the tables of a GD bundle plus yield places (which the bundle
    /// lacks), loaded into a GameDataStorage as the client's loader serves them.
    /// </summary>
    class TestGd
    {
        public readonly GDBundle Bundle = new GDBundle();
        public readonly List<YieldPlaceDescriptor> YieldPlaces = new List<YieldPlaceDescriptor>();

        public GameDataStorage Build()
        {
            var loader = DispatchProxy.Create<IExternalDataLoader, Loader>();
            ((Loader) (object) loader).Gd = this;
            return new GameDataStorage(loader);
        }

        /// <summary>
        /// Answers each Load call with the bundle's list of that type; a table the bundle lacks is empty.
        /// </summary>
        public class Loader : DispatchProxy
        {
            public TestGd Gd;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.ReturnType == Gd.YieldPlaces.GetType())
                    return Gd.YieldPlaces;
                var table = typeof(GDBundle).GetProperties().FirstOrDefault(p => p.PropertyType == method.ReturnType);
                return table != null ? table.GetValue(Gd.Bundle) : Activator.CreateInstance(method.ReturnType);
            }
        }

        public TestGd Building(BuildingType type, BuildingSlotKind slot, params BuildingLevelDescriptor[] levels)
        {
            var descriptor = new BuildingDescriptor { BuildingType = type, Slot = slot, MaxLevel = levels.Length };
            descriptor.Levels.AddRange(levels);
            Bundle.BuildingRequirements.Add(descriptor);
            return this;
        }

        public TestGd Research(string id, params ResearchLevelDescriptor[] levels)
        {
            var descriptor = new ResearchDescriptor { ResearchId = id, MaxLevel = levels.Length };
            descriptor.Levels.AddRange(levels);
            Bundle.ResearchRequirements.Add(descriptor);
            return this;
        }

        public TestGd Unit(CombatUnitKind kind, int tier, CombatUnitDescriptor descriptor)
        {
            descriptor.UnitType = new CombatUnitType(kind, tier);
            Bundle.CombatUnitRequirements.Add(descriptor);
            return this;
        }

        public static BuildingLevelDescriptor Level(int level) => new BuildingLevelDescriptor { Level = level };
        public static ResearchLevelDescriptor ResearchLevel(int level) => new ResearchLevelDescriptor { Level = level };

        public static Requirement Item(string id, ulong count) =>
            new Requirement { RequirementType = RequirementType.InventoryRequirement, InventoryId = id, InventoryCount = count };

        public static Requirement BuildingAt(BuildingType type, int level) =>
            new Requirement { RequirementType = RequirementType.BuildingRequirement, Building = BuildingWithLevel.Create(type, level) };

        public static Requirement ResearchAt(string id, int level) =>
            new Requirement { RequirementType = RequirementType.ResearchRequirement, ResearchRequirement = new ResearchWithLevel(id, level) };

        public static Requirement TalentAt(string id, int level) =>
            new Requirement { RequirementType = RequirementType.HeroTalentRequirements, TalentRequirements = new HeroTalentWithLevel { TalentId = id, Level = level } };
    }

    /// <summary>
    /// A boosts bag whose values are set per provider, as the client's bag applies server boost lists.
    /// </summary>
    class TestBoosts : BoostsBagBase
    {
        private readonly IGameDataStorage _gd;
        public bool HeroPresent = true;

        public TestBoosts(IGameDataStorage gd = null)
        {
            _gd = gd ?? new TestGd().Build();
        }

        protected override IGameDataStorage GameDataStorage { get { return _gd; } }
        protected override bool ApplyHeroBoosts { get { return HeroPresent; } }

        public TestBoosts Set(BoostKind kind, ulong value, BoostProviderId provider = null)
        {
            AddInternal(new BoostWithProvider(provider ?? BoostProviderId.GetDefaultBoostProviderId(), kind), value, out _);
            return this;
        }
    }

    /// <summary>
    /// A city whose cells are set directly, as the client's city manager sets them from the server state.
    /// </summary>
    class TestCity : CityManager
    {
        public TestCity Put(int cell, BuildingType type, int level, BuildingCellState state = BuildingCellState.Normal)
        {
            Cells[cell] = new CityCell { Building = BuildingWithLevel.Create(type, level), State = state };
            return this;
        }
    }
}
