/*
 * Declares the model as the views see it: nodes with their tree links and texts, and the flavor
 * that decides what a node may become, hold or be rated. It also declares three styles (edge, box,
 * fill), each able to clone itself and append script lines, and the script line with its renaming
 * operations. In the shown code, the bundle wizard walks nodes through Text and GetChildren,
 * ControllerNode follows Parent, MyRoot, the indexer and the traversals, and BoxStyle implements
 * IBoxStyle.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.SimpleModel.Interfaces
{
    public interface IText
    {
        string Text { get; }
    }

    /// <summary>
    /// A box of a map.
    /// </summary>
    public interface INode : IText
    {
        IFlavor Flavor { get; }
        /// <summary>
        /// ControllerNode treats a null Parent as the mark of a root.
        /// </summary>
        INode Parent { get; }
        INode MyRoot { get; }
        /// <summary>
        /// ControllerNode reads children by index from 0 up to ChildCount minus 1, so the indexer
        /// and ChildCount must agree.
        /// </summary>
        INode this[int index] { get; }
        int ChildCount { get; }
        IEnumerable<INode> GetChildren();
        IEnumerable<INode> Annotations { get; }
        /// <summary>
        /// ControllerNode keeps only the nodes of this sequence that its view contains.
        /// </summary>
        IEnumerable<INode> DepthFirst { get; }
        IEnumerable<INode> DepthFirstOrdered(bool includeAnnotations);
        INode GetNextForBreadthFirst();
        INode GetPreviousForBreadthFirst();

        string HeadingText { get; }
        string BodyText { get; }
        string PathSignature { get; }
        string BranchSignature { get; }
        string Hash { get; }
        int Level { get; }
        int MyMapType { get; }

        bool IsAnnotation { get; }
        bool IsCompound { get; }
        /// <summary>
        /// ControllerNode's CanShowHideChildren counts only the children for which this is false.
        /// </summary>
        bool IsInternal { get; }
        bool IsIsolated { get; }
        bool IsLeaf { get; }
        bool IsRoot { get; }
        bool IsOldestSibling { get; }
        bool IsYoungestSibling { get; }
        bool IsPureImage { get; }
        bool Locked { get; }
        bool MapLocked { get; }
        ICollection<NodeFlavor> MapLockedExcluded { get; }

        Rating Evaluation { get; }
        string EditPrompt { get; set; }
        string CustomGroup { get; set; }
        string CustomType { get; set; }
        string EssayType { get; }
        string ImageKey { get; }
        string Hyperlink { get; }
        string RelativeHyperlink { get; }
        string HyperlinkDescription { get; }
        bool OpenHyperlinkExternally { get; }
        string Notes { get; }
        int FontSizeDelta { get; }

        object GetTag(string key);
        void SetTag(string key, object value);
    }

    /// <summary>
    /// What a node's kind decides.
    /// </summary>
    public interface IFlavor
    {
        string Name { get; }
        NodeFlavor AsEnum { get; }
        NodeFlavor DefaultChildFlavor { get; }
        bool CanRate { get; }
        bool Valid(Rating rating);
        int MySign { get; }
        string EdgeText { get; }
        int Repetition { get; }
        bool IsCompound();
        bool CanMorphTo(NodeFlavor flavor);
        bool CanAttachAsChild(NodeFlavor childFlavor);
        bool CanAttachAsParent(NodeFlavor parentFlavor);
        bool IncludeInTraversal { get; }
        INode GetPasteBelowTarget();

        bool CanTint { get; }
        bool IsTinted { get; }
        int Tint { get; set; }
        int NextTint { get; }
        int DefaultTint { get; }
        bool CanSetImage { get; }
        string TooltipKey { get; }
        string BasisType { get; set; }

        IEdgeStyle EdgeStyle { get; set; }
        IBoxStyle BoxStyle { get; set; }
        IFillStyle FillStyle { get; set; }
        List<IContentLine> ToScript(bool optimize);
    }

    public interface IEdgeStyle
    {
        EdgeLayout Layout { get; set; }
        EdgePointer Head { get; set; }
        EdgePointer Tail { get; set; }
        bool IsSpread { get; set; }
        IEdgeStyle Clone();
        /// <summary>
        /// Like IBoxStyle's AppendScript, this receives the optimize flag that BoxStyle uses to
        /// skip a line equal to its default.
        /// </summary>
        void AppendScript(List<IContentLine> content, bool optimize);
    }

    public interface IBoxStyle
    {
        OutlineStyle Style { get; set; }
        float PenWidth { get; set; }
        Color Color { get; set; }
        bool Show { get; set; }
        /// <summary>
        /// BoxStyle's Clone builds a new object from the four values, so changing the copy leaves
        /// the original as it was.
        /// </summary>
        IBoxStyle Clone();
        /// <summary>
        /// BoxStyle's version adds one box_style line, or none when optimize is set and the style
        /// equals its default.
        /// </summary>
        void AppendScript(List<IContentLine> content, bool optimize);
    }

    public interface IFillStyle
    {
        Color Color { get; set; }
        bool Show { get; set; }
        IFillStyle Clone();
        void AppendScript(List<IContentLine> content, bool optimize);
    }

    /// <summary>
    /// One line of a map script.
    /// </summary>
    public interface IContentLine
    {
        string Indent { get; }
        void SetIndent(int i);
        LineType LineType { get; }
        bool HasMethod { get; }
        List<string> Parameters { get; }
        bool AppendParameter(string p);
        string VariableName { get; set; }
        string MethodName { get; set; }
        string Condition { get; set; }
        void QuoteParameter(int i);
        void ReplaceParameter(string from, string to);
        bool RenameMethod(string from, string to);
        void RenameMethodAndInsertParameter(string from, string to, int i, string p);
        void RenameParameter(string from, string to);
        void RenameVariable(string from, string to);
    }
}
