using System;
using System.Collections.Generic;

using DesignByContract;

using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.SimpleModel;

namespace Ixrorio.SimpleModel.Implementation
{
    /// <summary>
    /// The boxes of a workspace and its maps (the boxes with no parent). Every change goes
    /// through the command manager as a command, so it can be undone and redone.
    /// </summary>
    public class WorkspaceModel
    {
        private List<Node> _nodes = new List<Node>();
        private List<Node> _roots = new List<Node>();
        private CommandManager _commands;

        /// <summary>
        /// The kinds MorphToNext steps through, in order.
        /// </summary>
        public static readonly NodeFlavor[] MorphOrder = {
            NodeFlavor.Claim, NodeFlavor.Reason, NodeFlavor.Objection, NodeFlavor.Contention,
            NodeFlavor.Case, NodeFlavor.GroundsChecker, NodeFlavor.Basis, NodeFlavor.Note };

        public WorkspaceModel(CommandManager commands)
        {
            DBC.Require(commands != null);
            _commands = commands;
        }

        public CommandManager CommandManager
        {
            get { return _commands; }
        }

        #region Contents

        /// <summary>
        /// The number of boxes in the workspace.
        /// </summary>
        public int Count
        {
            get { return _nodes.Count; }
        }

        public INode this[int index]
        {
            get { return _nodes[index]; }
        }

        public INode[] GetRootNodes()
        {
            return _roots.ToArray();
        }

        public IEnumerable<INode> Nodes
        {
            get { return _nodes.ToArray(); }
        }

        public IEnumerable<INode> RootNodes
        {
            get { return _roots.ToArray(); }
        }

        public int RootNodeCount
        {
            get { return _roots.Count; }
        }

        public bool Contains(INode node)
        {
            return _nodes.Contains(node as Node);
        }

        public IEnumerable<INode> FindAll(Predicate<INode> condition)
        {
            return _nodes.FindAll(delegate (Node n) { return condition(n); }).ToArray();
        }

        #endregion

        private void Do(string name, Action doIt, Action undoIt)
        {
            _commands.Execute(new DelegateCommand(name, doIt, undoIt));
        }

        private static Node N(INode node)
        {
            Node n = node as Node;
            DBC.Require(n != null);
            return n;
        }

        #region Places

        /// <summary>
        /// Where a box stands: under a parent (as a child or an annotation) or as a map.
        /// </summary>
        private struct Place
        {
            public Node Parent;
            public bool Annotation;
            public int Index;
        }

        private Place Take(Node n)
        {
            Place p;
            p.Parent = n.ParentNode;
            p.Annotation = n.IsAnnotation;
            if (p.Parent == null)
            {
                p.Index = _roots.IndexOf(n);
                if (p.Index >= 0)
                {
                    _roots.RemoveAt(p.Index);
                }
            }
            else
            {
                p.Index = n.Detach();
            }
            return p;
        }

        private void Put(Node n, Place p)
        {
            if (p.Parent == null)
            {
                _roots.Insert(p.Index < 0 ? _roots.Count : p.Index, n);
            }
            else if (p.Annotation)
            {
                p.Parent.InsertAnnotation(p.Index, n);
            }
            else
            {
                p.Parent.InsertChild(p.Index, n);
            }
        }

        private static Place At(Node parent, bool annotation, int index)
        {
            Place p;
            p.Parent = parent;
            p.Annotation = annotation;
            p.Index = index;
            return p;
        }

        /// <summary>
        /// A command that moves a box (and all below it) from where it stands to a place; a box
        /// outside the model is added to it, and one moved to nowhere is taken out.
        /// </summary>
        private void Move(string name, Node n, Place to, bool remove)
        {
            Place from = At(null, false, -1);
            List<Node> branch = new List<Node>();
            bool added = !_nodes.Contains(n);
            Do(name,
                delegate
                {
                    from = Take(n);
                    if (added)
                    {
                        _nodes.Add(n);
                    }
                    if (remove)
                    {
                        branch.Clear();
                        foreach (INode b in n.DepthFirst)
                        {
                            branch.Add((Node)b);
                            _nodes.Remove((Node)b);
                        }
                    }
                    else
                    {
                        Put(n, to);
                    }
                },
                delegate
                {
                    if (remove)
                    {
                        _nodes.AddRange(branch);
                    }
                    else
                    {
                        Take(n);
                    }
                    if (added)
                    {
                        _nodes.Remove(n);
                    }
                    else
                    {
                        Put(n, from);
                    }
                });
        }

        #endregion

        #region Creating and deleting

        /// <summary>
        /// A new map of one box. A compound box starts with one premise.
        /// </summary>
        public INode Create(NodeFlavor flavor)
        {
            return Create(flavor, true);
        }

        public INode Create(NodeFlavor flavor, bool withPremise)
        {
            Node n = new Node(flavor);
            Move("Create", n, At(null, false, -1), false);
            AddPremise(n, withPremise);
            return n;
        }

        public INode CreateChild(INode parent, NodeFlavor flavor)
        {
            return CreateChild(parent, flavor, parent.ChildCount, true);
        }

        /// <summary>
        /// A new box below the parent at the index. A compound box starts with one premise.
        /// </summary>
        public INode CreateChild(INode parent, NodeFlavor flavor, int index, bool withPremise)
        {
            Node p = N(parent);
            Node n = new Node(flavor);
            DBC.Require(p.CanAttach(n));
            DBC.Require(0 <= index && index <= p.ChildCount);

            _commands.StartBlock();
            Move("Create", n, At(p, false, index), false);
            AddPremise(n, withPremise);
            _commands.EndBlock();
            return n;
        }

        private void AddPremise(Node n, bool withPremise)
        {
            if (withPremise && n.IsCompound)
            {
                Move("Create", new Node(n.Flavor.DefaultChildFlavor), At(n, false, 0), false);
            }
        }

        /// <summary>
        /// A new grouping map of claims: below the root, levels of boxes, each box above the last
        /// level holding breadth boxes.
        /// </summary>
        public INode CreateGroupingMap(int levels, int breadth)
        {
            _commands.StartBlock();
            INode root = Create(NodeFlavor.Claim);
            Node r = (Node)root;
            Set("Map type", () => r._mapType, v => r._mapType = v, SimpleModelConstants.MAP_GROUPING);
            List<INode> level = new List<INode> { root };
            for (int i = 0; i < levels; ++i)
            {
                List<INode> next = new List<INode>();
                foreach (INode n in level)
                {
                    for (int k = 0; k < breadth; ++k)
                    {
                        next.Add(CreateChild(n, NodeFlavor.Claim));
                    }
                }
                level = next;
            }
            _commands.EndBlock();
            return root;
        }

        /// <summary>
        /// A new box that takes the place of the given one, which goes below it.
        /// </summary>
        public INode CreateParent(INode node, NodeFlavor flavor)
        {
            Node child = N(node);
            Node n = new Node(flavor);
            DBC.Require(n.CanAttach(child));

            _commands.StartBlock();
            Node parent = child.ParentNode;
            Place p = At(parent, child.IsAnnotation, parent == null ? _roots.IndexOf(child)
                : (child.IsAnnotation ? parent.AnnotationList : parent.Children).IndexOf(child));
            Move("Create", child, At(null, false, -1), false);
            Move("Create", n, p, false);
            Move("Create", child, At(n, false, 0), false);
            _commands.EndBlock();
            return n;
        }

        /// <summary>
        /// A new box annotating the given one.
        /// </summary>
        public INode CreateAnnotation(INode node, NodeFlavor flavor)
        {
            Node p = N(node);
            Node n = new Node(flavor);
            Move("Create", n, At(p, true, p.AnnotationList.Count), false);
            return n;
        }

        /// <summary>
        /// Take the box and everything below it out of the workspace.
        /// </summary>
        public void Delete(INode node)
        {
            Move("Delete", N(node), At(null, false, -1), true);
        }

        public void DeleteAll()
        {
            _commands.StartBlock();
            foreach (Node root in _roots.ToArray())
            {
                Delete(root);
            }
            _commands.EndBlock();
        }

        #endregion

        #region Structure

        public bool CanAttach(INode node, INode newParent)
        {
            return N(newParent).CanAttach(node);
        }

        /// <summary>
        /// Move the box (with all below it) under a new parent, at the index among its
        /// children; -1 puts it last.
        /// </summary>
        public void AttachToNewParent(INode node, INode newParent, int index)
        {
            Node n = N(node);
            Node p = N(newParent);
            DBC.Require(p.CanAttach(n));

            if (index < 0)
            {
                index = p.ChildCount - (n.ParentNode == p && !n.IsAnnotation ? 1 : 0);
            }
            Move("Attach", n, At(p, false, index), false);
        }

        /// <summary>
        /// The box (with all below it) becomes a map of its own.
        /// </summary>
        public void DetachFromParent(INode node)
        {
            Node n = N(node);
            if (n.ParentNode != null)
            {
                Move("Detach", n, At(null, false, -1), false);
            }
        }

        public void Annotate(INode node, INode annotation)
        {
            Node p = N(node);
            Move("Annotate", N(annotation), At(p, true, p.AnnotationList.Count), false);
        }

        /// <summary>
        /// Move the box to the index among its siblings.
        /// </summary>
        public void Push(INode node, int index)
        {
            Node n = N(node);
            DBC.Require(n.ParentNode != null && !n.IsAnnotation);
            DBC.Require(0 <= index && index < n.ParentNode.ChildCount);

            Move("Reorder", n, At(n.ParentNode, false, index), false);
        }

        #endregion

        #region Values

        /// <summary>
        /// A command that sets one value of a box, and sets the old value back on undo.
        /// </summary>
        private void Set<T>(string name, Func<T> get, Action<T> set, T value)
        {
            T old = get();
            Do(name, delegate { set(value); }, delegate { set(old); });
        }

        public void SetText(INode node, string text)
        {
            Node n = N(node);
            Set("Text", () => n.Text, n.SetText, text);
        }

        public void SetEvaluation(INode node, Rating value)
        {
            Node n = N(node);
            DBC.Require(n.Flavor.Valid(value));
            Set("Evaluate", () => n._evaluation, v => n._evaluation = v, value);
        }

        public void SetTint(INode node, int tint)
        {
            IFlavor f = N(node).Flavor;
            DBC.Require(f.CanTint);
            Set("Tint", () => f.Tint, v => f.Tint = v, tint);
        }

        public void SetImageKey(INode node, string key)
        {
            Node n = N(node);
            Set("Image", () => n._imageKey, v => n._imageKey = v, key ?? string.Empty);
        }

        public void SetHyperlink(INode node, string relativeLink, string link, string description, bool openExternally)
        {
            Node n = N(node);
            string[] old = { n.RelativeHyperlink, n.Hyperlink, n.HyperlinkDescription };
            bool oldExternally = n.OpenHyperlinkExternally;
            Do("Hyperlink",
                delegate { n.SetHyperlink(relativeLink, link, description, openExternally); },
                delegate { n.SetHyperlink(old[0], old[1], old[2], oldExternally); });
        }

        public void SetNodeNotes(INode node, string notes)
        {
            Node n = N(node);
            Set("Notes", () => n._notes, v => n._notes = v, notes ?? string.Empty);
        }

        public void SetEditPrompt(INode node, string prompt)
        {
            Node n = N(node);
            Set("Prompt", () => n._editPrompt, v => n._editPrompt = v, prompt);
        }

        public void SetFontSizeDelta(INode node, int delta)
        {
            Node n = N(node);
            Set("Font size", () => n._fontSizeDelta, v => n._fontSizeDelta = v, delta);
        }

        public void SetCustomType(INode node, string group, string type)
        {
            Node n = N(node);
            Set("Custom type", () => new string[] { n.CustomGroup, n.CustomType },
                v => { n.CustomGroup = v[0]; n.CustomType = v[1]; }, new string[] { group, type });
        }

        public void SetBasisType(INode node, string type)
        {
            IFlavor f = N(node).Flavor;
            Set("Basis type", () => f.BasisType, v => f.BasisType = v, type);
        }

        public void SetEssayType(INode node, string type)
        {
            Node n = N(node);
            Set("Essay type", () => n._essayType, v => n._essayType = v, type ?? string.Empty);
        }

        public void MarkAsPureImage(INode node, bool pure)
        {
            Node n = N(node);
            Set("Image", () => n._isPureImage, v => n._isPureImage = v, pure);
        }

        /// <summary>
        /// Lock or unlock a map: a locked map takes new boxes only of the excluded kinds.
        /// </summary>
        public void SetLocked(INode node, bool locked)
        {
            Node n = N(node);
            Set("Lock", () => n._locked, v => n._locked = v, locked);
        }

        public void SetEdgeStyle(INode node, IEdgeStyle style)
        {
            IFlavor f = N(node).Flavor;
            Set("Edge style", () => f.EdgeStyle, v => f.EdgeStyle = v, style.Clone());
        }

        public void SetBoxStyle(INode node, IBoxStyle style)
        {
            IFlavor f = N(node).Flavor;
            Set("Box style", () => f.BoxStyle, v => f.BoxStyle = v, style.Clone());
        }

        public void SetFillStyle(INode node, IFillStyle style)
        {
            IFlavor f = N(node).Flavor;
            Set("Fill style", () => f.FillStyle, v => f.FillStyle = v, style.Clone());
        }

        #endregion

        #region Kinds

        public bool CanMorphTo(INode node, NodeFlavor flavor)
        {
            return N(node).CanMorphTo(flavor);
        }

        /// <summary>
        /// Change the kind of a box. Its edit prompt belongs to the old kind and is cleared.
        /// </summary>
        public void MorphTo(INode node, NodeFlavor flavor)
        {
            DBC.Require(CanMorphTo(node, flavor));
            Morph(N(node), flavor);
        }

        private void Morph(Node n, NodeFlavor flavor)
        {
            Flavor old = n.FlavorObject;
            Flavor flavorNew = SimpleModel.Flavor.Create(flavor, n);
            string prompt = n._editPrompt;
            Do("Change box",
                delegate { n.SetFlavor(flavorNew); n._editPrompt = null; },
                delegate { n.SetFlavor(old); n._editPrompt = prompt; });
        }

        /// <summary>
        /// The kind after the box's own in MorphOrder that it can change into, or NONE.
        /// </summary>
        public NodeFlavor NextMorph(INode node)
        {
            int i = Array.IndexOf(MorphOrder, node.Flavor.AsEnum);
            for (int k = 1; k <= MorphOrder.Length; ++k)
            {
                NodeFlavor f = MorphOrder[(i + k + MorphOrder.Length) % MorphOrder.Length];
                if (CanMorphTo(node, f))
                {
                    return f;
                }
            }
            return NodeFlavor.NONE;
        }

        /// <summary>
        /// Reshape a map into another map type. Into an analysis map each reason or objection
        /// becomes a compound with one premise holding its text and its children; into any other
        /// type a compound with one premise becomes the plain reason or objection again.
        /// </summary>
        public INode MorphMap(INode root, int mapType)
        {
            Node r = N(root);
            _commands.StartBlock();
            Set("Map type", () => r._mapType, v => r._mapType = v, mapType);
            foreach (INode i in r.DepthFirstOrdered(false))
            {
                Node n = (Node)i;
                NodeFlavor f = n.Flavor.AsEnum;
                if (mapType == SimpleModelConstants.MAP_ANALYSIS && (f == NodeFlavor.Reason || f == NodeFlavor.Objection))
                {
                    Node premise = new Node(NodeFlavor.Claim);
                    Move("Create", premise, At(n, false, 0), false);
                    SetText(premise, n.Text);
                    SetText(n, string.Empty);
                    foreach (Node child in n.Children.ToArray())
                    {
                        if (child != premise)
                        {
                            Move("Attach", child, At(premise, false, premise.ChildCount), false);
                        }
                    }
                    Morph(n, f == NodeFlavor.Reason ? NodeFlavor.Case : NodeFlavor.GroundsChecker);
                }
                else if (mapType != SimpleModelConstants.MAP_ANALYSIS && n.IsCompound && n.ChildCount == 1)
                {
                    Node premise = n.Children[0];
                    Morph(n, f == NodeFlavor.Case ? NodeFlavor.Reason : NodeFlavor.Objection);
                    SetText(n, premise.Text);
                    foreach (Node child in premise.Children.ToArray())
                    {
                        Move("Attach", child, At(n, false, n.ChildCount), false);
                    }
                    Delete(premise);
                }
            }
            _commands.EndBlock();
            return r;
        }

        #endregion

        #region Evaluation

        public void ClearAllEvaluationsOnMap(INode node)
        {
            _commands.StartBlock();
            foreach (INode n in node.MyRoot.DepthFirst)
            {
                if (n.Evaluation != Rating.Unset)
                {
                    SetEvaluation(n, Rating.Unset);
                }
            }
            _commands.EndBlock();
        }

        /// <summary>
        /// Evaluate a map from its leaves up. Leaves keep the user's ratings. A compound is strong
        /// when all its premises are accepted, makes no difference when one is rejected, and is
        /// weak otherwise. Any other box with rated children that count for or against it (reasons,
        /// objections, bases) adds up their force, strong or solid 2, weak or shaky 1, with the
        /// signs of their kinds: a claim is accepted on a positive total, rejected on a negative
        /// and taken no stand on at zero; a reason or objection is strong, weak or makes no
        /// difference likewise.
        /// </summary>
        public void AutoEvaluateMap(INode node)
        {
            _commands.StartBlock();
            Evaluate(N(node.MyRoot));
            _commands.EndBlock();
        }

        private void Evaluate(Node n)
        {
            foreach (Node child in n.Children)
            {
                Evaluate(child);
            }
            Rating r = n.Evaluation;
            IFlavor f = n.Flavor;
            if (!f.CanRate || n.ChildCount == 0)
            {
                return;
            }
            if (f.IsCompound())
            {
                r = Rating.Strong;
                foreach (Node premise in n.Children)
                {
                    if (premise.Evaluation == Rating.Reject)
                    {
                        r = Rating.MakesNoDiff;
                        break;
                    }
                    if (premise.Evaluation != Rating.Accept)
                    {
                        r = Rating.Weak;
                    }
                }
            }
            else
            {
                int total = 0;
                bool rated = false;
                foreach (Node child in n.Children)
                {
                    if (child.Flavor.MySign != 0 && child.Evaluation != Rating.Unset)
                    {
                        rated = true;
                        total += child.Flavor.MySign * Force(child.Evaluation);
                    }
                }
                if (rated)
                {
                    bool assessment = f.Valid(Rating.Accept);
                    r = total > 0 ? (assessment ? Rating.Accept : Rating.Strong)
                        : total < 0 ? (assessment ? Rating.Reject : Rating.MakesNoDiff)
                        : (assessment ? Rating.TakeNoStand : Rating.Weak);
                }
            }
            if (r != n.Evaluation)
            {
                SetEvaluation(n, r);
            }
        }

        private static int Force(Rating r)
        {
            switch (r)
            {
                case Rating.Strong:
                case Rating.Accept:
                    return 2;
                case Rating.Weak:
                case Rating.Reject:
                    return 1;
                default:
                    return 0;
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// The names the script gives ratings (aliases share a value, so ToString may give any).
        /// </summary>
        public static readonly string[] RatingNames = {
            "Unset", "Accept", "Reject", "TakeNoStand", "Strong", "Weak", "MakesNoDiff" };

        /// <summary>
        /// The script that rebuilds the workspace: each map depth first, a box made by Create,
        /// CreateChild or CreateAnnotation into a variable n0, n1..., then its own lines, which
        /// act on the box last made. Premises are written as children, so a script compound is
        /// made without the premise Create adds.
        /// </summary>
        public List<IContentLine> ToScript(bool optimize)
        {
            List<IContentLine> lines = new List<IContentLine>();
            int count = 0;
            foreach (Node root in _roots)
            {
                Write(root, null, lines, ref count, optimize);
            }
            return lines;
        }

        private void Write(Node n, string parent, List<IContentLine> lines, ref int count, bool optimize)
        {
            string v = "n" + count++;
            lines.Add(parent == null ? ContentLine.Assign(v, "Create").Q(n.Flavor.Name)
                : ContentLine.Assign(v, n.IsAnnotation ? "CreateAnnotation" : "CreateChild").P(parent).Q(n.Flavor.Name));
            lines.AddRange(ToScript(n, v, optimize));
            foreach (Node a in n.AnnotationList)
            {
                Write(a, v, lines, ref count, optimize);
            }
            foreach (Node child in n.Children)
            {
                Write(child, v, lines, ref count, optimize);
            }
        }

        /// <summary>
        /// The lines that give a box, just made, its values; with optimize, values left at their
        /// defaults are not written.
        /// </summary>
        public List<IContentLine> ToScript(INode node, string variable, bool optimize)
        {
            Node n = N(node);
            List<IContentLine> lines = new List<IContentLine>();
            if (!optimize || n.Text != string.Empty)
            {
                lines.Add(ContentLine.Call("SetText").Q(n.Text));
            }
            if (n.Evaluation != Rating.Unset)
            {
                lines.Add(ContentLine.Call("SetEvaluation").Q(RatingNames[(int)n.Evaluation]));
            }
            lines.AddRange(n.Flavor.ToScript(optimize));
            if (n.ImageKey != string.Empty)
            {
                lines.Add(ContentLine.Call("SetImageKey").Q(n.ImageKey));
            }
            if (n.Hyperlink != string.Empty || n.RelativeHyperlink != string.Empty)
            {
                lines.Add(ContentLine.Call("SetHyperlink").Q(n.RelativeHyperlink).Q(n.Hyperlink)
                    .Q(n.HyperlinkDescription).P(n.OpenHyperlinkExternally.ToString()));
            }
            if (n.EditPrompt != null)
            {
                lines.Add(ContentLine.Call("SetEditPrompt").Q(n.EditPrompt));
            }
            if (n.CustomGroup != string.Empty || n.CustomType != string.Empty)
            {
                lines.Add(ContentLine.Call("SetCustomType").Q(n.CustomGroup).Q(n.CustomType));
            }
            if (n.FontSizeDelta != 0)
            {
                lines.Add(ContentLine.Call("SetFontSizeDelta").P(n.FontSizeDelta.ToString()));
            }
            if (n.Notes != string.Empty)
            {
                lines.Add(ContentLine.Call("SetNodeNotes").Q(n.Notes));
            }
            if (n.IsPureImage)
            {
                lines.Add(new ContentLine("MarkAsPureImage()"));
            }
            if (n.EssayType != string.Empty)
            {
                lines.Add(ContentLine.Call("SetEssayType").P(variable).Q(n.EssayType));
            }
            if (n.IsRoot && n._mapType != SimpleModelConstants.MAP_REASONING)
            {
                lines.Add(ContentLine.Call("SetMapType").P(variable).P(n._mapType.ToString()));
            }
            return lines;
        }

        #endregion
    }
}
