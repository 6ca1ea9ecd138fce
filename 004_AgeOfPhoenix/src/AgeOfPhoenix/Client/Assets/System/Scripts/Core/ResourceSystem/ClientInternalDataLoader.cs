/*
 * Serves the game's descriptor tables from one bundle that the constructor reads at once. LoadGd
 * prefers a cached gd_bundle.bytes in the app's writable folder. It reads the copy built into
 * Resources when no cached file exists or after any failure. ReadGd decompresses the stream and
 * reads a header followed by the bundle. SaveGD parses new bytes and then replaces the cached
 * file, so a later instance starts from them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using AgeOfPhoenix.Client.Assets.System.Core.ResourceSystem;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Core.ResourceSystem
{
    public class ClientInternalDataLoader : IExternalDataLoader, IClientExternalDataLoader
    {
        /// <summary>
        /// Null until a read succeeds; the Load methods that return its lists throw
        /// NullReferenceException while it is null.
        /// </summary>
        private GDBundle _gdBundle;
        /// <summary>
        /// Holds the bundle header, which carries both the data version and the API version.
        /// </summary>
        private GDBundleHeader _gdVersion;

        public ClientInternalDataLoader()
        {
            LoadGd();
        }

        public List<AllianceRolePermissions> LoadAllianceRoles()
        {
            // Hands out the bundle's own list, so a caller that changes it changes what every
            // later call here returns.
            return _gdBundle.AllianceRoles;
        }

        public List<BoosterDescriptor> LoadBoostItemsDescriptors()
        {
            return _gdBundle.BoostItemsDescriptors;
        }

        public List<CombatUnitDescriptor> LoadCombatUnitRequirements()
        {
            return _gdBundle.CombatUnitRequirements;
        }


        public List<CraftRecipeDescriptor> LoadCraftRecipeDescriptors()
        {
            return _gdBundle.CraftRecipeDescriptors;
        }

        public List<EquipmentDescriptor> LoadEquipmentDescriptors()
        {
            return _gdBundle.EquipmentDescriptors;
        }


        public List<SetDescriptor> LoadEquipmentSetsDescriptors()
        {
            return _gdBundle.EquipmentSetsDescriptors;
        }

        public List<GemDescriptor> LoadGemsDescriptors()
        {
            return _gdBundle.GemsDescriptors;
        }


        public List<HeroLevelDescriptor> LoadHeroDescriptor()
        {
            return _gdBundle.HeroDescriptor;
        }

        public List<BoostKind> LoadHeroReliableBoosts()
        {
            return _gdBundle.HeroReliableBoosts;
        }


        public List<HelpEntry> LoadHelpEnties()
        {
            return _gdBundle.HelpEntries;
        }

        public List<HeroTalentDescriptor> LoadHeroTalentsDescriptors()
        {
            return _gdBundle.HeroTalentsDescriptors;
        }


        public List<DailyBonusDescriptor> LoadDailyBonusDescriptors()
        {
            return _gdBundle.DailyBonuses;
        }

        public List<BuildingDescriptor> LoadLevelRequirements()
        {
            return _gdBundle.BuildingRequirements;
        }

        public List<LootContainerDescriptor> LoadLootContainers()
        {
            return _gdBundle.LootContainers;
        }

        public List<MaterialDescriptor> LoadMaterialDescriptors()
        {
            return _gdBundle.MaterialDescriptors;
        }


        public List<MonsterDescriptor> LoadMonsterDescriptors()
        {
            return _gdBundle.MonsterDescriptors;
        }


        public List<QuestDescriptor> LoadQuestsDescriptors()
        {
            return _gdBundle.QuestsDescriptors;
        }


        public List<ResearchDescriptor> LoadResearchRequirements()
        {
            return _gdBundle.ResearchRequirements;
        }

        public List<ShopItemDescriptor> LoadShopItemsDescriptors()
        {
            return _gdBundle.ShopItemsDescriptors;
        }

        public List<UnitKindModificatorsDescriptor> LoadUnitKindModificatorDescriptors()
        {
            return _gdBundle.UnitKindModificatorDescriptors;
        }

        public List<VipLevelDescriptor> LoadVipLevelsDescriptors()
        {
            return _gdBundle.VipLevelsDescriptors;
        }

        public List<GeneralConstDescriptor> LoadGameConsts()
        {
            return _gdBundle.Consts;
        }

        public List<AllianceHallKindDescriptor> LoadAHDescriptors()
        {
            return _gdBundle.AHBonuses;
        }

        public List<PushNotificationCategoryData> LoadPushCategories()
        {
            // Not part of the bundle; each call builds a new empty list.
            return new List<PushNotificationCategoryData>();
        }

        public List<RuinsChars> LoadRuinChars()
        {
            return _gdBundle.RuinChars;
        }

        public List<SatelliteEventDescriptor> LoadSatelliteEventDescriptors()
        {
            return _gdBundle.SatelliteEventDescriptors;
        }

        public List<TierPriceData> LoadStorePrices()
        {
            return _gdBundle.FixedPrices;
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
            return _gdBundle.ChestSpinChars;
        }

        public List<SatelliteDescriptor> LoadSatelliteDescriptors()
        {
            return _gdBundle.SatelliteDescriptors;
        }

        public List<AllianceActionPoint> LoadAllianceActionPoints()
        {
            return new List<AllianceActionPoint>();
        }

        public long GetGdVersion()
        {
            // Gives 0 while no header has been read, for example when both reads in LoadGd failed.
            return _gdVersion == null ? 0 : _gdVersion.GDVersion;
        }

        public string GetApiVersion()
        {
            return _gdVersion == null ? String.Empty : _gdVersion.ApiVersion;
        }

        public List<YieldPlaceDescriptor> LoadYieldPlaceDescriptors()
        {
            return new List<YieldPlaceDescriptor>();
        }


        /// <summary>
        /// On Android, uses Java interop (UnityPlayer.currentActivity.getFilesDir); elsewhere, the
        /// persistent data path.
        /// </summary>
        private string GetTempPath()
        {
            if (Application.platform != RuntimePlatform.Android)
                return Application.persistentDataPath;

            var jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jo.GetStatic<AndroidJavaObject>("currentActivity");
            string persistentDataPath = currentActivity.Call<AndroidJavaObject>("getFilesDir").Call<string>("getPath");

            // If the Java call gives back an empty path, the Unity cache folder is used instead,
            // so the cached bundle is written and looked for there.
            if (string.IsNullOrEmpty(persistentDataPath))
                persistentDataPath = Application.temporaryCachePath;

            return persistentDataPath;
        }

        private void LoadGd()
        {
            try
            {
                // A cached file from an earlier SaveGD wins over the built-in copy.
                var filePath = Path.Combine(GetTempPath(), "gd_bundle.bytes");
                if (File.Exists(filePath))
                {
                    ReadGd(File.Open(filePath, FileMode.Open));
                }
                else
                {
                    // The built-in bundle must be imported as a TextAsset. Otherwise the cast
                    // gives null, reading its bytes throws, and control lands in the catch below.
                    var file = Resources.Load("GD/gd_bundle") as TextAsset;
                    ReadGd(new MemoryStream(file.bytes));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a damaged cached file, falls back once to the built-in
                // copy. The cached file is left on disk and will be tried again on the next load.
                Debug.LogWarning("ERROR on deserialize GD:" + ex.Message);
                try
                {
                    var file = Resources.Load("GD/gd_bundle") as TextAsset;
                    ReadGd(new MemoryStream(file.bytes));
                }
                catch (Exception fallbackEx)
                {
                    // If the built-in copy fails too, the error is only logged and the loader
                    // holds no data.
                    Debug.LogWarning("ERROR on deserialize GD:" + fallbackEx.Message);
                }
            }
        }

        private void ReadGd(Stream stream)
        {
            // Disposing the GZipStream also closes the stream it wraps, which releases the file
            // opened in LoadGd.
            using (Stream source = new GZipStream(stream, CompressionMode.Decompress))
            {
                // Each part is stored with a four-byte length prefix, and the header comes first,
                // so the data must be laid out in this order.
                var header = OurSerializer.DeserializeWithLengthPrefix<GDBundleHeader>(source,
                    ProtoBuf.PrefixStyle.Fixed32);
                var bundle = OurSerializer.DeserializeWithLengthPrefix<GDBundle>(source,
                    ProtoBuf.PrefixStyle.Fixed32);
                // Both fields change only after both parts have been read, so a failed read leaves
                // the previous data in place.
                _gdVersion = header;
                _gdBundle = bundle;
            }
        }

        public void SaveGD(byte[] bytes)
        {
            // Parsing first means bad bytes throw here, before the cached file is touched, and the
            // new data is live in this instance at once.
            ReadGd(new MemoryStream(bytes));
            var filePath = Path.Combine(GetTempPath(), "gd_bundle.bytes");
            if (File.Exists(filePath))
            {
                // The old file is deleted before File.Create writes the new bytes. An exception
                // between these steps leaves no cached file, and the next LoadGd then falls back
                // to the built-in copy.
                File.Delete(filePath);
            }

            var file = File.Create(filePath);
            file.Write(bytes, 0, bytes.Length);
            file.Flush();
            file.Close();
        }
    }
}
