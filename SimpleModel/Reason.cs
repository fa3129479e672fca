using System.Text;

using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Class to hold constant information for a reason node.
    /// </summary>
    public class Reason : ReasoningFlavor
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Reason(INode node) : base(node) { }

        #endregion

        #region Flavor overrides

        /// <summary>
        /// Get the name of the node type.
        /// </summary>
        public override string Name
        {
            get { return "Reason"; }
        }

        /// <summary>
        /// Is this a valid setting for the node's reasoning?
        /// </summary>
        /// <returns></returns>
        public override bool Valid(Rating value)
        {
            // Reasons take only ratings that IsStrength accepts, the same rule as objections.
            return IsStrength(value);
        }

        /// <summary>
        /// Get the enum value for this flavor
        /// </summary>
        public override NodeFlavor AsEnum
        {
            get
            {
                return NodeFlavor.Reason;
            }
        }

        /// <summary>
        /// Get the sign for this flavor.
        /// </summary>
        public override int MySign
        {
            // Reasons count in favour of their parent; objections use -1.
            get { return 1; }
        }

        /// <summary>
        /// What should the edge be labelled with?
        /// </summary>
        public override string EdgeText
        {
            // Reason arrows
            get
            {
                // Reasons always use one label, unlike objections, which alternate by Repetition.
                return AnalysisStrings.GetString("reason edge");
            }
        }

        #endregion
    }
}
