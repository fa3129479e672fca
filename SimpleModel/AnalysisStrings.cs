/*
 * Looks up the model's localised strings by key through one shared ResourceManager, using the UI
 * culture that is current at each call.
 */
using System.Globalization;
using System.Resources;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// The model's strings (edge labels), from AnalysisStrings.resx.
    /// </summary>
    public static class AnalysisStrings
    {
        private static ResourceManager _resources = new ResourceManager(
            "Ixrorio.SimpleModel.AnalysisStrings", typeof(AnalysisStrings).Assembly);

        public static string GetString(string key)
        {
            // A key missing from every resource set gives null. A key missing only for the current
            // culture falls back to the neutral resources.
            return _resources.GetString(key, CultureInfo.CurrentUICulture);
        }
    }
}
