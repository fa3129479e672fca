using System;
using System.Collections.Generic;

using DesignByContract;

using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Base class for the constant information about a kind of node, and the
    /// few values (tint, basis type) that go with the kind.
    /// </summary>
    public abstract class Flavor : IFlavor
    {
        private INode _node;
        private int _tint;
        private string _basisType = null;

        #region Constructors

        public Flavor(INode node)
        {
            _node = node;
            _tint = DefaultTint;
        }

        #endregion

        public INode Node
        {
            get { return _node; }
        }

        #region Overridable constants

        public abstract string Name { get; }

        public abstract NodeFlavor AsEnum { get; }

        public abstract bool Valid(Rating rating);

        public virtual bool CanRate
        {
            get { return false; }
        }

        public virtual NodeFlavor DefaultChildFlavor
        {
            get { return NodeFlavor.Reason; }
        }

        /// <summary>
        /// The direction this node counts toward its parent: 1 for, -1 against, 0 neither.
        /// </summary>
        public virtual int MySign
        {
            get { return 0; }
        }

        public virtual string EdgeText
        {
            get { return string.Empty; }
        }

        public virtual int DefaultTint
        {
            get { return NodeTint.none; }
        }

        public virtual bool CanAttachAsChild(NodeFlavor childFlavor)
        {
            // Notes stand alone.
            return childFlavor != NodeFlavor.Note;
        }

        public virtual bool CanAttachAsParent(NodeFlavor parentFlavor)
        {
            return parentFlavor != NodeFlavor.NONE;
        }

        public virtual bool CanTint
        {
            get { return false; }
        }

        public virtual INode GetPasteBelowTarget()
        {
            return Node;
        }

        public virtual string TooltipKey
        {
            get { return AsEnum.ToString(); }
        }

        public virtual bool CanSetImage
        {
            get { return true; }
        }

        public virtual bool IncludeInTraversal
        {
            get { return true; }
        }

        /// <summary>
        /// Flavors other than Custom draw with the default styles, which are not changed.
        /// </summary>
        public virtual IEdgeStyle EdgeStyle
        {
            get { return SimpleModel.EdgeStyle.Default; }
            set { }
        }

        public virtual IBoxStyle BoxStyle
        {
            get { return SimpleModel.BoxStyle.Default; }
            set { }
        }

        public virtual IFillStyle FillStyle
        {
            get { return SimpleModel.FillStyle.Default; }
            set { }
        }

        /// <summary>
        /// The lines that restore this flavor's own values: the tint, when it is not the default,
        /// and the basis type.
        /// </summary>
        public virtual List<IContentLine> ToScript(bool optimize)
        {
            List<IContentLine> result = new List<IContentLine>();
            if (!optimize || Tint != DefaultTint)
            {
                result.Add(ContentLine.Call("SetTint").P(Tint.ToString()));
            }
            if (BasisType != null)
            {
                result.Add(ContentLine.Call("SetBasisType").Q(BasisType));
            }
            return result;
        }

        #endregion

        #region Tints

        public int Tint
        {
            get { return _tint; }
            set
            {
                DBC.Require(0 <= value && value <= NodeTint.COUNT);
                _tint = value;
            }
        }

        public bool IsTinted
        {
            get { return CanTint && Tint != NodeTint.none; }
        }

        /// <summary>
        /// The tint after this one in the colour cycle; after the last comes the first.
        /// </summary>
        public int NextTint
        {
            get { return Tint % NodeTint.COUNT + 1; }
        }

        #endregion

        public virtual string BasisType
        {
            get { return _basisType; }
            set { _basisType = value; }
        }

        #region Structure

        /// <summary>
        /// How many ancestors in an unbroken line above this node have its flavor, passing over
        /// the premises of compound boxes. An objection to an objection has 1: odd counts mark a
        /// rebuttal.
        /// </summary>
        public int Repetition
        {
            get
            {
                int count = 0;
                for (INode n = Node.Parent; n != null; n = n.Parent)
                {
                    if (n.IsInternal)
                    {
                        continue;
                    }
                    if (n.Flavor.AsEnum != AsEnum)
                    {
                        break;
                    }
                    ++count;
                }
                return count;
            }
        }

        public static bool IsCompound(NodeFlavor flavor)
        {
            return flavor == NodeFlavor.Case || flavor == NodeFlavor.GroundsChecker;
        }

        public bool IsCompound()
        {
            return IsCompound(AsEnum);
        }

        /// <summary>
        /// A box can change into another kind, but a compound box only into another compound.
        /// </summary>
        public virtual bool CanMorphTo(NodeFlavor flavor)
        {
            return flavor != AsEnum && flavor != NodeFlavor.NONE
                && IsCompound(flavor) == IsCompound();
        }

        #endregion

        #region Ratings

        public bool IsStrength(Rating rating)
        {
            return rating == Rating.Unset || rating == Rating.Strong
                || rating == Rating.Weak || rating == Rating.MakesNoDiff;
        }

        public bool IsAssessment(Rating rating)
        {
            return rating == Rating.Unset || rating == Rating.Accept
                || rating == Rating.Reject || rating == Rating.TakeNoStand;
        }

        #endregion

        /// <summary>
        /// Make the flavor object of the given kind for a node.
        /// </summary>
        public static Flavor Create(NodeFlavor flavor, INode node)
        {
            switch (flavor)
            {
                case NodeFlavor.Contention: return new Contention(node);
                case NodeFlavor.Claim: return new Claim(node);
                case NodeFlavor.Reason: return new Reason(node);
                case NodeFlavor.Objection: return new Objection(node);
                case NodeFlavor.Case: return new CompoundReason(node);
                case NodeFlavor.GroundsChecker: return new CompoundObjection(node);
                case NodeFlavor.Basis: return new Basis(node);
                case NodeFlavor.Note: return new Note(node);
                case NodeFlavor.Custom: return new Custom(node);
                case NodeFlavor.Summary: return new Summary(node);
                case NodeFlavor.Paper: return new Paper(node);
                case NodeFlavor.Pole: return new Pole(node);
                case NodeFlavor.Option: return new Option(node);
                case NodeFlavor.Info: return new Info(node);
                default: return new PlainFlavor(flavor, node);
            }
        }
    }
}
