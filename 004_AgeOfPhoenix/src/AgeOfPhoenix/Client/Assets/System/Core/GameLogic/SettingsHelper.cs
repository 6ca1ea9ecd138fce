/*
 * Holds the client's fixed settings as constants and static fields: server and log host names,
 * resource paths, request parameter keys, support and community addresses and app identifiers. Two
 * computed members read Unity's Application.version, and ServerHostname picks one of the host
 * constants.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Core.GameLogic
{
public static class SettingsHelper
{
    public const string HOST_WEBGL_PREFIX = "wg";
    
    public const string HOST_local = "localhost";
    public const string HOST_staging = "staging.game-server.example";
    public const string HOST_dev1 = "dev1.game-server.example";
    public const string HOST_dev2 = "dev2.game-server.example";
    public const string HOST_production = "production.game-server.example";
    public const string GeneratedLocaleFileDirPath = "Assets/System/Scripts/LocalizationScripts/";
    const string _serverHostname = "localhost";
    public const int Port = 443;

    public const string LogServerHostname = "dev-log.game-server.example";
    public const int LogServerPort = 12201;
    public const string LogFacility = "StrategyX.Client";

    /// <summary>
    /// These are static fields, unlike the const members above, so they can be reassigned at run
    /// time and every reader then sees the new value.
    /// </summary>
    public static string LoginTokenParamKey = "LoginToken";
    public static string UserIdParamKey = "UserId";
    public static string ServerHostnameParamKey = "ServerHostname";
    public static string RedirectServerHostParamKey = "RedirectServerHost";
    
    public static string ResourceFolder = "Assets/Resources";

    public static string ResourcesInfoPath = "Kingdom/ResourcesImageInfo";
    public static string PictogramsMapPath = "Assets/GUI/Previews/Pictograms/PictogramsMapObj.asset";
    public static string AnimationMapPath = "Assets/GUI/Animations/AnimationMapObj.asset";

    public static string HeroSkinsFolder = "Hero/HeroSkins";

    public static string SupportMail = "support@game-server.example";
    public static string FacebookCommunityLink = "https://www.facebook.com/example-community";
    public static string VKCommunityLink = "https://vk.com/example_community";
    public static string OKCommunityLink = "https://ok.ru/group/example_community";
    public static string MRGCommunityLink = "https://my.mail.ru/community/example_community";
    public static string PrivacyPolicyLink = "http://game-site.example/mobile_privacy.html";
    public static string TermsOfUseLink = "http://game-site.example/terms_of_use.html";

    public static string AppsFlyerIOsAppId = "YOUR_APPSFLYER_IOS_APP_ID";
    public static string BundleId = "com.example.AgeOfPhoenix";

    /// <summary>
    /// Reads the version set in the Unity player settings on each access; unlike
    /// GetBuildNumberFromFile it adds no suffix.
    /// </summary>
    public static string BuildVersion
    {
        get
        {
            return Application.version;
        }
    }

    /// <summary>
    /// Looks for a text asset named lastversion under a Resources folder and appends its trimmed
    /// text to the app version. For version "1.4" and file text "27\n" the result is "1.4.27".
    /// Without the asset the result is "2147483647", the text of int.MaxValue.
    /// </summary>
    private static string  GetBuildNumberFromFile()
    {
        var textAsset = Resources.Load<TextAsset>("lastversion");
        if (textAsset == null)
        {
            //в редакторе будет будет MaxValue. Это нормально.
            return int.MaxValue.ToString();
        }
        string str = textAsset.text.Trim();
        return Application.version + "." + str;
    }

    /// <summary>
    /// The second assignment replaces the first, so this always returns HOST_production.
    /// </summary>
    public static string ServerHostname { get
        {
            var st = HOST_staging;
            st = HOST_production;
            return st;
        }
    }



}
}
