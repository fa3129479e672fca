/*
 * Keeps items in a dictionary under string keys. Adding under a key already present replaces its
 * item. Get on an absent key returns default(T), which is null for reference types.
 */
using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// Items registered by name.
	/// </summary>
	public class Registry<T> : IRegister<T>
	{
		private Dictionary<string, T> items = new Dictionary<string, T>();

		public void Add(string key, T item)
		{
			items[key] = item;
		}

		public T Get(string key)
		{
			T item;
			items.TryGetValue(key, out item);
			return item;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public System.Collections.IEnumerable Keys
		{
			get { return items.Keys; }
		}
	}
}
