/*
 * A bindable moderation list row whose Init only binds its two text properties.
 */
using Binding;

public class Chat_ModerationItem : APropertyBindableBehaviour
{
  [Bindable]
  private string TextName
  {
    get
    {
      return "Name";
    }
  }

  [Bindable]
  private string TextReportsCount
  {
    get
    {
      return "1";
    }
  }

  public void Init()
  {
    this.MakeBindReadyAndRebindAll();
  }

  public void ShowReportDedail()
  {
  }
}
