// Stand-in for the MRGS SDK's PluginMsgHandler (global class), which passes the native plugin's messages to the game.
// No native plugin runs: the keyboard is never reported visible.
/// <summary>
/// Receiver of the native plugin's messages.
/// </summary>
public class PluginMsgHandler
{
    private static PluginMsgHandler _instance;

    public static bool KeyboardIsVisible
    {
        get { return false; }
    }

    public static PluginMsgHandler getInst()
    {
        return _instance ?? (_instance = new PluginMsgHandler());
    }

    /// <summary>
    /// Drops pending messages; there are none.
    /// </summary>
    public void Reset()
    {
    }
}
