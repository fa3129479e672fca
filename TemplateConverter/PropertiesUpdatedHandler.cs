/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// Handlers get no details, so they must read any state themselves.
	/// </summary>
	public delegate void PropertiesUpdatedHandler();
}
