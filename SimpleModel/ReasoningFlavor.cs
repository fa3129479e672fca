using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Base class for holding constant information about types of reasoning nodes.
    /// </summary>
    public abstract class ReasoningFlavor : Flavor
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public ReasoningFlavor(INode node) : base(node) { }

        #endregion

        #region Flavor overrides

        /// <summary>
        /// Is this a reasoning node with rateable values?
        /// </summary>
        public override bool CanRate
        {
            // Every reasoning flavor can be rated; which ratings are allowed is left to each
            // subclass's Valid.
            get { return true; }
        }

        /// <summary>
        /// Get the flavor to use for new child nodes.
        /// </summary>
        public override NodeFlavor DefaultChildFlavor
        {
            // New children under any reasoning node start as reasons, including those under an
            // objection.
            get { return NodeFlavor.Reason; }
        }

        #endregion
    }
}
