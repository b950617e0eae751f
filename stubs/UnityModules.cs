// Stand-in for Unity's UI and Analytics (keeps the last event of each name).
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
	public class Image : Behaviour { public Sprite sprite; }
	public class Button : Behaviour { }
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly Dictionary<string, IDictionary<string, object>> sent = new();
		public static void CustomEvent(string name, IDictionary<string, object> data) => sent[name] = data;
	}
}
