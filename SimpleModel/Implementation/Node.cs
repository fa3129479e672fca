using System;
using System.Collections.Generic;
using System.Text;

using DesignByContract;

using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.SimpleModel;

namespace Ixrorio.SimpleModel.Implementation
{
    /// <summary>
    /// A box of a map. Its kind is a flavor object; its place is its parent (or, for an
    /// annotation, the box it annotates), its children and its annotations. The workspace model
    /// changes it, each change a command.
    /// </summary>
    public class Node : INode
    {
        /// <summary>
        /// One traversal order shared by every map; it rebuilds when the structure changes.
        /// </summary>
        internal static NodeTraversal Traversal = new NodeTraversal();

        private Flavor _flavor;
        private Node _parent;
        private bool _isAnnotation;
        private List<Node> _children = new List<Node>();
        private List<Node> _annotations = new List<Node>();
        private Dictionary<string, object> _tags = new Dictionary<string, object>();
        private List<NodeFlavor> _mapLockedExcluded = new List<NodeFlavor>();

        private string _text = string.Empty;
        internal string _editPrompt = null;
        private string _customGroup = string.Empty;
        private string _customType = string.Empty;
        internal string _essayType = string.Empty;
        internal string _imageKey = string.Empty;
        private string _hyperlink = string.Empty;
        private string _relativeHyperlink = string.Empty;
        private string _hyperlinkDescription = string.Empty;
        private bool _openHyperlinkExternally = false;
        internal string _notes = string.Empty;
        internal int _fontSizeDelta = 0;
        internal Rating _evaluation = Rating.Unset;
        internal int _mapType = SimpleModelConstants.MAP_REASONING;
        internal bool _locked = false;
        internal bool _isPureImage = false;

        public Node(NodeFlavor flavor)
        {
            _flavor = SimpleModel.Flavor.Create(flavor, this);
        }

        #region Kind

        public IFlavor Flavor
        {
            get { return _flavor; }
        }

        /// <summary>
        /// Replace the flavor object; the tint and basis type go with the box when the new kind
        /// has them.
        /// </summary>
        internal void SetFlavor(Flavor flavor)
        {
            if (flavor.CanTint && _flavor.CanTint)
            {
                flavor.Tint = _flavor.Tint;
            }
            if (_flavor.BasisType != null && flavor.BasisType != null)
            {
                flavor.BasisType = _flavor.BasisType;
            }
            _flavor = flavor;
        }

        /// <summary>
        /// Can this box change into the given kind where it stands: the flavor allows it, its
        /// parent would take it, and it would take each of its children?
        /// </summary>
        public bool CanMorphTo(NodeFlavor flavor)
        {
            if (!_flavor.CanMorphTo(flavor))
            {
                return false;
            }
            Flavor target = SimpleModel.Flavor.Create(flavor, this);
            if (_parent != null && !_isAnnotation
                && !(_parent._flavor.CanAttachAsChild(flavor) && target.CanAttachAsParent(_parent._flavor.AsEnum)))
            {
                return false;
            }
            foreach (Node child in _children)
            {
                if (!(target.CanAttachAsChild(child._flavor.AsEnum) && child._flavor.CanAttachAsParent(flavor)))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Structure

        public INode Parent
        {
            get { return _parent; }
        }

        internal Node ParentNode
        {
            get { return _parent; }
        }

        internal List<Node> Children
        {
            get { return _children; }
        }

        internal List<Node> AnnotationList
        {
            get { return _annotations; }
        }

        internal Flavor FlavorObject
        {
            get { return _flavor; }
        }

        public INode MyRoot
        {
            get
            {
                Node n = this;
                while (n._parent != null)
                {
                    n = n._parent;
                }
                return n;
            }
        }

        public INode this[int index]
        {
            get { return _children[index]; }
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public IEnumerable<INode> GetChildren()
        {
            foreach (Node child in _children)
            {
                yield return child;
            }
        }

        public IEnumerable<INode> Annotations
        {
            get
            {
                foreach (Node a in _annotations)
                {
                    yield return a;
                }
            }
        }

        public int IndexOf(INode child)
        {
            return _children.IndexOf(child as Node);
        }

        /// <summary>
        /// Can the given box go below this one? Both flavors must agree, and this box must not
        /// be the box itself or below it.
        /// </summary>
        public bool CanAttach(INode child)
        {
            Node c = child as Node;
            if (c == null || !_flavor.CanAttachAsChild(c._flavor.AsEnum)
                || !c._flavor.CanAttachAsParent(_flavor.AsEnum))
            {
                return false;
            }
            for (Node n = this; n != null; n = n._parent)
            {
                if (n == c)
                {
                    return false;
                }
            }
            return true;
        }

        internal void InsertChild(int index, Node child)
        {
            DBC.Require(child._parent == null);

            _children.Insert(index, child);
            child._parent = this;
            child._isAnnotation = false;
            Traversal.Rebuild();
        }

        internal void InsertAnnotation(int index, Node annotation)
        {
            DBC.Require(annotation._parent == null);

            _annotations.Insert(index, annotation);
            annotation._parent = this;
            annotation._isAnnotation = true;
            Traversal.Rebuild();
        }

        /// <summary>
        /// Take this box from its parent (or the box it annotates), giving back where it stood.
        /// </summary>
        internal int Detach()
        {
            int index = -1;
            if (_parent != null)
            {
                List<Node> list = _isAnnotation ? _parent._annotations : _parent._children;
                index = list.IndexOf(this);
                list.RemoveAt(index);
                _parent = null;
                Traversal.Rebuild();
            }
            return index;
        }

        public IEnumerable<INode> DepthFirst
        {
            get { return DepthFirstOrdered(true); }
        }

        /// <summary>
        /// This box, then its annotations (when asked for) and its children, each in turn with
        /// all below it.
        /// </summary>
        public IEnumerable<INode> DepthFirstOrdered(bool includeAnnotations)
        {
            yield return this;
            if (includeAnnotations)
            {
                foreach (Node a in _annotations.ToArray())
                {
                    foreach (INode n in a.DepthFirstOrdered(true))
                    {
                        yield return n;
                    }
                }
            }
            foreach (Node child in _children.ToArray())
            {
                foreach (INode n in child.DepthFirstOrdered(includeAnnotations))
                {
                    yield return n;
                }
            }
        }

        public INode GetNextForBreadthFirst()
        {
            return Traversal.NextNode(this);
        }

        public INode GetPreviousForBreadthFirst()
        {
            return Traversal.PriorNode(this);
        }

        public int Level
        {
            get
            {
                int level = 0;
                for (Node n = _parent; n != null; n = n._parent)
                {
                    ++level;
                }
                return level;
            }
        }

        public int MyMapType
        {
            get { return ((Node)MyRoot)._mapType; }
        }

        public bool IsAnnotation
        {
            get { return _isAnnotation; }
        }

        public bool IsCompound
        {
            get { return _flavor.IsCompound(); }
        }

        /// <summary>
        /// A premise: a box inside a compound reason or objection.
        /// </summary>
        public bool IsInternal
        {
            get { return _parent != null && !_isAnnotation && _parent._flavor.IsCompound(); }
        }

        public bool IsIsolated
        {
            get { return _parent == null && _children.Count == 0; }
        }

        public bool IsLeaf
        {
            get { return _children.Count == 0; }
        }

        public bool IsRoot
        {
            get { return _parent == null; }
        }

        public bool IsOldestSibling
        {
            get { return _parent == null || _isAnnotation || _parent._children[0] == this; }
        }

        public bool IsYoungestSibling
        {
            get
            {
                return _parent == null || _isAnnotation
                    || _parent._children[_parent._children.Count - 1] == this;
            }
        }

        #endregion

        #region Signatures

        /// <summary>
        /// Where the box stands in its map: "N", then the index at each level, as "N_0_2";
        /// annotations add "_a" and their index.
        /// </summary>
        public string PathSignature
        {
            get
            {
                if (_parent == null)
                {
                    return "N";
                }
                return _parent.PathSignature
                    + (_isAnnotation ? "_a" + _parent._annotations.IndexOf(this) : "_" + _parent._children.IndexOf(this));
            }
        }

        /// <summary>
        /// The shape of the branch: kinds and nesting, not text. Equal signatures, same shape.
        /// </summary>
        public string BranchSignature
        {
            get
            {
                StringBuilder sb = new StringBuilder(_flavor.Name);
                if (_children.Count > 0)
                {
                    sb.Append('(');
                    foreach (Node child in _children)
                    {
                        sb.Append(child.BranchSignature).Append(',');
                    }
                    sb.Length -= 1;
                    sb.Append(')');
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Changes whenever the branch's shape, kinds, texts or evaluations change.
        /// </summary>
        public string Hash
        {
            get
            {
                int hash = 17;
                foreach (INode n in DepthFirst)
                {
                    string s = n.PathSignature + "|" + n.Flavor.Name + "|" + n.Text + "|" + n.Evaluation;
                    foreach (char ch in s)
                    {
                        hash = unchecked(hash * 31 + ch);
                    }
                }
                return hash.ToString("x8");
            }
        }

        #endregion

        #region Text

        public string Text
        {
            get { return _text; }
        }

        internal void SetText(string text)
        {
            DBC.Require(text != null);
            _text = text;
        }

        /// <summary>
        /// A text "*Heading*body" has a heading; the heading is what stands between the stars.
        /// </summary>
        public string HeadingText
        {
            get
            {
                int end = HeadingEnd;
                return end < 0 ? string.Empty : _text.Substring(1, end - 1);
            }
        }

        public string BodyText
        {
            get
            {
                int end = HeadingEnd;
                return end < 0 ? _text : _text.Substring(end + 1);
            }
        }

        private int HeadingEnd
        {
            get { return _text.StartsWith("*") ? _text.IndexOf('*', 1) : -1; }
        }

        #endregion

        #region Values

        public Rating Evaluation
        {
            get { return _evaluation; }
        }

        public string EditPrompt
        {
            get { return _editPrompt; }
            set { _editPrompt = value; }
        }

        public string CustomGroup
        {
            get { return _customGroup; }
            set { _customGroup = value ?? string.Empty; }
        }

        public string CustomType
        {
            get { return _customType; }
            set { _customType = value ?? string.Empty; }
        }

        public string EssayType
        {
            get { return _essayType; }
        }

        public string ImageKey
        {
            get { return _imageKey; }
        }

        public string Hyperlink
        {
            get { return _hyperlink; }
        }

        public string RelativeHyperlink
        {
            get { return _relativeHyperlink; }
        }

        public string HyperlinkDescription
        {
            get { return _hyperlinkDescription; }
        }

        public bool OpenHyperlinkExternally
        {
            get { return _openHyperlinkExternally; }
        }

        internal void SetHyperlink(string relativeLink, string link, string description, bool openExternally)
        {
            _relativeHyperlink = relativeLink ?? string.Empty;
            _hyperlink = link ?? string.Empty;
            _hyperlinkDescription = description ?? string.Empty;
            _openHyperlinkExternally = openExternally;
        }

        public string Notes
        {
            get { return _notes; }
        }

        public int FontSizeDelta
        {
            get { return _fontSizeDelta; }
        }

        public bool IsPureImage
        {
            get { return _isPureImage; }
        }

        public bool Locked
        {
            get { return _locked; }
        }

        public bool MapLocked
        {
            get { return ((Node)MyRoot)._locked; }
        }

        /// <summary>
        /// The kinds that may still be added to the map when it is locked.
        /// </summary>
        public ICollection<NodeFlavor> MapLockedExcluded
        {
            get { return ((Node)MyRoot)._mapLockedExcluded; }
        }

        public object GetTag(string key)
        {
            object value;
            _tags.TryGetValue(key, out value);
            return value;
        }

        public void SetTag(string key, object value)
        {
            _tags[key] = value;
        }

        #endregion
    }
}
