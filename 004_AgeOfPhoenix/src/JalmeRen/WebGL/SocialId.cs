namespace JalmeRen.WebGL
{
    /// <summary>
    /// The social network whose page hosts the WebGL game; None when no such page does.
    /// </summary>
    public enum SocialId
    {
        None,
        Vk,
        Fb,
        Ok,
        MRGC,
    }
}
