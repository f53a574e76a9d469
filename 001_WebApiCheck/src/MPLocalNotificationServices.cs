// The device's local notification service; Login registers its type among the singletons that release clears.
public class MPLocalNotificationServices
{
}
