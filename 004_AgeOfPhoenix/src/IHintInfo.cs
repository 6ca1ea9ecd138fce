/// <summary>
/// Something on screen that can explain itself in a hint: a long press or hover shows its text.
/// </summary>
public interface IHintInfo
{
    string GetHintText();
}
