/*
 * Treats any response status greater than zero as success.
 */
namespace GooglePlayGames.BasicApi
{
  public class CommonTypesUtil
  {
    public static bool StatusIsSuccess(ResponseStatus status)
    {
      return status > 0;
    }
  }
}
