using System.Collections.Generic;
using System.Text;
using Ixrorio.SimpleModel;

namespace Ixrorio.App
{
	/// <summary>
	/// A map script as lines, so a converter can rename calls and parameters one line at a time.
	/// </summary>
	public class ScriptFile
	{
		private readonly List<ContentLine> _lines = new List<ContentLine>();

		public ScriptFile(string script)
		{
			foreach (string line in script.Split('\n'))
				_lines.Add(new ContentLine(line));
		}

		public List<ContentLine> Lines
		{
			get { return _lines; }
		}

		public string Script
		{
			get
			{
				StringBuilder res = new StringBuilder();
				foreach (ContentLine line in _lines)
					res.Append(line.ToString()).Append("\r\n");
				return res.ToString();
			}
		}
	}

	/// <summary>
	/// Knows the map file's extension and reads a map script into a ScriptFile.
	/// </summary>
	public class ScriptFileGovernor
	{
		public string FileExtension
		{
			get { return "." + Constants.EXTENSION_RATIONALE; }
		}

		public ScriptFile FromScript(string script)
		{
			return new ScriptFile(script);
		}
	}
}
