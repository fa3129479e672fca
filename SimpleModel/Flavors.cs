using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// The main claim of a map.
    /// </summary>
    public class Contention : Flavor
    {
        public Contention(INode node) : base(node) { }

        public override string Name { get { return "Contention"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Contention; } }

        public override bool CanRate { get { return true; } }

        public override bool Valid(Rating rating) { return IsAssessment(rating); }

        public override bool CanTint { get { return true; } }
    }

    /// <summary>
    /// A claim; inside a compound reason or objection it is one of the premises, which can have a
    /// basis.
    /// </summary>
    public class Claim : Contention
    {
        public Claim(INode node) : base(node) { }

        public override string Name { get { return "Claim"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Claim; } }
    }

    /// <summary>
    /// A reason made of premises: it holds claims and nothing else, and starts with one.
    /// </summary>
    public class CompoundReason : Reason
    {
        public CompoundReason(INode node) : base(node) { }

        public override string Name { get { return "Case"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Case; } }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Claim; } }

        public override bool CanAttachAsChild(NodeFlavor childFlavor)
        {
            return childFlavor == NodeFlavor.Claim;
        }
    }

    /// <summary>
    /// An objection made of premises: it holds claims and nothing else, and starts with one.
    /// </summary>
    public class CompoundObjection : Objection
    {
        public CompoundObjection(INode node) : base(node) { }

        public override string Name { get { return "GroundsChecker"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.GroundsChecker; } }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Claim; } }

        public override bool CanAttachAsChild(NodeFlavor childFlavor)
        {
            return childFlavor == NodeFlavor.Claim;
        }
    }

    /// <summary>
    /// The evidence for a claim (solid, shaky or nil); its kind is the basis type.
    /// </summary>
    public class Basis : Flavor
    {
        public Basis(INode node) : base(node)
        {
            BasisType = SimpleModelConstants.DEFAULT_BASIS_TYPE;
        }

        public override string Name { get { return "Basis"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Basis; } }

        public override bool CanRate { get { return true; } }

        public override bool Valid(Rating rating) { return IsAssessment(rating); }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Basis; } }

        public override int MySign { get { return 1; } }

        public override bool CanAttachAsParent(NodeFlavor parentFlavor)
        {
            return parentFlavor == NodeFlavor.Claim || parentFlavor == NodeFlavor.Contention
                || parentFlavor == NodeFlavor.Basis;
        }
    }

    /// <summary>
    /// A summary hangs off a box as an annotation: it is never a child and is not traversed.
    /// </summary>
    public class Summary : Flavor
    {
        public Summary(INode node) : base(node) { }

        public override string Name { get { return "Summary"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Summary; } }

        public override bool Valid(Rating rating) { return rating == Rating.Unset; }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Summary; } }

        public override bool CanAttachAsChild(NodeFlavor childFlavor) { return false; }

        public override bool CanAttachAsParent(NodeFlavor parentFlavor) { return false; }

        public override bool IncludeInTraversal { get { return false; } }
    }

    /// <summary>
    /// The dilemma at the root of a decision map; its options start as poles.
    /// </summary>
    public class Paper : Flavor
    {
        public Paper(INode node) : base(node) { }

        public override string Name { get { return "Paper"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Paper; } }

        public override bool Valid(Rating rating) { return rating == Rating.Unset; }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Pole; } }

        public override bool CanTint { get { return true; } }
    }

    /// <summary>
    /// A view held on a dilemma; the options are set out below it.
    /// </summary>
    public class Pole : Paper
    {
        public Pole(INode node) : base(node) { }

        public override string Name { get { return "Pole"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Pole; } }

        public override NodeFlavor DefaultChildFlavor { get { return NodeFlavor.Option; } }
    }

    /// <summary>
    /// One option of a dilemma, argued for and against with reasons and objections.
    /// </summary>
    public class Option : Contention
    {
        public Option(INode node) : base(node) { }

        public override string Name { get { return "Option"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Option; } }
    }

    /// <summary>
    /// A box holding basis information; it can become a basis.
    /// </summary>
    public class Info : Flavor
    {
        public Info(INode node) : base(node) { }

        public override string Name { get { return "Info"; } }

        public override NodeFlavor AsEnum { get { return NodeFlavor.Info; } }

        public override bool Valid(Rating rating) { return rating == Rating.Unset; }
    }

    /// <summary>
    /// Kinds with no rules of their own (title, response, inference): no rating, no tint.
    /// </summary>
    public class PlainFlavor : Flavor
    {
        private NodeFlavor _flavor;

        public PlainFlavor(NodeFlavor flavor, INode node) : base(node)
        {
            _flavor = flavor;
        }

        public override string Name { get { return _flavor.ToString(); } }

        public override NodeFlavor AsEnum { get { return _flavor; } }

        public override bool Valid(Rating rating) { return rating == Rating.Unset; }
    }
}
