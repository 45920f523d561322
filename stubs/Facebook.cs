// Stand-in for the Facebook SDK for Unity and OneSignal: MainMenuGui names only the namespace and the result type.
namespace Facebook.Unity { }

public class OSNotificationOpenedResult { }
