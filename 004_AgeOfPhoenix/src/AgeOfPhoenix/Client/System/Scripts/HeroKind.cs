namespace AgeOfPhoenix.Client.System.Scripts
{
    /// <summary>
    /// The hero's looks, as the number in HeroSkinInfo.Skin (0 to GDConsts.MaxHeroAvatarId): a male and a female
    /// look for each class, in pairs. The name keys the art: the class name followed by "Male" or "Female", and the
    /// class icon is the part before "Male"/"Female".
    /// </summary>
    public enum HeroKind
    {
        Hero1Male,
        Hero1Female,
        Hero2Male,
        Hero2Female,
        Hero3Male,
        Hero3Female,
        Hero4Male,
        Hero4Female,
        Hero5Male,
        Hero5Female,
        Hero6Male,
        Hero6Female,
    }
}
