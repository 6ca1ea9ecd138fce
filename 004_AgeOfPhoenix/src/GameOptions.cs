/*
 * Project-wide settings asset, loaded once from Resources and kept as a lazy singleton. On first
 * load, Refresh pulls the three volume levels from PlayerPrefs and, in the editor only, the bundle
 * and character-library paths. Volume and language setters raise a change event only when the
 * value really changes. Each volume change also writes all three volumes back to PlayerPrefs. It
 * also signs strings with the stored game GUID and passes a signed score to the hosting web page.
 */
using System;
using UnityEngine;

public class GameOptions : ScriptableObject
{
    [SerializeField]
    private string _gameGUID;
    [SerializeField]
    private string _gameName = "MyGame";
    [SerializeField]
    private string _language = "en";
    public TextAsset DefaultCharacterConfig;
    private static GameOptions _instance;
    public event Action<string> LanguageChanged;

    public enum Quality
    {
        Fastest,
        Fast,
        Simple,
        Good,
        Beautiful,
        Fantastic
    }

    public string GameName { get { return _gameName; } set { _gameName = value; } }

    /// <summary>
    /// Hands the current language to subscribers; the handler is copied to a local first so an
    /// unsubscribe between the check and the call does not leave it null.
    /// </summary>
    public void OnLanguageChanged()
    {
        var handler = LanguageChanged;
        if (handler != null)
            handler(_language);
    }

    public string Language
    {
        get { return _language; }
        set
        {
            // Setting the same language again does nothing and raises no event.
            if (value == _language)
                return;
            _language = value;
            OnLanguageChanged();
        }
    }

    public string StaticGameGUID
    {
        get { return _gameGUID; }
    }

    public string BundlesPath { get; private set; }

    public string CharLibraryPath { get; private set; }

    public string SaveData { get; private set; }

    public event Action<float> SoundVolumeChanged;
    public event Action<float> MusicVolumeChanged;
    public event Action<float> AmbientVolumeChanged;

    private const float DefaultSoundVolume = 1f;
    public const string SoundOptionKey = "SoundVolumeOption";
    /// <summary>
    /// Defaults to 1 until LoadInGameOptions applies a stored value.
    /// </summary>
    private float _soundVolume = DefaultSoundVolume;
    public void OnSoundVolumeChanged()
    {
        var handler = SoundVolumeChanged;
        if (handler != null) handler(_soundVolume);
    }
    public float SoundVolume
    {
        get
        {
            return _soundVolume;
        }

        set
        {
            // Changes smaller than Mathf.Epsilon are ignored, so float noise neither raises the
            // event nor rewrites PlayerPrefs.
            if(Math.Abs(_soundVolume - value) < Mathf.Epsilon) return;
            _soundVolume = value;
            OnSoundVolumeChanged();
            // Saves every volume, not just this one, so PlayerPrefs ends up holding all three
            // current values.
            SaveInGameOptions();
        }
    }

    private const float DefaultMusicVolume = 1f;
    public const string MusicOptionKey = "MusicVolumeOption";
    private float _musicVolume = DefaultMusicVolume;
    public void OnMusicVolumeChanged()
    {
        var handler = MusicVolumeChanged;
        if (handler != null) handler(_musicVolume);
    }
    public float MusicVolume
    {
        get
        {
            return _musicVolume;
        }

        set
        {
            if (Math.Abs(_musicVolume - value) < Mathf.Epsilon) return;
            _musicVolume = value;
            OnMusicVolumeChanged();
            SaveInGameOptions();
        }
    }

    private const float DefaultAmbientVolume = 1f;
    public const string AmbientOptionKey = "AmbientVolumeOption";
    private float _ambientVolume = DefaultAmbientVolume;
    public void OnAmbientVolumeChanged()
    {
        var handler = AmbientVolumeChanged;
        if (handler != null) handler(_ambientVolume);
    }
    public float AmbientVolume
    {
        get
        {
            return _ambientVolume;
        }

        set
        {
            if (Math.Abs(_ambientVolume - value) < Mathf.Epsilon) return;
            _ambientVolume = value;
            OnAmbientVolumeChanged();
            SaveInGameOptions();
        }
    }

    /// <summary>
    /// Loads the asset named GameOptions from a Resources folder on first access and refreshes it
    /// once. If no such asset exists this returns null, and the load is tried again on the next
    /// access.
    /// </summary>
    public static GameOptions Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Resources.Load("GameOptions") as GameOptions;
                if (_instance != null)
                {
                    _instance.Refresh();
                }
            }
                

            return _instance;
        }
    }

    /// <summary>
    /// Volumes are set through their setters, so a stored value that differs from the current one
    /// raises its event and is saved again. The path keys are read only when running in the editor
    /// and only if they exist; otherwise BundlesPath and CharLibraryPath keep their previous values
    /// (null at first).
    /// </summary>
    public void Refresh()
    {
        LoadInGameOptions();

        if (Application.isEditor)
        {
            if (PlayerPrefs.HasKey(BunlesPathKey))
            {
                BundlesPath = PlayerPrefs.GetString(BunlesPathKey);
            }
            if (PlayerPrefs.HasKey(CharLibraryPartsKey))
            {
                CharLibraryPath = PlayerPrefs.GetString(CharLibraryPartsKey);
            }
        }
        else if (Application.isWebPlayer)
        {
           
        }
    }

    /// <summary>
    /// Replaces the GUID on the shared instance and returns it in the standard 36-character
    /// hyphenated form; later signatures use the new value.
    /// </summary>
    public static string CreateNewGUID()
    {
        return Instance._gameGUID = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Prefixes the data with the game GUID, hashes its ASCII bytes with MD5 and returns the 16
    /// hash bytes as 32 uppercase hex digits, two per byte (0x0A becomes "0A"). Characters outside
    /// ASCII are encoded as '?', so they do not change the bytes that are hashed.
    /// </summary>
    public static string ComputeSignature(string data)
    {
        var dataToSing = Instance.StaticGameGUID + data;
        var MD5 = System.Security.Cryptography.MD5.Create();
        var dataBytes = System.Text.Encoding.ASCII.GetBytes(dataToSing);
        var hash = MD5.ComputeHash(dataBytes);
        var stringBuilder = new System.Text.StringBuilder();
        for (var i = 0; i < hash.Length; i++)
        {
            stringBuilder.Append(hash[i].ToString("X2"));
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The score is turned to text with the current culture, so 12.5 may read "12,5". The signature
    /// is computed over that same text, so the page receives a matching pair. ExternalCall invokes
    /// the named JavaScript function in the page that hosts the player.
    /// </summary>
    public void SendScoreToServer(float score)
    {
        var scoreMessage = score.ToString();
        Application.ExternalCall("SendResult", scoreMessage, ComputeSignature(scoreMessage));
    }

    public const string BunlesPathKey = "BundlesPath";
    public const string CharLibraryPartsKey = "CharLibrary";

    private void LoadInGameOptions()
    {
        // A missing key falls back to the default of 1 for that channel.
        SoundVolume = PlayerPrefs.HasKey(SoundOptionKey) ? PlayerPrefs.GetFloat(SoundOptionKey) : DefaultSoundVolume;
        MusicVolume = PlayerPrefs.HasKey(MusicOptionKey) ? PlayerPrefs.GetFloat(MusicOptionKey) : DefaultMusicVolume;
        AmbientVolume = PlayerPrefs.HasKey(AmbientOptionKey) ? PlayerPrefs.GetFloat(AmbientOptionKey) : DefaultAmbientVolume;
    }

    public void SaveInGameOptions()
    {
        PlayerPrefs.SetFloat(SoundOptionKey, SoundVolume);
        PlayerPrefs.SetFloat(MusicOptionKey, MusicVolume);
        PlayerPrefs.SetFloat(AmbientOptionKey, AmbientVolume);
    }
}
