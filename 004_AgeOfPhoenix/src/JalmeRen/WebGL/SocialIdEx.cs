/*
 * Extension methods that each compare a SocialId with one network value; None and MRGC have no
 * such test here.
 */
namespace JalmeRen.WebGL
{
    /// <summary>
    /// Tells which network a SocialId is.
    /// </summary>
    public static class SocialIdEx
    {
        public static bool IsFb(this SocialId socialId)
        {
            return socialId == SocialId.Fb;
        }

        public static bool IsVK(this SocialId socialId)
        {
            return socialId == SocialId.Vk;
        }

        public static bool IsOk(this SocialId socialId)
        {
            return socialId == SocialId.Ok;
        }
    }
}
