/*
 * Fans analytics calls out from one static entry point to a fixed list of IAnalytics strategies,
 * and provides typed helpers that turn game actions into named events with key/value payloads.
 * Init must run first: it initializes each strategy and then passes the current user id to each.
 * Event helpers end in LogEvent, either directly with a list of strategy types to skip, or through
 * LogEventOnly, which turns an allow-list into that skip list. When IsAnalyticsDisabled is true,
 * only strategies reporting IsDebug receive calls. The Once variants record the event name in
 * PlayerPrefs, so each such event is sent at most once per device until that key is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    public static class AnalyticsContext
    {
        /// <summary>
        /// Event names passed unchanged to the strategies; where a Once helper is used, the same
        /// string is also the PlayerPrefs key.
        /// </summary>
        public const string ETutorialProgress = "E_TutorialProgress";
        public const string ETutorialSkip = "E_TutorialSkip";
        public const string EHeroLevelChanged = "E_HeroLevelChanged";
        public const string EVipStatusChanged = "E_VipStatusChanged";
        public const string EItemBought = "E_ItemBought";
        public const string EIAPValidationSuccess = "E_IAPValidationSuccess";
        public const string EServerConnected = "E_ServerConnected";
        public const string EServerDisconnected = "E_ServerDisconnected";
        public const string ECityOpenedFirstTime = "E_CityOpenedFirstTime";
        public const string EResearchStarted = "E_ResearchStarted";
        public const string EBuildStarted = "E_BuildStarted";
        public const string ETrainStarted = "E_TrainStarted";
        public const string EBeastTrainStarted = "E_BeastTrainStarted";
        public const string ECombineMaterials = "E_CombineMaterials";
        public const string EFuseGem = "E_FuseGem";
        public const string ECraftEquipmentStarted = "E_CraftEquipmentStarted";
        public const string EIAPPurchaseSuccess = "E_IAPPurchaseSuccess";
        public const string EResearchBoost = "E_ResearchBoost";
        public const string ECraftEquipmentBoost = "E_CraftEquipmentBoost";
        public const string EBuildBoost = "E_BuildBoost";
        public const string EActiveBoosterChanged = "E_ActiveBoosterChanged";
        public const string EMarchStarted = "E_MarchStarted";
        public const string EMarchCancelled = "E_MarchCancelled";

        public const string EDailyBonusCollected = "E_DailyBonusCollected";
        public const string ESpecialOfferState = "E_SpecialOfferState";
        public const string EBundlesLoaded = "E_BundlesLoaded";
        public const string EArmyTrain = "E_ArmyTrain";
        public const string EArmyHeal = "E_ArmyHeal";
        public const string EArmyResurrect = "E_ArmyResurrect";
        public const string EArmyFromChest = "E_ArmyFromChest";
        public const string ECampaignAct = "E_CampaignAct";
        /// <summary>
        /// Used only as a prefix: LogGachaChestEvent appends a padded spin number to it.
        /// </summary>
        public const string EGachaChest = "E_GachaChest";

        /// <summary>
        /// Registered strategies, built once in the static constructor; list order is the order in
        /// which every dispatch loop calls them.
        /// </summary>
        private static readonly List<IAnalytics> Analytics;
        /// <summary>
        /// True only in a debug build connected to a server that supports debug. In that mode the
        /// dispatch methods reach only strategies whose IsDebug is true, such as
        /// MRGSAnalyticStrategy, and the once-only helpers send nothing.
        /// </summary>
        private static bool IsAnalyticsDisabled => Game.IsDebug && Game.ServerInfo.SupportsDebug;

        /// <summary>
        /// Runs before the first use of the class, so Analytics is never null when any method below
        /// reads it.
        /// </summary>
        static AnalyticsContext()
        {
            Analytics = new List<IAnalytics>
            {

                new TuneAnalyticsStrategy(),
                new DorneroAnalyticsStrategy(),
                new AppsFlyerAnalyticsStrategy(),
                new JalmeRenAnalyticsStrategy(),
                new MyTrackerAnalyticsStrategy(),
                new MRGSAnalyticStrategy()
            };
        }

        /// <summary>
        /// Calls Init on each strategy and then SetUserId, in that order, because strategies such
        /// as MRGSAnalyticStrategy and MyTrackerAnalyticsStrategy only become usable after their
        /// Init. Game.State must already hold StartUserInfo, since its UserId is read here.
        /// </summary>
        public static void Init()
        {
            // The debug path has no Catch.Error wrapper, so an exception from a debug strategy
            // reaches the caller.
            if (IsAnalyticsDisabled)
            {
                foreach (var analytic in Analytics.Where(a => a.IsDebug))
                {
                    analytic.Init();
                }
                SetUserId(Game.State.StartUserInfo.UserId.Id.ToString());
                return;
            }

            // An exception from one strategy's Init leaves the lambda, so later strategies and the
            // SetUserId call are skipped.
            Catch.Error(() =>
            {
                foreach (var analytic in Analytics)
                {
                    analytic.Init();
                }
                SetUserId(Game.State.StartUserInfo.UserId.Id.ToString());

            }, "Initializing analytics error: {0}");
        }

        public static void OnApplicationQuit()
        {
        }

        /// <summary>
        /// Private and called only from Init, so the user id is set once per Init call, with the
        /// same debug filtering as Init.
        /// </summary>
        private static void SetUserId(string id)
        {
            if (IsAnalyticsDisabled)
            {
                foreach (var analytic in Analytics.Where(a => a.IsDebug))
                {
                    analytic.SetUserId(id);
                }
                return;
            }

            // Unlike LogEvent, there is no per-strategy try/catch here, so one failing SetUserId
            // stops the rest of the loop.
            Catch.Error(() =>
            {
                foreach (var analytic in Analytics)
                {
                    analytic.SetUserId(id);
                }

            }, "Analytics error: {0}");
        }

        /// <summary>
        /// Allow-list form of LogEvent. The debug path of LogEvent ignores the skip list, so in
        /// that mode every IsDebug strategy receives the event whatever onlyAnalytics holds.
        /// </summary>
        public static void LogEventOnly(string eventName, Dictionary<string, object> eventData = null, params Type[] onlyAnalytics)
        {
            // Builds the exclusion list as every registered strategy whose type is not in
            // onlyAnalytics. For example, passing typeof(DorneroAnalyticsStrategy) excludes the
            // other five. With an empty onlyAnalytics, every strategy is excluded and nothing is
            // sent.
            var exceptTypes = Analytics.Where((a) => !onlyAnalytics.Contains(a.GetType())).Select(a => a.GetType());
            LogEvent(eventName, eventData, exceptTypes.ToArray());
        }

        /// <summary>
        /// Sends the event to the listed strategies at most once per device, using eventName as the
        /// PlayerPrefs key.
        /// </summary>
        static void LogEventOnlyOnce(string eventName, Dictionary<string, object> eventData = null, params Type[] onlyAnalytics)
        {
            // Returns before touching PlayerPrefs, so an event suppressed here can still be sent
            // once debug mode is off.
            if (IsAnalyticsDisabled)
            {
                return;
            }

            if (PlayerPrefs.HasKey(eventName))
            {
                return;
            }
            // The key is written and saved before sending, so if sending fails the event still
            // counts as sent and is not retried. Only the key's presence matters; the stored text
            // is never read.
            PlayerPrefs.SetString(eventName, $"{eventName} has been triggered already");
            PlayerPrefs.Save();

            LogEventOnly(eventName, eventData, onlyAnalytics);
        }

        /// <summary>
        /// Central dispatch that every event helper reaches. except lists strategy types to skip,
        /// matched by exact runtime type, so a subclass of a listed type is not skipped; null or
        /// empty skips none.
        /// </summary>
        public static void LogEvent(string eventName, Dictionary<string, object> eventData = null, params Type[] except)
        {
            if (IsAnalyticsDisabled)
            {
                foreach (var analytic in Analytics.Where(a => a.IsDebug))
                {
                    analytic.LogEvent(eventName, eventData);
                }
                return;
            }
            Catch.Error(() =>
            {
                foreach (var analytic in Analytics)
                {
                    if (except != null && Array.Exists(except, exceptAnalytics => analytic.GetType() == exceptAnalytics) )
                    {
                        continue;
                    }
                    
                    // The per-strategy try/catch keeps one failing strategy from stopping delivery
                    // to the rest; the failure is only written to the Unity log.
                    try
                    {
                        analytic.LogEvent(eventName, eventData);
                    }
                    catch (Exception e)
                    {
                        Debug.Log($"Analytics::LogEvent {analytic.GetType()} throwed an exeption {e.Message}");
                    }
                    
                }
            }, "Analytics error: {0}");
        }

        /// <summary>
        /// Same once-per-device rule as LogEventOnlyOnce, but the event goes to every strategy.
        /// </summary>
        static void LogEventOnce(string eventName, Dictionary<string, object> eventData = null)
        {
            if (IsAnalyticsDisabled)
            {
                return;
            }

            if (PlayerPrefs.HasKey(eventName))
            {
                return;
            }
            PlayerPrefs.SetString(eventName, $"{eventName} has been triggered already");
            PlayerPrefs.Save();

            LogEvent(eventName, eventData);
        }

        public static void LogArmyEvent(string eventName, ulong count, CombatUnitKind kind, int tier, ActionKind? actionKind = null)
        {
            // Sent only to JalmeRenAnalyticsStrategy. A null actionKind is sent as an empty
            // string rather than omitted.
            LogEventOnly(eventName, new Dictionary<string, object>
            {
                {"count", count},
                {"unitKind", kind},
                {"unitTier", tier},
                {"ationKind", actionKind == null ? string.Empty : actionKind.ToString()}
            }, typeof(JalmeRenAnalyticsStrategy));
        }

        /// <summary>
        /// Forwards a completed store purchase to every strategy, with no skip list. There is no
        /// Catch.Error wrapper: in the normal path the per-strategy try/catch isolates failures,
        /// while the debug path lets exceptions through.
        /// </summary>
        public static void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            if (IsAnalyticsDisabled)
            {
                foreach (var analytic in Analytics.Where(a => a.IsDebug))
                {
                    analytic.LogPayment(eventArgs, bankOffer, priceInUSD);
                }
                return;
            }

            foreach (var analytic in Analytics)
            {
                try
                {
                    analytic.LogPayment(eventArgs, bankOffer, priceInUSD);
                }
                catch (Exception e)
                {
                    Debug.Log($"Analytics::LogPayment {analytic.GetType()} throwed an exeption {e.Message}");
                }
            }
        }


        public static void LogTutorialProgressEvent(int tutorialStepId)
        {
            LogEvent(ETutorialProgress, new Dictionary<string, object>
            {
                {"stepId", tutorialStepId},
            });
        }

        public static void LogHeroLevelChangedEvent(uint newLevel)
        {
            LogEvent(EHeroLevelChanged, new Dictionary<string, object>
            {
                {"newLevel", newLevel}
            });
        }

        public static void LogVipStatusChangedEvent(uint vipLevel, bool isVipStatusActive)
        {

            LogEvent(EVipStatusChanged, new Dictionary<string, object>
            {
                {"vipStatusLevel", vipLevel},
                {"vipStatusIsActive", isVipStatusActive}
            });
        }

        public static void LogItemBoughtEvent(ulong itemGoldPrice, ulong goldLeft, ItemKind itemKind, string croppedId)
        {
            LogEvent(EItemBought, new Dictionary<string, object>
            {
                {"goldAmount", itemGoldPrice},
                {"goldLeft", goldLeft},
                {"itemType", itemKind},
                {"itemName", croppedId}
            });
        }

        public static void LogIAPValidationSuccessEvent(string productId)
        {
            LogEvent(EIAPValidationSuccess, new Dictionary<string, object>
            {
                {"productId", productId}
            });
        }

        public static void LogServerConnectedEvent(string advertisingId)
        {
            LogEvent(EServerConnected, new Dictionary<string, object>
            {
                {"advertisingId", advertisingId}
            });
        }

        /// <summary>
        /// ConnectionType records Application.internetReachability as it reads when this method
        /// runs.
        /// </summary>
        public static void LogServerDisconnectedEvent(string reason)
        {
            LogEvent(EServerDisconnected, new Dictionary<string, object>
            {
                {"Reason", reason},
                {"ConnectionType", Application.internetReachability}
            });
        }

        /// <summary>
        /// Goes through LogEventOnce, so only the first call on a device sends anything; later
        /// calls return at the PlayerPrefs check.
        /// </summary>
        public static void LogCityOpenedFirstTimeEvent()
        {
            LogEventOnce(ECityOpenedFirstTime);
        }

        /// <summary>
        /// Sent to every strategy except TuneAnalyticsStrategy. Every helper below that passes
        /// typeof(TuneAnalyticsStrategy) as its last argument has the same routing.
        /// </summary>
        public static void LogResearchStartedEvent(string researchId, int newLevel, int academyLevel, bool forGold)
        {
            LogEvent(EResearchStarted, new Dictionary<string, object>
            {
                {"researchId", researchId},
                {"newLevel", newLevel},
                {"academyLevel", academyLevel},
                {"forGold", forGold}
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogBuildStartedEvent(BuildingType buildingType, int newLevel, int citadelLevel, int cellId, bool forGold)
        {
            LogEvent(EBuildStarted, new Dictionary<string, object>
            {
                {"buildingType", buildingType},
                {"newLevel", newLevel},
                {"citadelLevel", citadelLevel},
                {"cellId", cellId },
                {"forGold", forGold },
            }, typeof(TuneAnalyticsStrategy));
        }

        /// <summary>
        /// unitType is sent as its name string, whereas most helpers put enum values into the
        /// payload as they are.
        /// </summary>
        public static void LogTrainStartedEvent(CombatUnitType unitType, ulong amount, int barracksLevel, bool forGold)
        {
            LogEvent(ETrainStarted, new Dictionary<string, object>
            {
                {"unitType", unitType.ToString()},
                {"unitAmount", amount },
                {"barracksLevel", barracksLevel },
                {"forGold", forGold }
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogBeastTrainStartedEvent(CombatUnitType unitType, ulong amount, int menagerieLevel, bool forGold)
        {
            LogEvent(EBeastTrainStarted, new Dictionary<string, object>
            {
                {"unitType", unitType.ToString()},
                {"unitAmount", amount },
                {"menagerieLevel", menagerieLevel },
                {"forGold", forGold }
            }, typeof(TuneAnalyticsStrategy));
        }    

        /// <summary>
        /// newRarity is the rarity after combining: currentRarity + 1, with Legendary reported as
        /// Legendary. The +1 is arithmetic on the enum's underlying value, so it gives the next
        /// declared member only when members are numbered consecutively.
        /// </summary>
        public static void LogCombineMaterialsEvent(string materialId, ItemRarityKind currentRarity, int forgeLevel)
        {
            LogEvent(ECombineMaterials, new Dictionary<string, object>
            {
                {"materialId", materialId},
                {"newRarity", ItemRarityKind.Legendary == currentRarity ? currentRarity : currentRarity + 1},
                {"forgeLevel", forgeLevel}
            }, typeof(TuneAnalyticsStrategy));
        }

        /// <summary>
        /// Same newRarity rule as LogCombineMaterialsEvent.
        /// </summary>
        public static void LogFuseGemEvent(string gemId, ItemRarityKind currentRarity, int workshopLevel, bool forGold)
        {
            LogEvent(EFuseGem, new Dictionary<string, object>
            {
                {"gemId", gemId},
                {"newRarity", ItemRarityKind.Legendary == currentRarity ? currentRarity : currentRarity + 1},
                {"workshopLevel", workshopLevel},
                {"forGold", forGold}
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogCraftEquipmentStartedEvent(string equipmentId, EquipmentSlot equipmentType, int forgeLevel, bool forGold)
        {
            LogEvent(ECraftEquipmentStarted, new Dictionary<string, object>
            {
                {"equipmentId", equipmentId },
                {"equipmentType", equipmentType },
                {"forgeLevel", forgeLevel },
                {"forGold", forGold }
            }, typeof(TuneAnalyticsStrategy));
        }

        /// <summary>
        /// lootContent flattens the items into itemId:count pairs joined by ';', so items a×5 and
        /// b×1 give "a:5;b:1". The string is built before LogEvent runs, so a null lootContentItems
        /// throws here, outside LogEvent's error handling. Sent to every strategy.
        /// </summary>
        public static void LogIAPPurchaseSuccessEvent(string transactionId, string price, BankBundleType2 productName, IEnumerable<InventoryItem> lootContentItems, double multiplier, double approxPriceUSD)
        {
            LogEvent(EIAPPurchaseSuccess, new Dictionary<string, object>
            {
                {"transactionId", transactionId},
                {"price", price},
                {"productName", productName},
                {"lootContent", string.Join(";", lootContentItems.Select(x => x.Itemid + ":" + x.Count).ToArray())},
                {"multiplier", multiplier},
                {"approxPriceUSD", approxPriceUSD}
            });
        }

        public static void LogResearchBoostEvent(string researchId, int newLevel, string jumpValue)
        {
            LogEvent(EResearchBoost, new Dictionary<string, object>
            {
                {"researchId", researchId},
                {"newLevel", newLevel},
                {"jumpValue", jumpValue}
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogCraftEquipmentBoostEvent(string equipmentId, EquipmentSlot equipmentType, string jumpValue)
        {
            LogEvent(ECraftEquipmentBoost, new Dictionary<string, object>
            {
                {"equipmentId", equipmentId },
                {"equipmentType", equipmentType },
                {"jumpValue", jumpValue }
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogBuildBoostEvent(BuildingType buildingType, int newLevel, string jumpValue)
        {
            LogEvent(EBuildBoost, new Dictionary<string, object>
            {
                {"buildingType", buildingType },
                {"newLevel", newLevel },
                {"jumpValue", jumpValue }
            }, typeof(TuneAnalyticsStrategy));
        }
        public static void LogActiveBoosterChangedEvent(string boosterId, string boosterName, string boosterValue)
        {
            LogEvent(EActiveBoosterChanged, new Dictionary<string, object>
            {
                {"boosterId", boosterId },
                {"boosterName", boosterName },
                {"boosterValue", boosterValue}
            }, typeof(TuneAnalyticsStrategy));
        }

        public static void LogMarchStartedEvent(MarchKind marchKind, KingdomCellObjectType targetType, string targetCoordinates, bool isHeroChosen)
        {
            LogEvent(EMarchStarted, new Dictionary<string, object>
            {
                {"marchKind", marchKind },
                {"targetType", targetType },
                {"targetCoordinates", targetCoordinates },
                {"isHeroChosen", isHeroChosen }
            }, typeof(TuneAnalyticsStrategy));
        }

        /// <summary>
        /// Uses the same payload keys as LogMarchStartedEvent, so the two events differ only by
        /// name.
        /// </summary>
        public static void LogMarchCancelledEvent(MarchKind marchKind, KingdomCellObjectType targetType, string targetCoordinates, bool isHeroChosen)
        {
            LogEvent(EMarchCancelled, new Dictionary<string, object>
            {
                {"marchKind", marchKind },
                {"targetType", targetType },
                {"targetCoordinates", targetCoordinates },
                {"isHeroChosen", isHeroChosen }
            }, typeof(TuneAnalyticsStrategy));
        }

        //DORNERO

        public static void LogDailyBonusCollectedEvent(int day, int week)
        {
            // This helper and the next ones, up to LogBundlesLoaded, pass
            // typeof(DorneroAnalyticsStrategy) as the allow-list, so only that strategy receives
            // them outside debug mode.
            LogEventOnly(EDailyBonusCollected, new Dictionary<string, object>
            {
                {"day", day},
                {"week", week}
            }, typeof(DorneroAnalyticsStrategy));
        }

        /// <summary>
        /// The event name is ECampaignAct for every act; only stepId tells the acts apart.
        /// </summary>
        public static void LogCampaignActFinishedEvent(string stepId)
        {
            LogEventOnly(ECampaignAct, new Dictionary<string, object>
            {
                {"stepId", stepId}
            }, typeof(DorneroAnalyticsStrategy));
        }

        public static void LogAppLaunchedEvent()
        {
            // Sent only to DorneroAnalyticsStrategy, on every call with no once-per-device check.
            LogEventOnly("E_AppLaunched", new Dictionary<string, object>
            {
                {"DeviceId", SystemInfo.deviceUniqueIdentifier}
            }, typeof(DorneroAnalyticsStrategy));

        }

        public static void LogSpecialOfferEvent(string offerStepId)
        {
            LogEventOnly(ESpecialOfferState, new Dictionary<string, object>
            {
                {"stepId", offerStepId}
            }, typeof(DorneroAnalyticsStrategy));
        }

        public static void LogBundlesLoaded()
        {
            // Sent only to Dornero, and only once per device.
            LogEventOnlyOnce(EBundlesLoaded, null, typeof(DorneroAnalyticsStrategy));
        }

        /// <summary>
        /// Builds a separate event name for each spin by padding spin to at least two digits: spin
        /// 3 gives E_GachaChest_03, 12 gives E_GachaChest_12, and 123 stays E_GachaChest_123. Sent
        /// to every strategy except TuneAnalyticsStrategy.
        /// </summary>
        public static void LogGachaChestEvent(int spin, ItemRarityKind currentRarity)
        {
            var gachaEvent = $"{EGachaChest}_{spin.ToString().PadLeft(2, '0')}";
            LogEvent(gachaEvent, new Dictionary<string, object>
            {
                {"Rarity", currentRarity },
            }, typeof(TuneAnalyticsStrategy));
        }
    }
}
