using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// A named group of custom box types, each type backed by the template that registered it.
	/// </summary>
	public class CustomGroup
	{
		private string name;
		private List<string> customTypes = new List<string>();
		private Dictionary<string, ITemplate> templates = new Dictionary<string, ITemplate>();

		public CustomGroup(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public List<string> CustomTypes
		{
			get { return customTypes; }
		}

		/// <summary>
		/// A type registered again takes the later template.
		/// </summary>
		public void Register(string type, ITemplate template)
		{
			if (!customTypes.Contains(type))
				customTypes.Add(type);
			templates[type] = template;
		}

		public ITemplate GetTemplate(string type)
		{
			ITemplate template;
			templates.TryGetValue(type, out template);
			return template;
		}
	}

	/// <summary>
	/// Every custom group the loaded templates have registered.
	/// </summary>
	public static class CustomGroupManager
	{
		private static Dictionary<string, CustomGroup> groups = new Dictionary<string, CustomGroup>();

		public static IEnumerable<CustomGroup> Groups
		{
			get { return groups.Values; }
		}

		/// <summary>
		/// Makes the group on first use.
		/// </summary>
		public static CustomGroup GetGroup(string group)
		{
			CustomGroup result;
			if (!groups.TryGetValue(group, out result))
			{
				result = new CustomGroup(group);
				groups[group] = result;
			}
			return result;
		}

		public static bool Contains(string group)
		{
			return group != null && groups.ContainsKey(group);
		}

		public static bool Contains(string group, string type)
		{
			return Contains(group) && type != null && groups[group].CustomTypes.Contains(type);
		}

		public static ITemplate GetTemplate(string group, string type)
		{
			return Contains(group, type) ? groups[group].GetTemplate(type) : null;
		}
	}
}
