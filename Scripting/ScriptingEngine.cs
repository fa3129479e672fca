using System.Text;

namespace Ixrorio.Scripting
{
	/// <summary>
	/// Helpers for the Python scripts that hold maps and templates.
	/// </summary>
	public static class ScriptingEngine
	{
		/// <summary>
		/// Script lines quote a double quote as \d (ContentLine.Q). Python reads that as a
		/// backslash and a d, so each \d outside an escape pair becomes Python's \".
		/// Running it again changes nothing more.
		/// </summary>
		public static string UnManglePython(string s)
		{
			if (s == null)
				return null;
			StringBuilder res = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					res.Append('\\');
					i++;
					res.Append(s[i] == 'd' ? '"' : s[i]);
				}
				else
					res.Append(s[i]);
			}
			return res.ToString();
		}
	}
}
