// Part of the start program (see Program.cs): the UI prefabs. UIManager loads each window, tab and popup from Resources
// by the path UIPrefabsConfig gives it, and no prefab ships; so when a UI path is loaded and nobody registered it,
// this builds a plain placeholder prefab as the engine would load one: a root object holding the component the path
// stands for, its serialized fields filled the way a prefab fills them. It is a placeholder only: no layout, no art,
// no binders; the client's own code does the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the placeholder prefab of a UI path. The root's component: for a fixed path, the one in FixedPaths; for a
    /// window, the TopWindow class named after the prefab (LevelUpWindow; Foo: FooWindow), else GenericWindow; for a tab, the
    /// one in TabClasses, else the ATab class named as its TabId or prefab (underscores and case aside); for a popup, the
    /// PopupContent class named as the prefab without "(Dialog)PopUp" and with "Content" (YesNoDialogPopUp: YesNoContent),
    /// else the one in PopupClasses; a map object popup also holds the parts in PopupParts, each on a child.
    /// The root of a window, tab or popup is saved inactive: UIManager's Show and
    /// ATab.Activate switch it on.
    /// Serialized fields (public, or [SerializeField]) are filled down to MaxDepth: a component field gets a child
    /// object holding a component of the field's type, itself filled (a Transform field: the child's RectTransform);
    /// a GameObject field a child object; a field named as a prefab or template gets an object of its own, outside the
    /// root, as a prefab's reference to another prefab; a Sprite field the blank placeholder, a Material field a blank
    /// material; a string, array, list or [Serializable] class left null is made empty, as the engine loads it; an asset
    /// (ScriptableObject) field gets one filled the same way, its tables (arrays keyed by an enum) an entry per member.
    /// Value fields keep their defaults, other assets stay null, and so do fields of the scene's own types (a prefab can't
    /// reference the scene).
    /// Where the owner's code takes the parts of an array or list by position, FieldCounts gives how many; where it looks
    /// a list's entries up by an enum, FieldTables names the list, which gets one entry per member.
    /// Where the owner's code takes more from a field's object than its type says, FieldParts gives it; where one class
    /// serves several prefabs told apart by a value, RootValues gives the value.
    /// </summary>
    public static class UIPrefabs
    {
        private const int MaxDepth = 4;

        /// <summary>
        /// Tabs whose class is named neither as their TabId nor as their prefab, or whose namesake is not the tab the
        /// prefab holds; the classes the callers open them as. HospitalHealingTab is Hospital_HealingTabNew, the
        /// healing queue of HealingQueueItem rows (Hospital_HealingTab, its namesake, lists the wounded to heal by hand).
        /// </summary>
        private static readonly Dictionary<TabId, string> TabClasses = new Dictionary<TabId, string>
        {
            { TabId.Alliance_InvitationTab, "Alliance_InvitationsTab" },
            { TabId.AllianceShop, "AllianceStoreTab" },
            { TabId.BankOffersTab, "Bank_Tab" },
            { TabId.BarracksTroopsTab, "TroopsTab" },
            { TabId.BoostShopCategoriesTab, "BoostersShopCategoriesTab" },
            { TabId.CitadelStaticticsTab, "Citadel_StatisticsTab" },
            { TabId.ChatClanTab, "Chat_AllianceTab" },
            { TabId.ChatLocalizedTab, "Chat_LanguageTab" },
            { TabId.CombatUnitInfoTab, "CombatUnitInfo" },
            { TabId.CraftEquipmentItemTab, "Forge_CraftItemTab" },
            { TabId.DailyQuests_PersonalTab, "DailyQuests_Tab" },
            { TabId.DailyQuests_AllianceTab, "DailyQuests_Tab" },
            { TabId.DailyQuests_PremiumTab, "DailyQuests_Tab" },
            { TabId.EventsInfoTab, "Events_TaskInfoTab" },
            { TabId.HeroMainSkillsTreeTab, "HeroSkillsTreeTab" },
            { TabId.HeroInvaderSkillsTreeTab, "HeroSkillsTreeTab" },
            { TabId.HospitalHealingTab, "Hospital_HealingTabNew" },
            { TabId.MailBlacklistTab, "BlacklistTab" },
            { TabId.MailConversationsTab, "Mails_PrivateChatsTab" },
            { TabId.MailFavoritesTab, "Mails_PrivateChatsTab" },
            { TabId.MarkersTab, "Kingdom_MarkersTab" },
            { TabId.PushSettingsTab, "PushNotificationsUIController" },
            { TabId.ReinforcementDetailTab, "Garrison_ReinforcementDetailTab" },
            { TabId.ReportsTab, "Mails_ReportsTab" },
            { TabId.SettingsTab, "SettingsUIController" },
            { TabId.StaffTroopsInfoTab, "Staff_TroopsTab" },
            { TabId.SystemReportsTab, "MailsSystemReportsTab" },
        };

        /// <summary>
        /// Popups whose content class is not named after their prefab.
        /// </summary>
        private static readonly Dictionary<string, string> PopupClasses = new Dictionary<string, string>
        {
            { "AllianceHallChangeMemberRankPopup", "AllianceChangeMemberRankContent" },
            { "AllianceWriteMessageToMembersPopup", "AllianceMessageToMembersContent" },
            { "BanUserPopup", "UserMenuContent" },
            { "BlacklistUserMenuPopup", "UserMenuContent" },
            { "EmptyCellPopUp", "MapObjectPopupContent" },
            { "MineCellPopUp", "MapObjectPopupContent" },
            { "MonsterCampPopUp", "MapObjectPopupContent" },
            { "MonsterPopUp", "MapObjectPopupContent" },
            { "NpcVillagePopup", "NpcAllyContent" },
            { "PlainPopUP", "MapObjectPopupContent" },
        };

        /// <summary>
        /// Components a prefab's root holds beside its class, which the class takes with GetComponent: the tutorial
        /// arrow's Canvas (TutorialArrow.ConfigureCanvas).
        /// </summary>
        private static readonly Dictionary<string, Type[]> RootParts = new Dictionary<string, Type[]>
        {
            { "CampaignTutorialArrow", new[] { typeof(Canvas) } },
        };

        /// <summary>
        /// The parts a map object popup holds under its root: MapObjectPopupContent.Show finds its IMapObjectContent
        /// parts with GetComponentsInChildren, and BookmarkPopupInfo shows the tapped cell's bookmark. Decided from
        /// UIRoot.OpenMapObject (the cell each popup opens for) and the cells each part handles: resource cells
        /// (ResourceGenerator; MineCell when it has a monster kind, whose loot MonsterCampLootInfo lists) get the
        /// resources, their alliance hall, holder, own state and capture/spy/onslaught; a monster the hero attack and
        /// its restrictions; a city the city actions, holder and "your town". MonsterCampPopUp has no opener.
        /// </summary>
        private static readonly Dictionary<string, Type[]> PopupParts = new Dictionary<string, Type[]>
        {
            { "EmptyCellPopUp", new[] { typeof(BookmarkPopupInfo) } },
            { "MineCellPopUp", new[] { typeof(ResourcesInfo), typeof(MonsterCampLootInfo), typeof(AllianceHallInfo), typeof(CaptureInfo),
                typeof(CaptureState), typeof(CaptureAction), typeof(BookmarkPopupInfo) } },
            { "MonsterCampPopUp", new[] { typeof(MonsterCampLootInfo), typeof(BookmarkPopupInfo) } },
            { "MonsterPopUp", new[] { typeof(AttackMonster), typeof(MonsterRestrictionsInfo), typeof(BookmarkPopupInfo) } },
            { "NpcVillagePopup", new[] { typeof(BookmarkPopupInfo) } },
            { "PlainPopUP", new[] { typeof(ResourcesInfo), typeof(AllianceHallInfo), typeof(CaptureInfo), typeof(CaptureState),
                typeof(CaptureAction), typeof(BookmarkPopupInfo) } },
            { "UserCityPopUp", new[] { typeof(UserCityAction), typeof(CaptureInfo), typeof(CaptureState), typeof(BookmarkPopupInfo) } },
        };

        /// <summary>
        /// What a prefab field's object holds beyond the field's type, as the owner's code takes it from the instance
        /// (by owner class and field): a subclass of the field's type in its place, other components beside it.
        /// AllianceStoreTab.GetListItem takes an AllianceItemWidget from its rows; AllianceChangeMemberRankContent.FillList
        /// a Toggle and a GenericBindableWidget from its rank rows; CounselorTasksContent.FillTasksList a
        /// GenericBindableWidget from its task rows; GachaChestTab.InitTableRoomRenderTexture a GachaChestRoomController from
        /// its chest scene; MarkerInfoContent.SetupTypes a MarkerTypeItem from its marker type rows;
        /// OnslaughtBeginContent.FillItems a Toggle from its start time rows; ChatBanPopup.FillItems a Toggle from its
        /// duration rows; ChatLanguageSelectorContent.FillList, GameLanguageSelectorContent.FillList and
        /// AllianceLanguageSelectorContent.FillList a Toggle and a GenericBindableWidget from their language rows;
        /// Kingdom_MarkersTab.SetupFilters a MarkerTypeItem from its filter rows and AddItem a Kingdom_MarkersTabItem from
        /// its marker rows; ToggleListSelectorContent.FillFilter a Toggle and a Text from its value rows;
        /// MiniTutorialWorkshop an AsyncImage from Equipment_ItemsTab's first item row (its arrow points at it).
        /// </summary>
        private static readonly Dictionary<string, Type[]> FieldParts = new Dictionary<string, Type[]>
        {
            { "AllianceStoreTab._itemPrefab", new[] { typeof(AllianceItemWidget) } },
            { "AllianceLanguageSelectorContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle),
                typeof(AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget) } },
            { "AllianceChangeMemberRankContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle),
                typeof(AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget) } },
            { "CounselorTasksContent._itemPrefab", new[] { typeof(AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget) } },
            { "GachaChestTab._chestScenePrefab", new[] { typeof(GachaChestRoomController) } },
            { "MarkerInfoContent._markerTypePrefab", new[] { typeof(AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs.MarkerTypeItem) } },
            { "OnslaughtBeginContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle) } },
            { "ChatBanPopup._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle) } },
            { "ChatLanguageSelectorContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle),
                typeof(AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget) } },
            { "GameLanguageSelectorContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle),
                typeof(AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget) } },
            { "Kingdom_MarkersTab._filterItemPrefab", new[] { typeof(AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs.MarkerTypeItem) } },
            { "Kingdom_MarkersTab._markerItemPrefab", new[] { typeof(AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs.Kingdom_MarkersTabItem) } },
            { "ToggleListSelectorContent._itemPrefab", new[] { typeof(UnityEngine.UI.Toggle), typeof(UnityEngine.UI.Text) } },
            { "Equipment_ItemsTab._itemPrefab", new[] { typeof(AsyncImage) } },
        };

        /// <summary>
        /// Arrays and lists of parts a prefab holds where the owner's code takes them by position (by owner class and
        /// field): how many, and the int field, if any, of each part that holds its position from 1. DailyBonusTab has
        /// a day object for each day of the week (ActivateCore takes _dayObjects[CurrentDay - 1], each DailyBonusItem
        /// its day in _dayIndex); Forge_CraftItemTab a tweened image for each of its four ingredient slots
        /// (ActivateTweensForElement takes them by slot); GachaChestTab a reward slot for each item of the chest's loot
        /// (FillChestCategories and FillChestLoot put item i in _rewardContainers[i]); AllianceHallResourcesTab a row
        /// for each resource a hall stores, food to wood (UpdateResourcesData puts kind k in _resourcesWidgets[k - 1]).
        /// The prefab's parts replace the empty list a class starts with.
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<int, string>> FieldCounts = new Dictionary<string, KeyValuePair<int, string>>
        {
            { "DailyBonusTab._dayObjects", new KeyValuePair<int, string>(7, "_dayIndex") },
            { "Forge_CraftItemTab._tweenScaleObjects", new KeyValuePair<int, string>(4, null) },
            { "Forge_CraftItemTab._tweenAlphaObjects", new KeyValuePair<int, string>(4, null) },
            { "GachaChestTab._rewardContainers", new KeyValuePair<int, string>(5, null) },
            { "AllianceHallResourcesTab._resourcesWidgets", new KeyValuePair<int, string>(4, null) },
        };

        /// <summary>
        /// Values a prefab's root holds where one class serves several prefabs told apart by them (by prefab): the
        /// alliance store's tabs are AllianceStoreTab of the kind each is named for (AllianceShopKindEx.Name:
        /// "Alliance" + kind + "_Title"; AllianceShopTab keeps the first, Shop); the hero's skill trees are HeroSkillsTreeTab
        /// of the talent group each is named for (MiniTutorialSkills tells the invaders' tree by AgainstInvaders); the daily
        /// quests' tabs DailyQuests_Tab of the quest kind each is named for (ActivateCore asks a VIP for the premium
        /// kind, an alliance for the alliance kind); the windows a TutorialWindowKind is named for GenericWindow of that kind
        /// (TutorialManager.OnWindowOpen starts the forge and workshop mini tutorials by it).
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<string, object>> RootValues = new Dictionary<string, KeyValuePair<string, object>>
        {
            { "AllianceStoreTab", new KeyValuePair<string, object>("_shopKind", MelteLio.StrategyX.Common.Api.AllianceShopKind.Store) },
            { "Alliance", new KeyValuePair<string, object>("_windowType", TutorialWindowKind.Alliance) },
            { "Forge", new KeyValuePair<string, object>("_windowType", TutorialWindowKind.Forge) },
            { "Hospital", new KeyValuePair<string, object>("_windowType", TutorialWindowKind.Hospital) },
            { "Staff", new KeyValuePair<string, object>("_windowType", TutorialWindowKind.Staff) },
            { "Workshop", new KeyValuePair<string, object>("_windowType", TutorialWindowKind.Workshop) },
            { "HeroMainSkillsTreeTab", new KeyValuePair<string, object>("_talentsCategory", MelteLio.StrategyX.Common.Api.HeroTalentVisualGroup.Main) },
            { "HeroInvaderSkillsTreeTab", new KeyValuePair<string, object>("_talentsCategory", MelteLio.StrategyX.Common.Api.HeroTalentVisualGroup.AgainstInvaders) },
            { "DailyQuests_PersonalTab", new KeyValuePair<string, object>("_questsKind", MelteLio.StrategyX.Common.Api.DailyQuestKind.UserQuest) },
            { "DailyQuests_AllianceTab", new KeyValuePair<string, object>("_questsKind", MelteLio.StrategyX.Common.Api.DailyQuestKind.AllianceQuest) },
            { "DailyQuests_PremiumTab", new KeyValuePair<string, object>("_questsKind", MelteLio.StrategyX.Common.Api.DailyQuestKind.PremiumQuest) },
        };

        /// <summary>
        /// The other UI prefabs the client loads by a fixed path, and their root's component (GameObject: none).
        /// </summary>
        private static readonly Dictionary<string, Type> FixedPaths = new Dictionary<string, Type>
        {
            { "CampaignTutorialArrow", typeof(TutorialArrow) },
            { "CampaignTutorialLockImage", typeof(TutorialLockImage) },
            { "TutorialBigPopup", typeof(TutorialBigPopup) },
            { "TutorialCityController", typeof(TutorialCityController) },
            { "TutorialSmallPopup", typeof(TutorialSmallPopup) },
            { "UIPrefabs/IncomingAttackFrame", typeof(GameObject) },
        };

        /// <summary>
        /// The scene's own types: fields of these types stay empty in a prefab.
        /// </summary>
        private static readonly Type[] SceneTypes =
        {
            typeof(Game), typeof(RootBase), typeof(UIRoot), typeof(UIController), typeof(UIManager), typeof(WindowShell),
            typeof(PopupWindows), typeof(TopWindowsAnim), typeof(HudController)
        };

        /// <summary>
        /// Lists of [Serializable] entries keyed by an enum that a prefab fills with one entry per member, each filled
        /// as a field is (by owner class and field): Workshop_InlayTab's category buttons, one per EquipmentKind with its
        /// button (MiniTutorialWorkshop points its arrow at GetCategoryButton's).
        /// </summary>
        private static readonly HashSet<string> FieldTables = new HashSet<string>
        {
            "Workshop_InlayTab.caterories",
        };

        private static Dictionary<string, Type> _roots;

        /// <summary>
        /// The placeholder prefab of a UI path; null for a path UIPrefabsConfig doesn't name or whose class is unknown.
        /// </summary>
        public static GameObject Build(string path)
        {
            Type type;
            if (!Roots().TryGetValue(path, out type))
            {
                return null;
            }
            var root = new GameObject(Name(path), typeof(RectTransform));
            root.SetActive(false);
            if (type != typeof(GameObject))
            {
                var component = root.AddComponent(type);
                KeyValuePair<string, object> value;
                if (RootValues.TryGetValue(Name(path), out value))
                {
                    type.GetField(value.Key, Serialized.FieldFlags).SetValue(component, value.Value);
                }
                Fill(component, 0);
            }
            Type[] parts;
            if (RootParts.TryGetValue(Name(path), out parts))
            {
                foreach (var part in parts)
                {
                    root.AddComponent(part);
                }
            }
            if (PopupParts.TryGetValue(Name(path), out parts))
            {
                foreach (var part in parts)
                {
                    Part(part, part.Name, root, 0);
                }
            }
            // The overlays of fixed paths are used as soon as made, so they are saved active (made an asset first, so
            // that the prefab itself never wakes).
            Resources.Register(path, root);
            root.SetActive(FixedPaths.ContainsKey(path));
            return root;
        }

        /// <summary>
        /// Fills the serialized fields of a component as a prefab or scene does (see the class summary).
        /// </summary>
        public static void Fill(Component component, int depth)
        {
            for (var type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(Serialized.FieldFlags))
                {
                    if (FieldTables.Contains(type.Name + "." + field.Name))
                    {
                        foreach (var entry in (Array) Table(field.FieldType.GetGenericArguments()[0].MakeArrayType(), component.gameObject, depth))
                        {
                            ((System.Collections.IList) field.GetValue(component)).Add(entry);
                        }
                    }
                    if (Serialized.IsSerialized(field) && (field.GetValue(component) == null || FieldCounts.ContainsKey(type.Name + "." + field.Name)))
                    {
                        Type[] held;
                        FieldParts.TryGetValue(type.Name + "." + field.Name, out held);
                        var value = Value(held != null && field.FieldType.IsAssignableFrom(held[0]) ? held[0] : field.FieldType, field.Name,
                            component.gameObject, depth);
                        KeyValuePair<int, string> count;
                        if (FieldCounts.TryGetValue(type.Name + "." + field.Name, out count))
                        {
                            value = Parts(field.FieldType, field.Name, component.gameObject, depth, count.Key, count.Value);
                        }
                        if (value != null)
                        {
                            field.SetValue(component, value);
                        }
                        if (held != null && (value is Component || value is GameObject))
                        {
                            foreach (var extra in held.Where(t => !field.FieldType.IsAssignableFrom(t)))
                            {
                                Fill((value as GameObject ?? ((Component) value).gameObject).AddComponent(extra), depth + 1);
                            }
                        }
                    }
                }
            }
        }

        private static object Value(Type type, string name, GameObject owner, int depth)
        {
            if (type == typeof(string))
            {
                return string.Empty;
            }
            if (type == typeof(Sprite))
            {
                return Resources.Load<Sprite>(name);
            }
            if (type == typeof(Material))
            {
                return new Material(Shader.Find(name));
            }
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(type);
            }
            if (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !SceneTypes.Any(t => t.IsAssignableFrom(type))))
            {
                return depth < MaxDepth ? Part(type, name, owner, depth) : null;
            }
            var asset = typeof(ScriptableObject).IsAssignableFrom(type);
            if (type.IsClass && !type.IsAbstract && type.Assembly != typeof(object).Assembly && (asset || !typeof(UnityEngine.Object).IsAssignableFrom(type)
                && type.IsDefined(typeof(SerializableAttribute), false)) && type.GetConstructor(Type.EmptyTypes) != null && depth < MaxDepth)
            {
                var value = Activator.CreateInstance(type);
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (Serialized.IsSerialized(field) && field.GetValue(value) == null)
                    {
                        field.SetValue(value, (asset ? Table(field.FieldType, owner, depth + 1) : null) ?? Value(field.FieldType, field.Name, owner, depth + 1));
                    }
                }
                return value;
            }
            return null;
        }

        /// <summary>
        /// An asset's table: an array of [Serializable] entries keyed by an enum field gets one entry per member of the
        /// enum, as such an asset lists every member its owners look up (ButtonColoredStates.GetSettings: "every colour
        /// used must be listed in the asset"), and so does a list FieldTables names; null for any other type.
        /// </summary>
        private static object Table(Type type, GameObject owner, int depth)
        {
            var entryType = type.IsArray ? type.GetElementType() : null;
            var key = entryType == null || !entryType.IsDefined(typeof(SerializableAttribute), false) ? null
                : entryType.GetFields(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(f => f.FieldType.IsEnum);
            if (key == null)
            {
                return null;
            }
            var members = Enum.GetValues(key.FieldType);
            var table = Array.CreateInstance(entryType, members.Length);
            for (var i = 0; i < members.Length; i++)
            {
                var entry = Value(entryType, key.Name, owner, depth);
                key.SetValue(entry, members.GetValue(i));
                table.SetValue(entry, i);
            }
            return table;
        }

        /// <summary>
        /// A child object (or, for a prefab field, an object of its own) with the field's component, filled.
        /// </summary>
        private static object Part(Type type, string name, GameObject owner, int depth)
        {
            var ownPrefab = name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("template", StringComparison.OrdinalIgnoreCase) >= 0;
            var part = new GameObject(name, typeof(RectTransform));
            if (ownPrefab)
            {
                part.SetActive(false);
                Resources.Register(owner.name + "/" + name, part);
                part.SetActive(true);
            }
            else
            {
                part.transform.SetParent(owner.transform, false);
            }
            if (type == typeof(GameObject))
            {
                return part;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return part.transform;
            }
            var component = part.AddComponent(type);
            Fill(component, depth + 1);
            return component;
        }

        /// <summary>
        /// An array or list of count parts, each a child filled; the named int field of each holds its position from 1.
        /// </summary>
        private static System.Collections.IList Parts(Type type, string name, GameObject owner, int depth, int count, string position)
        {
            var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            var parts = type.IsArray ? Array.CreateInstance(element, count) : (System.Collections.IList) Activator.CreateInstance(type);
            for (var i = 0; i < count; i++)
            {
                var part = Part(element, name + i, owner, depth);
                if (position != null)
                {
                    element.GetField(position, Serialized.FieldFlags).SetValue(part, i + 1);
                }
                if (type.IsArray)
                {
                    parts[i] = part;
                }
                else
                {
                    parts.Add(part);
                }
            }
            return parts;
        }

        /// <summary>
        /// The root component's type of each UI path UIPrefabsConfig names.
        /// </summary>
        private static Dictionary<string, Type> Roots()
        {
            if (_roots != null)
            {
                return _roots;
            }
            var classes = new Dictionary<string, Type>();
            foreach (var type in typeof(Game).Assembly.GetTypes())
            {
                if ((typeof(UIController).IsAssignableFrom(type) || typeof(ATab).IsAssignableFrom(type)) && !type.IsAbstract && !type.IsGenericType
                    && !classes.ContainsKey(Key(type.Name)))
                {
                    classes[Key(type.Name)] = type;
                }
            }
            var config = new UIPrefabsConfig();
            _roots = new Dictionary<string, Type>(FixedPaths);
            foreach (var window in config.WindowsIdMap.Values)
            {
                var name = Name(window.Path);
                _roots[window.Path] = Find(classes, typeof(TopWindow), name + "Window") ?? Find(classes, typeof(TopWindow), name) ?? typeof(GenericWindow);
            }
            foreach (var tab in config.TabsIdMap)
            {
                string name;
                var type = (TabClasses.TryGetValue(tab.Key, out name) ? Find(classes, typeof(ATab), name) : null)
                    ?? Find(classes, typeof(ATab), tab.Key.ToString()) ?? Find(classes, typeof(ATab), Name(tab.Value.Path));
                if (type != null)
                {
                    _roots[tab.Value.Path] = type;
                }
            }
            foreach (var popup in config.PopupsIdMap.Values)
            {
                var name = Name(popup.Path);
                var bare = name;
                foreach (var suffix in new[] { "PopUp", "Popup", "PopUP", "Dialog" })
                {
                    if (bare.EndsWith(suffix, StringComparison.Ordinal))
                    {
                        bare = bare.Substring(0, bare.Length - suffix.Length);
                    }
                }
                string content;
                var type = Find(classes, typeof(PopupContent), bare + "Content") ?? Find(classes, typeof(PopupContent), name + "Content")
                    ?? Find(classes, typeof(PopupContent), name) ?? (PopupClasses.TryGetValue(name, out content) ? Find(classes, typeof(PopupContent), content) : null);
                if (type != null)
                {
                    _roots[popup.Path] = type;
                }
            }
            return _roots;
        }

        private static Type Find(Dictionary<string, Type> classes, Type baseType, string name)
        {
            Type type;
            return classes.TryGetValue(Key(name), out type) && baseType.IsAssignableFrom(type) ? type : null;
        }

        private static string Key(string name)
        {
            return name.Replace("_", string.Empty).ToLowerInvariant();
        }

        private static string Name(string path)
        {
            return path.Substring(path.LastIndexOf('/') + 1);
        }
    }
}
