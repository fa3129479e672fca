using System.IO;
using DesignByContract;

namespace Ixrorio.TemplateConverter
{
    public static partial class FactoryTemplates
    {
        /// <summary>
        /// One folder per essay template under the essay templates folder. Each path ends with
        /// a separator, because OldTemplateEssay joins its file names straight onto it.
        /// </summary>
        private static string[] GetDirsUserCreatedEssayTemplates()
        {
            DBC.Require(Directory.Exists(DIR_ESSAY_TEMPLATES));
            string[] dirs = Directory.GetDirectories(DIR_ESSAY_TEMPLATES, SEARCHPATTERN_ALL);
            for (int i = 0; i < dirs.Length; i++)
            {
                dirs[i] += "/";
            }
            return dirs;
        }
    }
}
