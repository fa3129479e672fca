using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Class merely to hold constant data for a kind of node.
    /// </summary>
    public class Note : Flavor
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Note(INode node) : base(node) { }

        #endregion

        #region Flavor overrides

        /// <summary>
        /// Get the tint constant representing the default tint.
        /// </summary>
        public override int DefaultTint
        {
            // Notes default to tint constant 3.
            get { return 3; }
        }

        /// <summary>
        /// Get the name of the node type.
        /// </summary>
        public override string Name
        {
            get { return "Note"; }
        }

        /// <summary>
        /// Get the enum value for this flavor
        /// </summary>
        public override NodeFlavor AsEnum
        {
            get
            {
                return NodeFlavor.Note;
            }
        }

        /// <summary>
        /// Is this a valid setting for the node's reasoning?
        /// </summary>
        /// <returns></returns>
        public override bool Valid(Rating rating)
        {
            // Notes cannot be rated, so only the unset rating is accepted.
            return rating == Rating.Unset;
        }

        /// <summary>
        /// Can we attach a child of the given flavor?
        /// </summary>
        /// <param name="childFlavor"></param>
        /// <returns></returns>
        public override bool CanAttachAsChild(NodeFlavor childFlavor)
        {
            // Notes accept no children of any flavor.
            return false;
        }

        /// <summary>
        /// Can we attach this node as a child of the given parent?
        /// </summary>
        /// <param name="parentFlavor"></param>
        /// <returns></returns>
        public override bool CanAttachAsParent(NodeFlavor parentFlavor)
        {
            // Notes cannot be attached beneath any parent flavor either, so a note stays where it
            // was created.
            return false;
        }

        /// <summary>
        /// Does this flavor support tinting?
        /// </summary>
        public override bool CanTint
        {
            get { return true; }
        }

        /// <summary>
        /// Get this flavor's "paste below" target.
        /// </summary>
        /// <returns></returns>
        public override INode GetPasteBelowTarget()
        {
            // Notes offer no paste-below target; callers get null.
            return null;
        }

        #endregion
    }
}
