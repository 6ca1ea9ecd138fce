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
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the placeholder prefab of a UI path. The root's component: for a fixed path, the one in FixedPaths; for a
    /// window, the TopWindow class named after the prefab (LevelUp: LevelUpWindow), else GenericWindow; for a tab, the
    /// ATab class named as its TabId or prefab (underscores and case aside), else the one in TabClasses; for a popup, the
    /// PopupContent class named as the prefab without "(Dialog)PopUp" and with "Content" (YesNoDialogPopUp: YesNoContent),
    /// else the one in PopupClasses. The root of a window, tab or popup is saved inactive: UIManager's Show and
    /// ATab.Activate switch it on.
    /// Serialized fields (public, or [SerializeField]) are filled down to MaxDepth: a component field gets a child
    /// object holding a component of the field's type, itself filled (a Transform field: the child's RectTransform);
    /// a GameObject field a child object; a field named as a prefab or template gets an object of its own, outside the
    /// root, as a prefab's reference to another prefab; a Sprite field the blank placeholder; a string, array, list or
    /// [Serializable] class left null is made empty, as the engine loads it. Value fields keep their defaults, other
    /// assets stay null, and so do fields of the scene's own types (a prefab can't reference the scene).
    /// </summary>
    public static class UIPrefabs
    {
        private const int MaxDepth = 4;
        private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Tabs whose class is named neither as their TabId nor as their prefab; the classes the callers open them as.
        /// </summary>
        private static readonly Dictionary<TabId, string> TabClasses = new Dictionary<TabId, string>
        {
            { TabId.Alliance_InvitationTab, "Alliance_InvitationsTab" },
            { TabId.AllianceShop, "AllianceStoreTab" },
            { TabId.BankOffersTab, "Bank_Tab" },
            { TabId.BoostShopCategoriesTab, "BoostersShopCategoriesTab" },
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
            { TabId.MailBlacklistTab, "BlacklistTab" },
            { TabId.MarkersTab, "Kingdom_MarkersTab" },
            { TabId.PushSettingsTab, "PushNotificationsUIController" },
            { TabId.ReinforcementDetailTab, "Garrison_ReinforcementDetailTab" },
            { TabId.SettingsTab, "SettingsUIController" },
            { TabId.StaffTroopsInfoTab, "Staff_TroopsTab" },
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
        };

        /// <summary>
        /// The other UI prefabs the client loads by a fixed path, and their root's component (GameObject: none).
        /// </summary>
        private static readonly Dictionary<string, Type> FixedPaths = new Dictionary<string, Type>
        {
            { "CampaignTutorialArrow", typeof(TutorialArrow) },
            { "CampaignTutorialLockImage", typeof(TutorialLockImage) },
            { "TutorialBigPopup", typeof(TutorialBigPopup) },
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

        private static Dictionary<string, Type> _roots;

        /// <summary>
        /// Makes Resources build the UI prefabs nobody registered.
        /// </summary>
        public static void Install()
        {
            Resources.Fallback = Build;
        }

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
                Fill(root.AddComponent(type), 0);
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
                foreach (var field in type.GetFields(FieldFlags))
                {
                    if (Serialized(field) && field.GetValue(component) == null)
                    {
                        var value = Value(field.FieldType, field.Name, component.gameObject, depth);
                        if (value != null)
                        {
                            field.SetValue(component, value);
                        }
                    }
                }
            }
        }

        private static bool Serialized(FieldInfo field)
        {
            return !field.IsInitOnly && !field.IsLiteral && !field.IsNotSerialized
                && (field.IsPublic || field.GetCustomAttribute<SerializeField>() != null);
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
            if (type.IsClass && !type.IsAbstract && type.Assembly != typeof(object).Assembly && !typeof(UnityEngine.Object).IsAssignableFrom(type)
                && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null && depth < MaxDepth)
            {
                var value = Activator.CreateInstance(type);
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (Serialized(field) && field.GetValue(value) == null)
                    {
                        field.SetValue(value, Value(field.FieldType, field.Name, owner, depth + 1));
                    }
                }
                return value;
            }
            return null;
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
                _roots[window.Path] = Find(classes, typeof(TopWindow), name + "Window") ?? typeof(GenericWindow);
            }
            foreach (var tab in config.TabsIdMap)
            {
                string name;
                var type = Find(classes, typeof(ATab), tab.Key.ToString()) ?? Find(classes, typeof(ATab), Name(tab.Value.Path))
                    ?? (TabClasses.TryGetValue(tab.Key, out name) ? Find(classes, typeof(ATab), name) : null);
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
