// Stand-in for Firebase Analytics for Unity: LogEvent prints the event and its parameters.
using System.Linq;
using UnityEngine;

namespace Firebase.Analytics {
	public class Parameter {
		public readonly string Name;
		public readonly object Value;
		public Parameter (string name, object value) { Name = name; Value = value; }
	}

	public static class FirebaseAnalytics {
		public const string EventAppOpen = "app_open", EventLevelUp = "level_up", EventShare = "share", EventSelectContent = "select_content";
		public const string ParameterLevel = "level", ParameterItemName = "item_name", ParameterContentType = "content_type", ParameterItemId = "item_id";
		/// <summary>
		/// Prints through Debug.Log instead of sending the event to Firebase, as the real LogEvent
		/// does.
		/// </summary>
		public static void LogEvent (string name, params Parameter[] parameters) {
			Debug.Log ("Analytics " + name + string.Concat (parameters.Select (p => " " + p.Name + "=" + p.Value)));
		}
	}
}
