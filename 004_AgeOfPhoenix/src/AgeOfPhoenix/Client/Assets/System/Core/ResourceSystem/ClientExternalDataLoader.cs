/*
 * Supplies the game's descriptor tables to callers of IExternalDataLoader and
 * IClientExternalDataLoader. Most Load methods pass a file name to LoadGameData, either a literal
 * or a constant from Descriptors.Configuration. LoadGameData reads the file through
 * LoadBinaryData, substitutes a new, empty container when nothing comes back, and the Load method
 * returns that container's list property. LoadBinaryData chooses between two readers by
 * Application.isPlaying, and both open the file from disk and hand the stream to OurSerializer.
 * Several Load methods, and the version and save members, return empty or zero results without
 * reading anything.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AgeOfPhoenix.Client.Assets.System.Core.ResourceSystem;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using Descriptors = MelteLio.StrategyX.Common.Descriptors;

namespace AgeOfPhoenix.Client.Assets.System.Core.ResourceSystem
{
    /// <summary>
    /// Holds no fields, so every file-backed call reads its file anew, and two calls for the same
    /// table give two separate lists.
    /// </summary>
    public class ClientExternalDataLoader : IExternalDataLoader, IClientExternalDataLoader
    {
        public List<DailyBonusDescriptor> LoadDailyBonusDescriptors()
        {
            // The file name is used as given, with no folder or extension, so File.Exists resolves
            // it against the process's current directory.
            return LoadGameData<DailyBonusDescriptorsList>("daily_bonuses").List;
        }

        public List<BuildingDescriptor> LoadLevelRequirements()
        {
            return LoadGameData<BuildingDescriptorList>("buildings").Descriptors;
        }

        public List<ResearchDescriptor> LoadResearchRequirements()
        {
            return LoadGameData<ResearchesDescriptorsList>("researches").Descriptors;
        }

        public List<DailyQuestTypeDescriptor> LoadDailyQuestDescriptors()
        {
            // Here and in a few other methods the name comes from Descriptors.Configuration
            // instead of a literal, so changing the constant there changes which file this reads.
            return LoadGameData<DailyQuestTypeDescriptorList>(Descriptors.Configuration.DailyQuestsFileName).Descriptors;
        }

        public List<CombatUnitDescriptor> LoadCombatUnitRequirements()
        {
            return LoadGameData<CombatUnitDescriptorsList>("combat").Descriptors;
        }

        public List<LootContainerDescriptor> LoadLootContainers()
        {
            return LoadGameData<LootContainersDescriptorsList>("lootcontainers").Descriptors;
        }

        public List<AllianceRolePermissions> LoadAllianceRoles()
        {
            return LoadGameData<AllianceRolePermissionsList>(Descriptors.Configuration.AllianceRolesFileName).List;
        }
        public List<BoostKind> LoadHeroReliableBoosts()
        {
            return LoadGameData<BoostersReliableOnHeroPresenceList>(Descriptors.Configuration.BoostReliabilityMapFileName).List;
        }
        public List<HelpEntry> LoadHelpEnties()
        {
            // HelpEntriesList exposes its rows as Items, while other containers use List,
            // Descriptors or a longer name, so each method must name the property of its own
            // container type.
            return LoadGameData<HelpEntriesList>("help").Items;
        }
        
        public List<HeroLevelDescriptor> LoadHeroDescriptor()
        {
            return LoadGameData<HeroLevelsDescriptorList>("hero").Descriptors;
        }

        public List<MonsterDescriptor> LoadMonsterDescriptors()
        {
            return LoadGameData<MonsterDescriptorList>("monsters").Descriptors;
        }
        
        public List<QuestDescriptor> LoadQuestsDescriptors()
        {
            return LoadGameData<QuestDescriptorsList>("quests").Descriptors;
        }
        
        public List<GemDescriptor> LoadGemsDescriptors()
        {
            return LoadGameData<GemDescriptorsList>("gems").Descriptors;
        }

        public List<HeroTalentDescriptor> LoadHeroTalentsDescriptors()
        {
            return LoadGameData<HeroTalentsDescriptorList>("hero_talents").Descriptors;
        }

        public List<MaterialDescriptor> LoadMaterialDescriptors()
        {
            return LoadGameData<MaterialDescriptorList>("materials").MaterialDescriptors;
        }

        public List<CraftRecipeDescriptor> LoadCraftRecipeDescriptors()
        {
            return LoadGameData<CraftRecipeDescriptorList>("item_recipes").CraftRecipeDescriptors;
        }

        public List<EquipmentDescriptor> LoadEquipmentDescriptors()
        {
            return LoadGameData<EquipmentDescriptorList>("equipment_items").Descriptors;
        }

        public List<SetDescriptor> LoadEquipmentSetsDescriptors()
        {
            return LoadGameData<SetDescriptorList>("equipment_sets").Descriptors;
        }
        
        public List<VipLevelDescriptor> LoadVipLevelsDescriptors()
        {
            return LoadGameData<VipLevelsDescriptorList>("vip_levels").Descriptors;
        }

        public List<UnitKindModificatorsDescriptor> LoadUnitKindModificatorDescriptors()
        {
            return LoadGameData<UnitKindModificatorsDescriptorsList>("damage_modifiers").Descriptors;
        }

        public List<ShopItemDescriptor> LoadShopItemsDescriptors()
        {
            return LoadGameData<ShopItemsDescriptorsList>("shop_items").Descriptors;
        }

        public List<BoosterDescriptor> LoadBoostItemsDescriptors()
        {
            return LoadGameData<BoosterDescriptorsList>("boosters").Descriptors;
        }

        public List<GeneralConstDescriptor> LoadGameConsts()
        {
            return LoadGameData<ConstsList>(Descriptors.Configuration.ConstsFileName).List;
        }

        public List<AllianceHallKindDescriptor> LoadAHDescriptors()
        {
            return LoadGameData<AllianceHallDescriptorsList>(Descriptors.Configuration.AllianceHallBonusesFileName).List;
        }

        public List<PushNotificationCategoryData> LoadPushCategories()
        {
            // Returns a fresh empty list on each call without reading any file, so a caller that
            // adds to it changes nothing for later calls; the other methods here that return new
            // List instances behave the same.
            return new List<PushNotificationCategoryData>();
        }

        public List<RuinsChars> LoadRuinChars()
        {
            return LoadGameData<RuinsCharsList>(Descriptors.Configuration.RuinCharsFileName).List;
        }

        public List<SatelliteEventDescriptor> LoadSatelliteEventDescriptors()
        {
            return LoadGameData<SatelliteEventDescriptorList>(Descriptors.Configuration.SatelliteEventTypesFileName)
                .List;
        }
        
        public List<YieldPlaceDescriptor> LoadYieldPlaceDescriptors()
        {
            return new List<YieldPlaceDescriptor>();
        } 

        public List<TierPriceData> LoadStorePrices()
        {
            // The file holds a bare list, so a missing file makes this method return an empty list
            // rather than throw.
            return LoadGameData<List<TierPriceData>>(Descriptors.Configuration.FixedPricesFileName);
        }
        public List<SimpleBoostValue> LoadPredefinedBoosts()
        {
            return new List<SimpleBoostValue>();
        }

       
        public List<BiomeDescriptor> LoadBiomeDescriptors()
        {
            return new List<BiomeDescriptor>();
        }

        public List<HealingBonusData> LoadHealingBonuses()
        {
            return new List<HealingBonusData>();
        }
        
        public List<ChestSpinChars> LoadChestSpinChars()
        {
            return new List<ChestSpinChars>();
        }

        public List<SatelliteDescriptor> LoadSatelliteDescriptors()
        {
            return LoadGameData<SatelliteDescriptorList>(Descriptors.Configuration.SatelliteDescriptorsFileName).List;
        }

        public List<AllianceActionPoint> LoadAllianceActionPoints()
        {
            return new List<AllianceActionPoint>();
        }

        /// <summary>
        /// The new() constraint supplies an empty instance when the load path returns nothing
        /// because the file is absent.
        /// </summary>
        private T LoadGameData<T>(string fileName) where T : new()
        {
            // Both readers return default(T) for a missing file, and when T is a class that is
            // null, which the next line replaces.
            var data = LoadBinaryData<T>(fileName);
            return data == null ? new T() : data;
        }

        

        /// <summary>
        /// Загрузить XML файл из папки ресурсов.
        /// </summary>
        /// <typeparam name="T">Тип дата-контракта.</typeparam>
        /// <param name="xmlPath">Локальный путь к файлу относительно папки с ресурсами.</param>
        /// <returns>Данные, если смогли загрузить.</returns>
        private T LoadFromXml<T>(string xmlPath)
        {
            // Resources.Load takes a name relative to a Resources folder, and only the file name
            // without its extension is passed, so any folders in xmlPath are dropped:
            // "GD/buildings.xml" becomes "buildings".
            var targetFile = Resources.Load<TextAsset>(global::System.IO.Path.GetFileNameWithoutExtension(xmlPath));
            if (targetFile == null)
            {
                Debug.Log(string.Format("File {0} not found in GD directory", xmlPath));
                return default(T);
            }
            
            // The asset's bytes are wrapped in memory so XmlReader can parse them like a file.
            var stream = new global::System.IO.MemoryStream(targetFile.bytes);
                
            T data = default(T);

            using (var reader = global::System.Xml.XmlReader.Create(stream))
            {
                // XmlSerializer builds the object graph for T from the XML, so T needs a public
                // parameterless constructor and public members that match the element names.
                var serializer = new XmlSerializer(typeof(T));
                data = (T)serializer.Deserialize(reader);
            }

            return data;
        }

        /// <summary>
        /// Загрузить данные из бинарного файла.
        /// </summary>
        /// <typeparam name="T">Тип дата-контракта.</typeparam>
        /// <param name="path">Путь на диске, где лежит файл.</param>
        /// <returns>Данные, загрузить которые удалось.</returns>
        private T LoadBinaryData_UnityEditor<T>(string path)
        {
            // A missing file is logged and yields default(T) instead of an exception, which
            // LoadGameData relies on.
            if (!global::System.IO.File.Exists(path))
            {
                Debug.Log(string.Format("File {0} not found in directory", path));
                return default(T);
            }
            
            var data = default(T);
            
            // FileShare.None makes any other attempt to open this file, from this or another
            // process, fail until the using block closes the stream.
            using (var fs = new global::System.IO.FileStream(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.None))
            {
                data = OurSerializer.Deserialize<T>(fs);
            } 

            return data;
        }

        private T LoadBinaryData_Runtime<T>(string path)
        {
            // Same steps as the editor reader; the two differ only in which one LoadBinaryData
            // calls.
            if (!global::System.IO.File.Exists(path))
            {
                Debug.Log(string.Format("File {0} not found in directory", path));
                return default(T);
            }
            
            var data = default(T);
            
            using (var fs = new global::System.IO.FileStream(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.None))
            {
                data = OurSerializer.Deserialize<T>(fs);
            } 

            return data;
        }

        private T LoadBinaryData<T>(string path)
        {
            // Application.isPlaying is true in a built player and in Play Mode, and false when
            // editor code calls this outside Play Mode.
            return Application.isPlaying ? LoadBinaryData_Runtime<T>(path) : LoadBinaryData_UnityEditor<T>(path);
        }

        /// <summary>
        /// Сохраняет бинарные данные на диске.
        /// </summary>
        /// <typeparam name="T">Тип дата-контракта.</typeparam>
        /// <param name="path">Путь к файлу.</param>
        /// <param name="data">Данные для сохранения.</param>
        private void SaveBinaryData<T>(string path, T data)
        {
            // Writes through OurSerializer with exclusive access, creating the file if it is
            // absent.
            using (var fs = new global::System.IO.FileStream(path, global::System.IO.FileMode.OpenOrCreate, global::System.IO.FileAccess.Write, global::System.IO.FileShare.None))
            {
                OurSerializer.Serialize(fs, data);
            }
        }

        public long GetGdVersion()
        {
            // This loader keeps no version for its data, so it reports 0.
            return 0;
        }

        public string GetApiVersion()
        {
            // No API version is tracked here either; callers get an empty string, never null.
            return String.Empty;
        }

        /// <summary>
        /// Ignores the given bytes, so the files this loader reads stay as they are.
        /// </summary>
        public void SaveGD(byte[] bytes)
        {
                
        }
    }
}
