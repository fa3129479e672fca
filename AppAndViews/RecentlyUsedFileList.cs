using System;
using System.Collections.Generic;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Most recently used first; adding an entry already listed moves it to the top, and the
	/// oldest drop off past MaxCount.
	/// </summary>
	public class RecentlyUsedFileList
	{
		public const int MaxCount = 8;

		private List<string> entries = new List<string>();

		public void Add(string entry)
		{
			Remove(entry);
			entries.Insert(0, entry);
			if (entries.Count > MaxCount)
				entries.RemoveAt(MaxCount);
		}

		public void Remove(string entry)
		{
			entries.RemoveAll(delegate(string e) { return string.Equals(e, entry, StringComparison.OrdinalIgnoreCase); });
		}

		public void Clear()
		{
			entries.Clear();
		}

		public string[] Entries
		{
			get { return entries.ToArray(); }
		}

		/// <summary>
		/// Entries joined by a bar, as the preferences file keeps them.
		/// </summary>
		public override string ToString()
		{
			return string.Join("|", entries.ToArray());
		}

		public void Parse(string persisted)
		{
			entries.Clear();
			if (!string.IsNullOrEmpty(persisted))
				entries.AddRange(persisted.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		}
	}

	/// <summary>
	/// The links last followed from maps, kept like the recent files.
	/// </summary>
	public class RecentlyVisitedLinks : RecentlyUsedFileList
	{
	}
}
