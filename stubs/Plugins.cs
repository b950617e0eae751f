// Stand-ins for Fabric (keeps the sounds posted), SmartLocalization (reads Language.txt) and the
// VoxelBusters composer base (keeps the service; no share sheet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Fabric
{
	public class EventManager
	{
		public static readonly EventManager Instance = new();
		public readonly List<string> posted = new();
		public void PostEvent(string eventName) => posted.Add(eventName);
	}
}

namespace SmartLocalization
{
	public class LanguageManager
	{
		public static readonly LanguageManager Instance = new();
		readonly Dictionary<string, string> texts = File.ReadLines(AppContext.BaseDirectory + "Language.txt")
			.Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
		public string GetTextValue(string key) => texts[key];
	}
}

namespace VoxelBusters.NativePlugins
{
	public class SocialShareComposerBase
	{
		public readonly Internal.eSocialServiceType ServiceType;
		protected SocialShareComposerBase(Internal.eSocialServiceType serviceType) { ServiceType = serviceType; }
	}

	namespace Internal
	{
		public enum eSocialServiceType { TWITTER }
	}
}
