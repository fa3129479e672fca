/*
 * Wraps printing page settings: margins and orientation settable, bounds read-only, raw
 * PageSettings exposed.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IPageSettingsWrapper
	{
		Margins Margins{ get; set; }
		Rectangle Bounds { get; }
		Rectangle MarginBounds { get; }

		bool Landscape{ get; set; }

		PageSettings RawPageSettings { get; set; }
	}
}
