/*
 * Keeps the settings as a string dictionary: Load fills it from a file of "key=value" lines and
 * Save writes it back. A line break inside a value is stored as a literal backslash-n. The typed
 * properties read through the indexers, which parse the stored text and fall back to a default
 * when the key is absent or does not parse; they store the value's ToString form. The recent file
 * and link lists live in their own objects: Load parses them from their keys after reading, and
 * Save writes them into those keys before writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// The user's settings, kept as "key=value" lines in a file in the user's application-data
	/// folder; a key not in the file reads as its default.
	/// </summary>
	public class UserPreferences : IUserPreferences
	{
		private const string RECENT_FILES = "RecentlyUsedFiles";
		private const string RECENT_LINKS = "RecentlyVisitedLinks";
		private const string LAYOUT = "Layout";
		/// <summary>
		/// The keys for the window's position, size and state; ResetFormSize removes just these, so
		/// they read as their defaults again.
		/// </summary>
		private static readonly string[] formKeys = { "WindowState", "FormLocationX", "FormLocationY", "FormWidth", "FormHeight" };

		private Dictionary<string, string> values = new Dictionary<string, string>();
		private RecentlyUsedFileList recentlyUsedFiles = new RecentlyUsedFileList();
		private RecentlyVisitedLinks recentlyVisitedLinks = new RecentlyVisitedLinks();

		public static string FilePath
		{
			get { return Path.Combine(Ixrorio.AppAndViews.Constants.DIR_USER_DATA, Constants.PREFERENCES_FILE); }
		}

		public void Save()
		{
			values[RECENT_FILES] = recentlyUsedFiles.ToString();
			values[RECENT_LINKS] = recentlyVisitedLinks.ToString();
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "=" + pair.Value.Replace("\r", "").Replace("\n", "\\n"));
			// The folder may not exist before the first save; CreateDirectory does nothing when it
			// already does.
			Directory.CreateDirectory(Ixrorio.AppAndViews.Constants.DIR_USER_DATA);
			File.WriteAllLines(FilePath, lines.ToArray());
		}

		public void Load()
		{
			// Values from an earlier load or set are dropped first, so a key missing from the file
			// reads as its default afterwards.
			values.Clear();
			if (File.Exists(FilePath))
			{
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int p = line.IndexOf('=');
					// Only the first '=' splits, so a value may itself contain '='. A line with no
					// '=' (p of -1) or with an empty key (p of 0) is skipped, and a later line
					// with the same key wins.
					if (p > 0)
						values[line.Substring(0, p)] = line.Substring(p + 1).Replace("\\n", "\n");
				}
			}
			// Read through the indexer, so a missing key hands the list an empty string to parse.
			recentlyUsedFiles.Parse(this[RECENT_FILES]);
			recentlyVisitedLinks.Parse(this[RECENT_LINKS]);
		}

		/// <summary>
		/// Back to the defaults; the recent files and links stay.
		/// </summary>
		public void ResetPreferencesOnly()
		{
			values.Clear();
		}

		public void ResetFormSize()
		{
			foreach (string key in formKeys)
				values.Remove(key);
		}

		public void UpdateFrom(IAppGui app)
		{
			IGui gui = app.GetIMasterApp().Gui;
			// When the workspace has no GUI, the previous layout value is kept.
			if (gui != null)
				this[LAYOUT] = gui.ToPersistance();
		}

		public void ApplyTo(IAppGui app)
		{
			IGui gui = app.GetIMasterApp().Gui;
			if (gui != null)
				gui.ApplyUserPreferences(this);
		}

		public RecentlyUsedFileList RecentlyUsedFiles
		{
			get { return recentlyUsedFiles; }
		}

		public RecentlyVisitedLinks RecentlyVisitedLinks
		{
			get { return recentlyVisitedLinks; }
		}

		public string this[string key]
		{
			get
			{
				string value;
				// An absent key reads as the empty string, never null.
				return values.TryGetValue(key, out value) ? value : string.Empty;
			}
			// Null is stored as empty, so the getter cannot tell the two apart.
			set { values[key] = value ?? string.Empty; }
		}

		public bool this[string key, bool defaultVal]
		{
			get
			{
				bool value;
				// An absent key gives "", which fails to parse, so defaultVal is returned.
				// bool.TryParse ignores case, so both "True" and "true" read as true.
				return bool.TryParse(this[key], out value) ? value : defaultVal;
			}
		}

		public int this[string key, int defaultVal]
		{
			get
			{
				int value;
				// Example: with "PanelRightWidth=abc" in the file, PanelRightWidth reads 300.
				return int.TryParse(this[key], out value) ? value : defaultVal;
			}
		}

		public bool ShowEvaluations { get { return this["ShowEvaluations", true]; } set { this["ShowEvaluations"] = value.ToString(); } }
		public bool ShowEvaluationIcons { get { return this["ShowEvaluationIcons", true]; } set { this["ShowEvaluationIcons"] = value.ToString(); } }
		public bool ShowMapReferences { get { return this["ShowMapReferences", false]; } set { this["ShowMapReferences"] = value.ToString(); } }
		public bool ShowSelectionOutline { get { return this["ShowSelectionOutline", true]; } set { this["ShowSelectionOutline"] = value.ToString(); } }
		public bool ShowLockedHeading { get { return this["ShowLockedHeading", true]; } set { this["ShowLockedHeading"] = value.ToString(); } }
		public string DefaultImageDir { get { return this["DefaultImageDir"]; } set { this["DefaultImageDir"] = value; } }
		public bool PageOrientationLandscape { get { return this["PageOrientationLandscape", true]; } set { this["PageOrientationLandscape"] = value.ToString(); } }
		public string DefaultFileDir { get { return this["DefaultFileDir"]; } set { this["DefaultFileDir"] = value; } }
		public bool PanelLeftExpanded { get { return this["PanelLeftExpanded", true]; } set { this["PanelLeftExpanded"] = value.ToString(); } }
		public bool PanelRightExpanded { get { return this["PanelRightExpanded", true]; } set { this["PanelRightExpanded"] = value.ToString(); } }
		public int PanelRightWidth { get { return this["PanelRightWidth", 300]; } set { this["PanelRightWidth"] = value.ToString(); } }
		public int WindowState { get { return this["WindowState", 0]; } set { this["WindowState"] = value.ToString(); } }
		public bool TopRibbonExpanded { get { return this["TopRibbonExpanded", true]; } set { this["TopRibbonExpanded"] = value.ToString(); } }
		public int FormLocationX { get { return this["FormLocationX", 0]; } set { this["FormLocationX"] = value.ToString(); } }
		public int FormLocationY { get { return this["FormLocationY", 0]; } set { this["FormLocationY"] = value.ToString(); } }
		public int FormWidth { get { return this["FormWidth", 1024]; } set { this["FormWidth"] = value.ToString(); } }
		public int FormHeight { get { return this["FormHeight", 740]; } set { this["FormHeight"] = value.ToString(); } }
		public string QatLayout { get { return this["QatLayout"]; } set { this["QatLayout"] = value; } }
	}
}
