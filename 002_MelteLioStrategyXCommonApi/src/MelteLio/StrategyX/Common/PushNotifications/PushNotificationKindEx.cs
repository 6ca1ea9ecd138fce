/*
 * Builds a localization key by putting "Push_" before the enum member's text, and interns the
 * result so equal keys share one string instance.
 */
using System.Text;

namespace MelteLio.StrategyX.Common.PushNotifications
{
    public static class PushNotificationKindEx
    {
        public static string GetLocKey(this PushNotificationKind inst)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( "Push_" );
            sb.Append( inst );

            return string.Intern( sb.ToString() );
        }
    }
}
