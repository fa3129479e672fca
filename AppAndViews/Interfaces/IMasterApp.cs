/*
 * Declares the central application contract, reached from views through IBasicView.App. It holds
 * the node tree as roots, all nodes and predicate searches, and runs ICommand objects through a
 * CommandManager. It offers operations to create, reattach, reorder, morph, rate, tint and style
 * nodes. It raises refresh events, tracks the essay and text views, and produces and runs scripts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IMasterApp : IAppBase
	{
		IGui Gui { get; }
		void Execute(ICommand cmd);
		void TrimSubsequentCommands();
		CommandManager CommandManager { get; }
		
		void RunScript(string script);
		/// <summary>
		/// Returns an ILoadFileMessage carrying error text and an OnLoadMessage, whereas
		/// LoadRemoteFile returns only a bool.
		/// </summary>
		ILoadFileMessage LoadFile(string path);

		/// <summary>
		/// GetRoots gives an array, while RootNodes and Nodes are IEnumerable sequences with the
		/// root count kept separately.
		/// </summary>
		INode[] GetRoots();
		IEnumerable<INode> Nodes { get; }
		/// <summary>
		/// The predicate is called per node, for example a lambda returning true for each node to
		/// keep.
		/// </summary>
		IEnumerable<INode> FindAll(Predicate<INode> condition);
		IEnumerable<INode> RootNodes { get; }
		int RootNodeCount { get; }

		/// <summary>
		/// Overloads add, in order, an insertion index and a forceLayout flag; DetachFromParent
		/// likewise has a forceLayout overload.
		/// </summary>
		void AttachToNewParent(INode node, INode newParent);
		void AttachToNewParent(INode node, INode newParent, int index);
		void AttachToNewParent(INode node, INode newParent, int index, bool forceLayout);
		void DetachFromParent(INode node);
		void DetachFromParent(INode node, bool forceLayout);

		void Annotate(INode node, INode annotation);
		/// <summary>
		/// Reorders a node either by a ReorderDirection or to an explicit index.
		/// </summary>
		void Push(INode node, ReorderDirection dir);
		void Push(INode node, int index);
		void PasteBelow(INode parent);
		/// <summary>
		/// Pairs with PasteBelow, as CanMorphTo pairs with MorphTo and CanChangeTypeTo with
		/// ChangeToCustomType.
		/// </summary>
		bool CanPasteBelow(INode parent);


		/// <summary>
		/// Each create method returns the new INode; CreateChild optionally takes an index, and
		/// CreateParent and CreateAnnotation relate the new node to an existing one.
		/// </summary>
		INode CreateBox(bool atDefaultLocation);
		INode Create(NodeFlavor flavor, bool atDefaultLocation);
		INode CreateChild(INode parent, NodeFlavor flavor);
		INode CreateChild(INode parent, NodeFlavor flavor, int index);
		INode CreateParent(INode node, NodeFlavor flavor);
		INode CreateAnnotation(INode node, NodeFlavor flavor);

		bool Contains(INode node);

		void SetText(INode node, string text);
		/// <summary>
		/// Several setters here take a repeatable flag; LastRepeatable exposes an IRepeatable whose
		/// Execute takes a target node.
		/// </summary>
		void SetImageKey(INode node, string imageKey, bool repeatable);
		IAppClipboard Clipboard { get; }

		void MorphTo(INode node, NodeFlavor flavor);
		bool CanMorphTo(INode node, NodeFlavor flavor);
		void MorphToNext(INode node);

		INode MorphMap(INode root, int mapType);

		void SetEvaluation(INode node, Rating value);
		void SetEvaluation(INode node, Rating value, bool repeatable);
		void ClearAllEvaluationsOnMap(INode node);
		void AutoEvaluateMap(INode node);

		void OnRefreshGui();
		/// <summary>
		/// The invalidateOnly flag mirrors IBasicView.Refresh(bool invalidateOnly).
		/// </summary>
		void OnRefreshAll(bool invalidateOnly);
		event RefreshActionsEventHandler RefreshAllActions;
		event RefreshActionsEventHandler RefreshUndoRedo;
		void OnSelectionChanged();
		void OnRefreshAllActions();
		void OnRefreshUndoRedo();

		/// <summary>
		/// StopPostCommandRefresh and SuspendLayouts are read-write flags any caller can set.
		/// </summary>
		bool StopPostCommandRefresh { get; set; }
		void DeleteAll();

		/// <summary>
		/// EssayView is settable, unlike the read-only TextView.
		/// </summary>
		IEssayView EssayView { get; set; }
		void ShowEssayPlanner();
		void Export(IView view, bool openFileAfterExport);

		ITextView TextView { get; }
		/// <summary>
		/// ITextView and IEssayView are both IAlliedView types.
		/// </summary>
		void UpdateAlliedViews(INode node, string heading, string body);
		
		void KeyDown(object sender, KeyEventArgs e);

		/// <summary>
		/// The delegate returns an OnLoadMessage; with several subscribers, invoking the multicast
		/// event yields only the last handler's return value.
		/// </summary>
		event ProcessActionShortcutKeysEventHandler ProcessActionShortcutKeys;

		int CountUndos { get; }

		string GetNewViewName();

		IRegister<IFactoryForView> RegistryViewFactories { get; }

		bool SuspendLayouts { get; set; }

		void ChangeTint(INode node);
		void SetTint(INode node, int tint);
		void SetTint(INode node, int tint, bool repeatable);

		/// <summary>
		/// Returns script text; the five-argument overload adds optimise and image registration
		/// flags.
		/// </summary>
		string GetDuplicateScript(IView view, INode node, bool recursive);
		string GetDuplicateScript(IView view, INode node, bool recursive, bool optimise, bool includeImageRegistration);

		/// <summary>
		/// An ITemplate carries script text through Script and ToScript.
		/// </summary>
		void RunTemplateScript(ITemplate t);

		void ResetCommandManager();

		void DeleteNodeNoLayout(INode node);

		void DeleteEmptyCompound(INode node);
		void ResetUserPreferences();
		void LayoutAllViews(INode node);
		IRepeatable LastRepeatable { get; }

		string LastDecisionSummary { get; }
		bool LoadRemoteFile(string path);
		/// <summary>
		/// Custom types are identified by a group and type string pair, the same pair
		/// ITemplate.Register takes.
		/// </summary>
		bool CanChangeTypeTo(INode node, string group, string type);
		void ChangeToCustomType(INode node, string group, string type);

		void SetEditPrompt(INode node, string prompt);
		void SetHyperlink(INode node, string relativeLink, string link, string description, bool useExternally);
		void SetFontSizeDelta(INode node, int delta);
		void ChangeToBasisType(INode node, string type);

		/// <summary>
		/// Style setters come in three shapes: a style object, that object with a recursive flag,
		/// or raw values such as an outline name, pen width and int RGB value.
		/// </summary>
		void SetEdgeStyle(INode node, IEdgeStyle style);
		void SetEdgeStyle(INode node, IEdgeStyle style, bool recursive);
		void SetEdgeStyle(INode node, string layout, string head, string tail, bool spreadChildEdges);
		void SetBoxStyle(INode node, IBoxStyle style);
		void SetBoxStyle(INode node, IBoxStyle style, bool recursive);
		void SetBoxStyle(INode node, string outline, float penWidth, int outlineRgbVal);
		void SetBoxOutline(INode node, string style, float penWidth, int rgbVal, bool show);
		void SetFillStyle(INode node, IFillStyle style);
		void SetFillStyle(INode node, IFillStyle style, bool recursive);
		void SetBoxFill(INode node, int rgbVal, bool show);

		/// <summary>
		/// These per-attribute setters change one property with a typed value (Color, EdgeLayout,
		/// EdgePointer) plus a recursive flag.
		/// </summary>
		void SetBoxOutlineStyle(INode node, OutlineStyle style, bool recursive);
		void SetBoxOutlineColor(INode node, Color color, bool recursive);
		void SetBoxOutlineWidth(INode node, float penWidth, bool recursive);
		void SetBoxOutlineShow(INode node, bool show, bool recursive);
		void SetBoxFillColor(INode node, Color color, bool recursive);
		void SetBoxFillShow(INode node, bool show, bool recursive);
		void SetEdgeStyleLayout(INode node, EdgeLayout layout, bool recursive);
		void SetEdgeStyleHead(INode node, EdgePointer edgePointer, bool recursive);
		void SetEdgeStyleTail(INode node, EdgePointer edgePointer, bool recursive);
		void SetEdgeStyleSpread(INode node, bool isSpread, bool recursive);

		void GenerateDecisionSummary(INode node, bool includeAnalysis, bool refreshOnly);

		void SetNodeNotes(INode node, string notes);

		void CopyDecisionSummary();

		
		/// <summary>
		/// Search state and commands come from the IStringFinder returned here.
		/// </summary>
		IStringFinder Finder { get; }
		void OpenExternalProductFile(IExternalFile file);
		string MakeLocalLinksRelativeTo(string relativeTo);
	}
}
