/*
 * Sends Firebase Analytics events through static FirebaseAnalytics.LogEvent calls, with one public
 * method per event: app open, level up, share and content selection. GameManager finds this
 * component on its own GameObject and calls AnalyticsLevelup when a level is completed.
 */
using UnityEngine;
using Firebase.Analytics;
public class FireBase : MonoBehaviour
{
	public void AnalyticsProgress()
	{
	FirebaseAnalytics.LogEvent (
	FirebaseAnalytics.EventAppOpen
	);
	}
	public void AnalyticsLevelup(int LevelNo,string LevelName, float Time)
	{
	FirebaseAnalytics.LogEvent(
	FirebaseAnalytics.EventLevelUp,
	new Parameter(FirebaseAnalytics.ParameterLevel, LevelNo),
	new Parameter(FirebaseAnalytics.ParameterItemName, LevelName ),
	new Parameter("Time Spend", Time)
	);
	}
	public void EventShare(string Name, string Content)

	{
		FirebaseAnalytics.LogEvent(
				FirebaseAnalytics.EventShare,
				new Parameter(FirebaseAnalytics.ParameterContentType,  Name),
				new Parameter(FirebaseAnalytics.ParameterItemId, Content)
				);
	}

	public void EventSelectContent(string contentType, string id)
	{
		FirebaseAnalytics.LogEvent(
				FirebaseAnalytics.EventSelectContent,
				new Parameter(FirebaseAnalytics.ParameterContentType,  contentType),
				new Parameter(FirebaseAnalytics.ParameterItemId, id)
				);
	}
}
