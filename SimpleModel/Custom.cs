/*
 * A node flavor that reports itself as rateable and tintable and carries its own edge, box and
 * fill styles. Those styles can be read or replaced through the overriding properties. ToScript
 * builds the script in two stages: it first takes the base flavor's lines, then lets each style
 * append its own in edge, box, fill order.
 */
using System;
using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.SimpleModel
{
    public class Custom : Flavor
    {
        /// <summary>
        /// Each Custom instance starts with its own new style objects, so changing one node's
        /// styles does not touch another's until a setter assigns a shared object.
        /// </summary>
        IEdgeStyle edgeStyle = new EdgeStyle();

        IBoxStyle boxStyle = new BoxStyle();

        IFillStyle fillStyle = new FillStyle();

        public Custom(INode node)
            : base(node)
        {

        }

        public override String Name
        {
            get
            {
                return "Custom";
            }
        }

        public override NodeFlavor AsEnum
        {
            get
            {
                return NodeFlavor.Custom;
            }
        }

        public override Boolean CanRate
        {
            get
            {
                return true;
            }
        }

        public override String TooltipKey
        {
            get
            {
                return Name;
            }
        }

        public override Boolean Valid(Rating rating)
        {
            return IsAssessment(rating);
        }

        public override Boolean CanTint
        {
            get
            {
                return true;
            }
        }

        public override Boolean CanSetImage
        {
            get
            {
                // Any one of the three tests is enough: no custom group, the "Nodes" group, or no
                // image key yet.
                return Node.CustomGroup == String.Empty
                                || Node.CustomGroup == "Nodes"
                                || Node.ImageKey == string.Empty;
            }
        }

        public override IEdgeStyle EdgeStyle
        {
            get
            {
                return edgeStyle;
            }
            set
            {
                edgeStyle = value;
            }
        }

        public override IBoxStyle BoxStyle
        {
            get
            {
                return boxStyle;
            }
            set
            {
                boxStyle = value;
            }
        }
        public override IFillStyle FillStyle
        {
            get
            {
                return fillStyle;
            }
            set
            {
                fillStyle = value;
            }
        }

        public override List<IContentLine> ToScript (bool optimize)
        {
            // Style lines always follow the base lines. With optimize set, EdgeStyle and FillStyle
            // leave out their line when they still hold their defaults.
            List<IContentLine> result = base.ToScript(optimize);
            this.EdgeStyle.AppendScript(result, optimize);
            this.BoxStyle.AppendScript(result, optimize);
            this.FillStyle.AppendScript(result, optimize);
            return result;
        }
    }
}
