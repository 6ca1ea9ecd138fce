/// <summary>
/// A screen or list item the tutorial can recognise: it tells which game object it stands for
/// (a building type, a research or unit id, a quest, a recipe...).
/// </summary>
public interface ITutorialValueObject
{
    object GetTutorialValue();
}
