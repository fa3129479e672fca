using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Commands;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Implementation;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// The application object of one window: the workspace of maps and every change to it, each
	/// made as a command through the CommandManager so it can be undone; the views that show it;
	/// and the document it is saved to (MasterApp.Documents.cs).
	/// </summary>
	public partial class MasterApp : IMasterApp, IAppGui, IAppBase
	{
		private class Clip : IAppClipboard
		{
			private string script;

			public bool IsEmpty
			{
				get { return string.IsNullOrEmpty(script); }
			}

			public string Script
			{
				get { return script; }
				set { script = value; }
			}
		}

		/// <summary>
		/// A change recorded to be made again on other boxes.
		/// </summary>
		private class Repeatable : IRepeatable
		{
			private Predicate<INode> appliesTo;
			private Action<INode> execute;
			private Image image;

			public Repeatable(Predicate<INode> appliesTo, Action<INode> execute, Image image)
			{
				this.appliesTo = appliesTo;
				this.execute = execute;
				this.image = image;
			}

			public bool AppliesTo(INode node)
			{
				return node != null && appliesTo(node);
			}

			public void Execute(INode node)
			{
				execute(node);
			}

			public Image Image
			{
				get { return image; }
			}
		}

		private static ScriptFileGovernor scriptFileGovernor = new ScriptFileGovernor();

		private IInstanceManager instanceManager;
		private IGui gui;
		private CommandManager commandManager = new CommandManager();
		private WorkspaceModel model;
		private Dictionary<INode, INode> shown = new Dictionary<INode, INode>();
		private ScriptManager scriptManager;
		private Clip clipboard = new Clip();
		private StringFinder finder;
		private Registry<IFactoryForView> viewFactories = new Registry<IFactoryForView>();
		private List<IView> views = new List<IView>();
		private List<IAlliedView> alliedViews = new List<IAlliedView>();
		private IView currentView;
		private IEssayView essayView;
		private ITextView textView;
		private INode current;
		private IRepeatable lastRepeatable;
		private string lastDecisionSummary = string.Empty;
		private bool stopPostCommandRefresh;
		private bool suspendLayouts;
		private bool scripting;
		private bool atDefaultLocation = true;

		public event RefreshActionsEventHandler RefreshAllActions;
		public event RefreshActionsEventHandler RefreshUndoRedo;
		public event SelectionChangedHandler SelectionChanged;
		public event ProcessActionShortcutKeysEventHandler ProcessActionShortcutKeys;

		/// <summary>
		/// An app with no window, for templates, tools and tests.
		/// </summary>
		public MasterApp(IInstanceManager instanceManager)
			: this(instanceManager, null)
		{
		}

		public MasterApp(IInstanceManager instanceManager, IGui gui)
		{
			this.instanceManager = instanceManager;
			this.gui = gui;
			model = new WorkspaceModel(commandManager);
			finder = new StringFinder(this);
			commandManager.Changed += delegate { isDirty = true; };
		}

		#region Parts

		public IGui Gui
		{
			get { return gui; }
			set { gui = value; }
		}

		public IInstanceManager InstanceManager
		{
			get { return instanceManager; }
		}

		public IInstanceServices InstanceServices
		{
			get { return this; }
		}

		public CommandManager CommandManager
		{
			get { return commandManager; }
		}

		public ScriptManager ScriptManager
		{
			get
			{
				if (scriptManager == null)
					scriptManager = new ScriptManager(this);
				return scriptManager;
			}
		}

		public static ScriptFileGovernor ScriptFileGovernor
		{
			get { return scriptFileGovernor; }
		}

		public ITemplateManager TemplateMgr
		{
			get { return instanceManager.TemplateManager; }
		}

		public IAppClipboard Clipboard
		{
			get { return clipboard; }
		}

		public IStringFinder Finder
		{
			get { return finder; }
		}

		public IRegister<IFactoryForView> RegistryViewFactories
		{
			get { return viewFactories; }
		}

		public IMasterApp GetIMasterApp()
		{
			return this;
		}

		#endregion

		#region Workspace

		public WorkspaceModel Model
		{
			get { return model; }
		}

		/// <summary>
		/// The number of boxes.
		/// </summary>
		public int Count
		{
			get { return model.Count; }
		}

		public INode[] GetRoots()
		{
			return model.GetRootNodes();
		}

		public IEnumerable<INode> RootNodes
		{
			get { return model.RootNodes; }
		}

		public int RootNodeCount
		{
			get { return model.RootNodeCount; }
		}

		public bool IsWorkspaceEmpty
		{
			get { return model.RootNodeCount == 0; }
		}

		public IEnumerable<INode> Nodes
		{
			get { return model.Nodes; }
		}

		public IEnumerable<INode> FindAll(Predicate<INode> condition)
		{
			return model.FindAll(condition);
		}

		public bool Contains(INode node)
		{
			return model.Contains(node);
		}

		/// <summary>
		/// The selected box: the current view's selection, or with no view the box last made or
		/// found.
		/// </summary>
		public INode CurrentAbstraction
		{
			get
			{
				if (currentView != null)
					return currentView.SelectedAbstraction;
				return Contains(current) ? current : null;
			}
		}

		public IView CurrentView
		{
			get { return currentView; }
			set { currentView = value; }
		}

		public IView View
		{
			get { return currentView; }
		}

		#endregion

		#region Commands

		public void Execute(ICommand cmd)
		{
			commandManager.Execute(cmd);
			SyncViews(new INode[0]);
			PostCommand();
		}

		private void PostCommand()
		{
			if (!stopPostCommandRefresh && !scripting)
			{
				OnRefreshUndoRedo();
				OnRefreshAllActions();
			}
		}

		public void TrimSubsequentCommands()
		{
			commandManager.TrimSubsequentCommands();
		}

		/// <summary>
		/// Changes made until EndBlock undo as one.
		/// </summary>
		public void StartBlock()
		{
			commandManager.StartBlock();
		}

		public void EndBlock()
		{
			commandManager.EndBlock();
			PostCommand();
		}

		public bool CanUndo
		{
			get { return commandManager.CanUndo; }
		}

		public bool CanRedo
		{
			get { return commandManager.CanRedo; }
		}

		public void Undo()
		{
			commandManager.Undo();
			SyncViews(null);
			PostCommand();
		}

		public void Redo()
		{
			commandManager.Redo();
			SyncViews(null);
			PostCommand();
		}

		public int CountUndos
		{
			get { return commandManager.CountUndos; }
		}

		public void ResetCommandManager()
		{
			commandManager.Reset();
			isDirty = false;
			PostCommand();
		}

		public bool StopPostCommandRefresh
		{
			get { return stopPostCommandRefresh; }
			set { stopPostCommandRefresh = value; }
		}

		public bool SuspendLayouts
		{
			get { return suspendLayouts; }
			set { suspendLayouts = value; }
		}

		/// <summary>
		/// Runs a map script (a template's, a pasted branch's, a document's) as one change. A
		/// script writes the premises of a compound box as its children, so boxes made while it
		/// runs come without the premise Create adds.
		/// </summary>
		public void RunScript(string script)
		{
			StartBlock();
			scripting = true;
			try
			{
				ScriptManager.RunMapScript(script);
			}
			finally
			{
				scripting = false;
				EndBlock();
				SyncViews(null);
				ScriptManager.Map.RunViewCalls();
			}
		}

		public void RunTemplateScript(ITemplate t)
		{
			StartBlock();
			RunScript(t.Script);
			if (t.EditPrompt != null && CurrentAbstraction != null)
				SetEditPrompt(CurrentAbstraction, t.EditPrompt);
			EndBlock();
		}

		/// <summary>
		/// Called from scripts for images written with EmbeddableImage.AsString.
		/// </summary>
		public EmbeddableImage StringToImage(string guid, string imageAsString)
		{
			return new EmbeddableImage(new System.Drawing.Imaging.ImageFormat(new Guid(guid)), imageAsString);
		}

		#endregion

		#region Views follow the model

		/// <summary>
		/// Shows the model's change in every view: boxes new to the views are added (the last of
		/// them becomes the selected box), boxes gone are deleted, boxes under a new parent are
		/// moved, and the boxes named are updated (with none named, as after an undo or redo,
		/// the views are refreshed whole); then the maps are laid out again.
		/// </summary>
		private void SyncViews(IEnumerable<INode> updated)
		{
			if (scripting)
				return;
			Dictionary<INode, INode> now = new Dictionary<INode, INode>();
			foreach (INode node in model.Nodes)
				now[node] = node.Parent;
			foreach (INode node in shown.Keys)
				if (!now.ContainsKey(node))
					foreach (IView view in views)
						view.DeleteItem(node);
			foreach (INode node in model.Nodes)
			{
				INode parent;
				bool known = shown.TryGetValue(node, out parent);
				if (!known)
					current = node;
				foreach (IView view in views)
				{
					if (!known)
						view.Add(node, SelectAfterAdd.Select, atDefaultLocation);
					else if (parent != node.Parent)
						view.Detach(node);
					if ((!known || parent != node.Parent) && node.Parent != null)
						view.Attach(node);
				}
			}
			shown = now;
			if (updated == null)
				foreach (IView view in views)
					view.Refresh(false);
			else
				foreach (INode node in updated)
					if (now.ContainsKey(node))
						foreach (IView view in views)
							view.Update(node);
			foreach (INode root in model.GetRootNodes())
				LayoutAllViews(root);
			if (model.Count == 0)
				LayoutAllViews(null);
			RefreshAlliedViews();
		}

		#endregion

		#region Creating

		public INode Create(NodeFlavor flavor)
		{
			return Create(flavor, true);
		}

		/// <summary>
		/// A new map; not at the default location, the views place it in the middle of the window.
		/// </summary>
		public INode Create(NodeFlavor flavor, bool atDefaultLocation)
		{
			this.atDefaultLocation = atDefaultLocation;
			INode node = model.Create(flavor, !scripting);
			Made(node);
			this.atDefaultLocation = true;
			return node;
		}

		/// <summary>
		/// While a script runs the views wait for its end, when its last box is selected.
		/// </summary>
		private INode Made(INode node)
		{
			SyncViews(new INode[0]);
			if (scripting)
				current = node;
			else
				Select(node);
			PostCommand();
			return node;
		}

		public INode CreateBox(bool atDefaultLocation)
		{
			return Create(NodeFlavor.Claim, atDefaultLocation);
		}

		public INode CreateChild(INode parent, NodeFlavor flavor)
		{
			return CreateChild(parent, flavor, parent.ChildCount);
		}

		public INode CreateChild(INode parent, NodeFlavor flavor, int index)
		{
			return Made(model.CreateChild(parent, flavor, index, !scripting));
		}

		public INode CreateAnnotation(INode node, NodeFlavor flavor)
		{
			return Made(model.CreateAnnotation(node, flavor));
		}

		public INode CreateParent(INode node, NodeFlavor flavor)
		{
			return Made(model.CreateParent(node, flavor));
		}

		public INode CreateGroupingMap(int levels, int breadth)
		{
			return Made(model.CreateGroupingMap(levels, breadth));
		}

		#endregion

		#region Moving and deleting

		private void Changed(INode node)
		{
			SyncViews(node == null ? new INode[0] : new INode[] { node });
			PostCommand();
		}

		public void AttachToNewParent(INode node, INode newParent)
		{
			AttachToNewParent(node, newParent, -1);
		}

		public void AttachToNewParent(INode node, INode newParent, int index)
		{
			AttachToNewParent(node, newParent, index, true);
		}

		/// <summary>
		/// Nothing happens where the new parent does not take the box.
		/// </summary>
		public void AttachToNewParent(INode node, INode newParent, int index, bool forceLayout)
		{
			if (!model.CanAttach(node, newParent))
				return;
			bool suspended = suspendLayouts;
			suspendLayouts |= !forceLayout;
			model.AttachToNewParent(node, newParent, index);
			Changed(null);
			suspendLayouts = suspended;
		}

		public void DetachFromParent(INode node)
		{
			DetachFromParent(node, true);
		}

		public void DetachFromParent(INode node, bool forceLayout)
		{
			bool suspended = suspendLayouts;
			suspendLayouts |= !forceLayout;
			model.DetachFromParent(node);
			Changed(null);
			suspendLayouts = suspended;
		}

		public void Annotate(INode node, INode annotation)
		{
			model.Annotate(node, annotation);
			Changed(null);
		}

		public void Push(INode node, ReorderDirection dir)
		{
			if (node.Parent == null || node.IsAnnotation)
				return;
			int index = ((Node)node.Parent).IndexOf(node);
			Push(node, dir == ReorderDirection.Left || dir == ReorderDirection.Up ? index - 1 : index + 1);
		}

		/// <summary>
		/// Only a child moves among its siblings; an index past either end changes nothing.
		/// </summary>
		public void Push(INode node, int index)
		{
			if (node.Parent == null || node.IsAnnotation || index < 0 || index >= node.Parent.ChildCount)
				return;
			model.Push(node, index);
			Changed(null);
		}

		public bool CanDelete(bool recursive)
		{
			return CurrentAbstraction != null;
		}

		/// <summary>
		/// Deletes the selected box, with all below it when recursive; otherwise its children
		/// stay, as maps of their own.
		/// </summary>
		public void Delete(bool recursive)
		{
			INode node = CurrentAbstraction;
			if (node == null)
				return;
			StartBlock();
			if (!recursive)
				foreach (INode child in new List<INode>(node.GetChildren()))
					model.DetachFromParent(child);
			current = node.Parent;
			model.Delete(node);
			EndBlock();
			Changed(null);
		}

		public void DeleteNodeNoLayout(INode node)
		{
			bool suspended = suspendLayouts;
			suspendLayouts = true;
			model.Delete(node);
			Changed(null);
			suspendLayouts = suspended;
		}

		public void DeleteEmptyCompound(INode node)
		{
			if (node != null && node.IsCompound && node.ChildCount == 0 && model.Contains(node))
			{
				model.Delete(node);
				Changed(null);
			}
		}

		public void DeleteAll()
		{
			model.DeleteAll();
			Changed(null);
		}

		#endregion

		#region Clipboard

		public bool CanCopy(bool recursive)
		{
			return CurrentAbstraction != null;
		}

		public bool CanCut(bool recursive)
		{
			return CanDelete(recursive);
		}

		public void Copy(bool recursive)
		{
			clipboard.Script = GetDuplicateScript(currentView, CurrentAbstraction, recursive, false, true);
		}

		public void Cut(bool recursive)
		{
			Copy(recursive);
			Delete(recursive);
		}

		public bool CanPaste
		{
			get { return !clipboard.IsEmpty; }
		}

		/// <summary>
		/// The clipboard's branches come in as new maps.
		/// </summary>
		public void Paste()
		{
			RunScript(clipboard.Script);
		}

		public bool CanPasteBelow(INode parent)
		{
			return CanPaste && parent != null && parent.Flavor.GetPasteBelowTarget() != null;
		}

		/// <summary>
		/// The clipboard's branches go below the box (or the box its flavour names for it).
		/// </summary>
		public void PasteBelow(INode parent)
		{
			INode target = parent.Flavor.GetPasteBelowTarget();
			List<INode> before = new List<INode>(model.GetRootNodes());
			StartBlock();
			RunScript(clipboard.Script);
			foreach (INode root in model.GetRootNodes())
				if (!before.Contains(root))
					AttachToNewParent(root, target);
			EndBlock();
		}

		#endregion

		#region Values

		public void SetText(INode node, string text)
		{
			model.SetText(node, text);
			if (!scripting)
				foreach (IView view in views)
					view.RefreshText(node);
			Changed(node);
		}

		public void SetEvaluation(INode node, Rating value)
		{
			SetEvaluation(node, value, false);
		}

		/// <summary>
		/// Only a rating the box's flavour takes is set.
		/// </summary>
		public void SetEvaluation(INode node, Rating value, bool repeatable)
		{
			if (!node.Flavor.Valid(value))
				return;
			model.SetEvaluation(node, value);
			Changed(node);
			if (repeatable)
				lastRepeatable = new Repeatable(delegate(INode n) { return n.Flavor.Valid(value); },
					delegate(INode n) { SetEvaluation(n, value); }, null);
		}

		public void ClearAllEvaluationsOnMap(INode node)
		{
			model.ClearAllEvaluationsOnMap(node);
			SyncViews(null);
			PostCommand();
		}

		public void AutoEvaluateMap(INode node)
		{
			model.AutoEvaluateMap(node);
			SyncViews(null);
			PostCommand();
		}

		public void ChangeTint(INode node)
		{
			SetTint(node, node.Flavor.NextTint);
		}

		public void SetTint(INode node, int tint)
		{
			SetTint(node, tint, false);
		}

		/// <summary>
		/// Only a box whose flavour takes a tint is tinted.
		/// </summary>
		public void SetTint(INode node, int tint, bool repeatable)
		{
			if (!node.Flavor.CanTint)
				return;
			model.SetTint(node, tint);
			Changed(node);
			if (repeatable)
				lastRepeatable = new Repeatable(delegate(INode n) { return n.Flavor.CanTint; },
					delegate(INode n) { SetTint(n, tint); }, null);
		}

		public void SetImageKey(INode node, string key)
		{
			SetImageKey(node, key, false);
		}

		public void SetImageKey(INode node, string imageKey, bool repeatable)
		{
			model.SetImageKey(node, imageKey);
			Changed(node);
			if (repeatable)
				lastRepeatable = new Repeatable(delegate(INode n) { return n.Flavor.CanSetImage; },
					delegate(INode n) { SetImageKey(n, imageKey); }, ImageCache.GetImage(imageKey));
		}

		public IRepeatable LastRepeatable
		{
			get { return lastRepeatable; }
		}

		public void SetEditPrompt(INode node, string prompt)
		{
			model.SetEditPrompt(node, prompt);
			Changed(node);
		}

		public void SetHyperlink(INode node, string relativeLink, string link, string description, bool useExternally)
		{
			model.SetHyperlink(node, relativeLink, link, description, useExternally);
			Changed(node);
		}

		public void SetNodeNotes(INode node, string notes)
		{
			model.SetNodeNotes(node, notes);
			Changed(node);
		}

		public void SetFontSizeDelta(INode node, int delta)
		{
			model.SetFontSizeDelta(node, delta);
			Changed(node);
		}

		#endregion

		#region Kinds and types

		public bool CanMorphTo(INode node, NodeFlavor flavor)
		{
			return model.CanMorphTo(node, flavor);
		}

		/// <summary>
		/// Nothing happens where the box cannot become the kind.
		/// </summary>
		public void MorphTo(INode node, NodeFlavor flavor)
		{
			if (!model.CanMorphTo(node, flavor))
				return;
			model.MorphTo(node, flavor);
			Changed(node);
		}

		public void MorphToNext(INode node)
		{
			NodeFlavor next = model.NextMorph(node);
			if (next != NodeFlavor.NONE)
				MorphTo(node, next);
		}

		public INode MorphMap(INode root, int mapType)
		{
			INode result = model.MorphMap(root, mapType);
			SyncViews(null);
			PostCommand();
			// The ribbon shows the evaluation bars of the map's new kind.
			OnSelectionChanged();
			return result;
		}

		/// <summary>
		/// The map becomes an analysis map (a jumble), and back into a reasoning map.
		/// </summary>
		public INode JumbleMap(INode root)
		{
			return MorphMap(root, SimpleModelConstants.MAP_ANALYSIS);
		}

		public INode UnJumbleMap(INode root)
		{
			return MorphMap(root, SimpleModelConstants.MAP_REASONING);
		}

		public void SetBasisType(INode node, string type)
		{
			model.SetBasisType(node, type);
			Changed(node);
		}

		/// <summary>
		/// The box becomes a basis box of the type, with the type's image (registered under
		/// the type's name).
		/// </summary>
		public void ChangeToBasisType(INode node, string type)
		{
			StartBlock();
			if (node.Flavor.AsEnum != NodeFlavor.Basis)
				MorphTo(node, NodeFlavor.Basis);
			SetBasisType(node, type);
			if (ImageCache.ContainsImage(type))
				SetImageKey(node, type);
			EndBlock();
		}

		public void SetEssayType(INode node, string type)
		{
			model.SetEssayType(node, type);
			Changed(node);
		}

		public void SetCustomType(INode node, string group, string type)
		{
			model.SetCustomType(node, group, type);
			Changed(node);
		}

		public bool CanChangeTypeTo(INode node, string group, string type)
		{
			return CustomGroupManager.Contains(group, type)
				&& (node.Flavor.AsEnum == NodeFlavor.Custom || CanMorphTo(node, NodeFlavor.Custom));
		}

		/// <summary>
		/// The box becomes a custom box of the registered type, with the type's image
		/// (registered as "group-type").
		/// </summary>
		public void ChangeToCustomType(INode node, string group, string type)
		{
			StartBlock();
			if (node.Flavor.AsEnum != NodeFlavor.Custom)
				MorphTo(node, NodeFlavor.Custom);
			SetCustomType(node, group, type);
			if (ImageCache.ContainsImage(group + "-" + type))
				SetImageKey(node, group + "-" + type);
			EndBlock();
		}

		#endregion

		#region Styles

		private IEnumerable<INode> Targets(INode node, bool recursive)
		{
			return recursive ? node.DepthFirst : new INode[] { node };
		}

		public void SetEdgeStyle(INode node, IEdgeStyle style)
		{
			model.SetEdgeStyle(node, style);
			Changed(node);
		}

		public void SetEdgeStyle(INode node, IEdgeStyle style, bool recursive)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
				SetEdgeStyle(n, style);
			EndBlock();
		}

		public void SetEdgeStyle(INode node, string layout, string head, string tail, bool spreadChildEdges)
		{
			SetEdgeStyle(node, new EdgeStyle((EdgeLayout)Enum.Parse(typeof(EdgeLayout), layout),
				(EdgePointer)Enum.Parse(typeof(EdgePointer), head), (EdgePointer)Enum.Parse(typeof(EdgePointer), tail), spreadChildEdges));
		}

		private void ChangeEdgeStyle(INode node, bool recursive, Action<IEdgeStyle> change)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
			{
				IEdgeStyle style = n.Flavor.EdgeStyle.Clone();
				change(style);
				SetEdgeStyle(n, style);
			}
			EndBlock();
		}

		public void SetEdgeStyleLayout(INode node, EdgeLayout layout, bool recursive)
		{
			ChangeEdgeStyle(node, recursive, delegate(IEdgeStyle s) { s.Layout = layout; });
		}

		public void SetEdgeStyleHead(INode node, EdgePointer edgePointer, bool recursive)
		{
			ChangeEdgeStyle(node, recursive, delegate(IEdgeStyle s) { s.Head = edgePointer; });
		}

		public void SetEdgeStyleTail(INode node, EdgePointer edgePointer, bool recursive)
		{
			ChangeEdgeStyle(node, recursive, delegate(IEdgeStyle s) { s.Tail = edgePointer; });
		}

		public void SetEdgeStyleSpread(INode node, bool isSpread, bool recursive)
		{
			ChangeEdgeStyle(node, recursive, delegate(IEdgeStyle s) { s.IsSpread = isSpread; });
		}

		public void SetBoxStyle(INode node, IBoxStyle style)
		{
			model.SetBoxStyle(node, style);
			Changed(node);
		}

		public void SetBoxStyle(INode node, IBoxStyle style, bool recursive)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
				SetBoxStyle(n, style);
			EndBlock();
		}

		public void SetBoxStyle(INode node, string outline, float penWidth, int outlineRgbVal)
		{
			SetBoxOutline(node, outline, penWidth, outlineRgbVal, node.Flavor.BoxStyle.Show);
		}

		public void SetBoxOutline(INode node, string style, float penWidth, int rgbVal, bool show)
		{
			SetBoxStyle(node, new BoxStyle((OutlineStyle)Enum.Parse(typeof(OutlineStyle), style), penWidth,
				Color.FromArgb(255, Color.FromArgb(rgbVal)), show));
		}

		private void ChangeBoxStyle(INode node, bool recursive, Action<IBoxStyle> change)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
			{
				IBoxStyle style = n.Flavor.BoxStyle.Clone();
				change(style);
				SetBoxStyle(n, style);
			}
			EndBlock();
		}

		public void SetBoxOutlineStyle(INode node, OutlineStyle style, bool recursive)
		{
			ChangeBoxStyle(node, recursive, delegate(IBoxStyle s) { s.Style = style; });
		}

		public void SetBoxOutlineColor(INode node, Color color, bool recursive)
		{
			ChangeBoxStyle(node, recursive, delegate(IBoxStyle s) { s.Color = color; });
		}

		public void SetBoxOutlineWidth(INode node, float penWidth, bool recursive)
		{
			ChangeBoxStyle(node, recursive, delegate(IBoxStyle s) { s.PenWidth = penWidth; });
		}

		public void SetBoxOutlineShow(INode node, bool show, bool recursive)
		{
			ChangeBoxStyle(node, recursive, delegate(IBoxStyle s) { s.Show = show; });
		}

		public void SetFillStyle(INode node, IFillStyle style)
		{
			model.SetFillStyle(node, style);
			Changed(node);
		}

		public void SetFillStyle(INode node, IFillStyle style, bool recursive)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
				SetFillStyle(n, style);
			EndBlock();
		}

		public void SetBoxFill(INode node, int rgbVal, bool show)
		{
			SetFillStyle(node, new FillStyle(Color.FromArgb(255, Color.FromArgb(rgbVal)), show));
		}

		private void ChangeFillStyle(INode node, bool recursive, Action<IFillStyle> change)
		{
			StartBlock();
			foreach (INode n in Targets(node, recursive))
			{
				IFillStyle style = n.Flavor.FillStyle.Clone();
				change(style);
				SetFillStyle(n, style);
			}
			EndBlock();
		}

		public void SetBoxFillColor(INode node, Color color, bool recursive)
		{
			ChangeFillStyle(node, recursive, delegate(IFillStyle s) { s.Color = color; });
		}

		public void SetBoxFillShow(INode node, bool show, bool recursive)
		{
			ChangeFillStyle(node, recursive, delegate(IFillStyle s) { s.Show = show; });
		}

		#endregion

		#region Decision summary

		/// <summary>
		/// The map as text: each box with its evaluation, indented below its parent; with
		/// includeAnalysis the boxes that decide nothing (notes, annotations) come too.
		/// refreshOnly rebuilds the summary only when one was made before.
		/// </summary>
		public void GenerateDecisionSummary(INode node, bool includeAnalysis, bool refreshOnly)
		{
			if (refreshOnly && lastDecisionSummary == string.Empty)
				return;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (INode n in node.MyRoot.DepthFirstOrdered(includeAnalysis))
			{
				if (!includeAnalysis && n.Flavor.AsEnum == NodeFlavor.Note)
					continue;
				sb.Append(new string(' ', 2 * n.Level)).Append(n.Flavor.Name).Append(": ").Append(n.Text);
				if (n.Evaluation != Rating.Unset)
					sb.Append(" [").Append(n.Evaluation).Append(']');
				sb.Append("\r\n");
			}
			lastDecisionSummary = sb.ToString();
		}

		public string LastDecisionSummary
		{
			get { return lastDecisionSummary; }
		}

		public void CopyDecisionSummary()
		{
			if (lastDecisionSummary != string.Empty)
				System.Windows.Forms.Clipboard.SetText(lastDecisionSummary);
		}

		#endregion
	}
}
