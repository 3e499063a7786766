/*
 * Declares one method that lists notification types for a given lang.
 */
using System.Collections.Generic;

namespace Emby.Notifications
{
    public interface INotificationTypeFactory
    {
        List<NotificationTypeInfo> GetNotificationTypes(string lang);
    }
}
