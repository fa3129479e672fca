using System;

namespace Ixrorio.Rationale
{
	static class Program
	{
		/// <summary>
		/// Starts the application with the map file given on the command line, if any.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			RationaleApplication.Instance.Run(args.Length > 0 ? args[0] : null);
		}
	}
}
