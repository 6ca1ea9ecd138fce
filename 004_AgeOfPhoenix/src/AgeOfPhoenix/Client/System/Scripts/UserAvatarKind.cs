namespace AgeOfPhoenix.Client.System.Scripts
{
    /// <summary>
    /// The player's avatars, as the number in UserAvatarInfo.Avatar (0 to GDConsts.MaxAvatarId). The name keys
    /// the art, and names starting with "AvatarMale" are listed as male avatars.
    /// </summary>
    public enum UserAvatarKind
    {
        AvatarMale1,
        AvatarMale2,
        AvatarMale3,
        AvatarMale4,
        AvatarMale5,
        AvatarFemale1,
        AvatarFemale2,
        AvatarFemale3,
        AvatarFemale4,
        AvatarFemale5,
    }
}
