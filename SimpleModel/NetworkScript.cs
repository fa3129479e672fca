namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Constants of the map script.
    /// </summary>
    public static class NetworkScript
    {
        /// <summary>
        /// A line starting with this is a comment.
        /// </summary>
        public const string COMMENT_CHAR = "#";
    }
}
