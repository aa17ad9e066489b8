// Stand-in for the core services of the IDE that 031 hosts (ICSharpCode.Core).
using System;
using System.Collections.Generic;

namespace ICSharpCode.Core
{
	/// <summary>The IDE's settings, kept for the session.</summary>
	public static class PropertyService
	{
		static readonly Dictionary<string, string> properties = new Dictionary<string, string>();

		public static void Set(string key, string value)
		{
			properties[key] = value;
		}
	}

	public class Language
	{
		public Language(string name, string code)
		{
			Name = name;
			Code = code;
		}

		public string Name { get; private set; }
		public string Code { get; private set; }
	}

	public static class LanguageService
	{
		/// <summary>The user-interface languages the stand-in has texts for: English only.</summary>
		public static readonly List<Language> Languages = new List<Language> { new Language("English", "en") };
	}
}
