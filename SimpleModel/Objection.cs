using System.Text;

using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Class merely to hold constant data for a kind of node.
    /// </summary>
    public class Objection : ReasoningFlavor
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Objection(INode node) : base(node) { }

        #endregion

        #region Flavor overrides

        /// <summary>
        /// What should the edge be labelled with?
        /// </summary>
        public override string EdgeText
        {
            // Objection arrows
            get
            {
                string edgeText = null;
                // Alternates the label by parity of Repetition: even counts use the first string,
                // odd counts the second, so 0, 2, 4 match and 1, 3 use the other.
                if (this.Repetition % 2 == 0)
                {
                    edgeText = AnalysisStrings.GetString("objection edge text 1");
                }
                else
                {
                    edgeText = AnalysisStrings.GetString("objection edge text 2");
                }
                
                return edgeText;
            }
        }

        /// <summary>
        /// Get the name of the node type.
        /// </summary>
        public override string Name
        {
            get { return "Objection"; }
        }

        /// <summary>
        /// Is this a valid setting for the node's reasoning?
        /// </summary>
        /// <returns></returns>
        public override bool Valid(Rating value)
        {
            // Objections take only ratings that IsStrength accepts.
            return IsStrength(value);
        }

        /// <summary>
        /// Get the enum value for this flavor
        /// </summary>
        public override NodeFlavor AsEnum
        {
            get
            {
                return NodeFlavor.Objection;
            }
        }
        
        /// <summary>
        /// Get the sign for this flavor.
        /// </summary>
        public override int MySign
        {
            // Objections count against their parent, the opposite sign to reasons.
            get { return -1; }
        }

        #endregion
    }
}
