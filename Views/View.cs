/*
 * Three layers of abstract base classes for views of an `INode` model. `View` tracks which view is
 * current and sends commands to the application. It also gives do-nothing defaults for most
 * optional view operations, so a subclass overrides only what it supports. `ViewNotInteractive`
 * fills in the abstract editing, keyboard, selection and panning members for read-only displays:
 * capability queries return false, key handlers do nothing, and editing or movement operations
 * throw. `ViewNoSeparateModel` also turns Add, DeleteItem and Update into no-ops. That leaves
 * `TypeName` as its only abstract member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DesignByContract;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;
using INode=Ixrorio.SimpleModel.Interfaces.INode;

namespace Ixrorio.Views
{
	#region class View

	/// <summary>
	/// A View is a basic view that has commands - so it is generative.
	/// as in being able to add items.
	/// </summary>
	public abstract class View : BasicView, IView
	{
		/// <summary>
		/// Assigned only through the protected `PrintManager` setter, which rejects null. Until a
		/// subclass sets it, the getter returns null.
		/// </summary>
		private IPrintManager printManager;

		/// <summary>
		/// Does nothing if this view is already current. Otherwise the outgoing view gets `OnExit`
		/// while it is still `App.CurrentView`, and only then is it replaced. The null check covers
		/// the first activation, when no view is current yet.
		/// </summary>
		public void MakeCurrent ()
		{
			if (App.CurrentView != this)
			{
				if (App.CurrentView != null)
					App.CurrentView.OnExit();
				App.CurrentView = this;
			}
		}

		/// <summary>
		/// Empty virtual bodies like this one are defaults. A view that does not override them
		/// silently ignores the request.
		/// </summary>
		public virtual void RefreshText (INode item)
		{
		}

		public virtual void Layout (INode root, bool selectionStable)
		{
		}

		/// <summary>
		/// Same as the two-argument overload but with a `repulse` flag. Both are empty here and
		/// must be overridden separately.
		/// </summary>
		public virtual void Layout (INode root, bool selectionStable, bool repulse)
		{
		}

		public virtual void LayoutOnce (INode root)
		{
		}


		public virtual void Detach(INode idea)
		{
		}

		public virtual void Attach(INode idea)
		{
		}

		public virtual void RefreshForLogging(Graphics g)
		{
		}


		#region Actions related to commands

		/// <summary>
		/// Views do not run commands themselves; each command is handed to `App.Execute`.
		/// </summary>
		public void Execute (ICommand c)
		{
			// A null command fails the contract check here, before it reaches the application.
			DBC.Require (c != null);
			App.Execute (c);
		}

		#endregion


		#region Event Handling

		/// <summary>
		/// These handlers have the (sender, args) shape of the Windows Forms mouse and drag event
		/// delegates. By default every mouse and drag event is ignored.
		/// </summary>
		public virtual void MouseDown (object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseMove (object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseUp (object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseWheel(object sender, MouseEventArgs e)
		{
		}

		public virtual void DragEnter (object sender, DragEventArgs e)
		{
		}

		public virtual void DragDrop (object sender, DragEventArgs e)
		{
		}

		public virtual void DragOver (object sender, DragEventArgs e)
		{
		}

		public virtual void DragLeave (object sender, EventArgs e)
		{
		}

		#endregion


		#region ZOOMING

		/// <summary>
		/// False pairs with the empty zoom methods below. A subclass that supports zooming should
		/// override this together with `RelativeZoom`, `ZoomToFitWorkspace` and `SetZoom`.
		/// </summary>
		public virtual bool CanZoom()
		{
			return false;
		}

		public virtual void RelativeZoom(float zoomStep)
		{
		}

		public virtual void ZoomToFitWorkspace(bool animate)
		{
		}

		public virtual void SetZoom(float z)
		{
		}

		#endregion
		
		public virtual void CopyAsImage(Specificity spec)
		{
		}

		public virtual void CopyAsBitmap(Specificity spec, bool forEssay)
		{
		}

		/// <summary>
		/// The default is the empty string, never null, so callers can use the result without a
		/// null check.
		/// </summary>
		public virtual string SelectedText
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// This overload, with a caret position, is separate from the abstract parameterless
		/// `EditSelection`. `ViewNotInteractive` throws from the parameterless one but inherits
		/// this empty one.
		/// </summary>
		public virtual void EditSelection(int caretPosition)
		{
		}

		/// <summary>
		/// Used to make sure that currently edited links get saved first if views switched.
		/// </summary>
		public virtual int ExitEditMode()
		{
			// The base view has no edit mode, so it reports 0.
			return 0;
		}

		/// <summary>
		/// A view with nothing to persist contributes an empty string.
		/// </summary>
		public virtual string ToPersistance()
		{
			return String.Empty;
		}

		/// <summary>
		/// Returns an empty string whatever the node and the `recursive` flag are.
		/// </summary>
		public virtual string GetScriptForCopyPaste(INode node, bool recursive)
		{
			return String.Empty;	
		}

		#region Printing

		public IPrintManager PrintManager
		{
			get { return printManager; }
			// Only subclasses can assign the print manager. Because null is rejected, once set it
			// can be replaced but never cleared.
			protected set 
			{
				DBC.Require(value != null);
				printManager = value;
			}
		}
	
		#endregion


		public virtual void PostLoadAction()
		{
		}
		
		/// <summary>
		/// Used when making a map and map of maps of this map.
		/// </summary>
		public virtual object GetLocation(INode node)
		{
			// Returns `Point.Empty`, which is (0,0), boxed as `object`. Passing it back to the
			// default `MoveNodeToLocation` has no effect.
			return Point.Empty;
		}

		/// <summary>
		/// Used when making a map and map of maps of this map.
		/// </summary>
		public virtual void MoveNodeToLocation(INode node, object loc)
		{
		}

		public virtual void SetSelection(INode item)
		{
		}

		public virtual void SetSelectionOnce(INode item)
		{
		}

		public virtual void UndoInEdit()
		{
		}

		/// <summary>
		/// False matches the empty `UndoInEdit`; `CanRedoInEdit` pairs with `RedoInEdit` the same
		/// way.
		/// </summary>
		public virtual bool CanUndoInEdit
		{
			get { return false; }
		}

		public virtual void RedoInEdit()
		{
		}

		public virtual bool CanRedoInEdit
		{
			get { return false; }
		}

		/// <summary>
		/// The appearance and per-node layout setters from here on are all empty by default.
		/// </summary>
		public virtual void SetBackgroundImage(EmbeddableImage image, bool animate)
		{
		}

		public virtual void SetOpacity(float opacity)
		{
		}

		public virtual void ShowPrintPagePreview(bool show, bool animate)
		{
		}

		public virtual void SetVisibility(double visibility)
		{
		}

		public virtual void ApplyUserPreferences(IUserPreferences u)
		{
		}

		public virtual void SetShowOutline(INode node, bool show)
		{
		}

		public virtual void SetLockHeading(INode node, bool lockHeading)
		{
		}

		public virtual void SetOrientation(INode node, string orientation)
		{
		}

		public virtual void HideChildren(INode node)
		{
		}

		public virtual void Minimize(INode node)
		{
		}

		public virtual void MoveNextTo(INode node, INode targetNode, Displacement d)
		{
		}

		public virtual void Find(string searchString, bool matchCase, bool next)
		{
		}

		public virtual void HighlightAll(string searchString, bool matchCase)
		{
		}

		public virtual void ClearHighlight()
		{
		}

		/// <summary>
		/// The general setter taking a `MapSeparation` and the three specific separation setters
		/// below are independent defaults. Overriding one does not route calls from the others.
		/// </summary>
		public virtual void SetSeparation(INode node, MapSeparation m, int val)
		{
		}

		public virtual void SetNodeHorizontalSeparation(INode node, int val)
		{
		}

		public virtual void SetBranchHorizontalSeparation(INode node, int val)
		{
		}

		public virtual void SetVerticalSeparation(INode node, int val)
		{
		}
		
		#region Implement Abstract members
		
		/// <summary>
		/// Every concrete view must implement these. The two subclasses below supply read-only
		/// versions of most of them.
		/// </summary>
		public abstract void OnExit();
		public abstract INode SelectedAbstraction { get; }
		public abstract void DeleteItem(INode node);
		public abstract void Add(INode node, SelectAfterAdd select, bool atDefaultLocation);
		public abstract void Update(INode node);
		public abstract void KeyDown(KeyEventArgs e);
		public abstract void KeyUp(object sender, KeyEventArgs e);
		public abstract void KeyPress(object sender, KeyPressEventArgs e);
		public abstract void Copy(bool recursive, bool structuredText);
		public abstract bool CanCopyOrDelete(bool recursive);
		public abstract bool CanPasteOnSelection { get; }
		public abstract void PasteAsReplacement();
		public abstract void PasteAsDuplicate(bool atDefaultLocation);
		public abstract bool CanDeleteSelection(bool recursive);
		public abstract void DeleteSelectionInEdit();
		public abstract void EditSelection();
		public abstract bool CanEditSelection();
		public abstract bool InEditMode { get; }
		public abstract void ReenterEditMode();
		public abstract string TypeName { get; }
		public abstract void MoveSelectionLeft();
		public abstract void MoveSelectionRight();
		public abstract void MoveSelectionUp();
		public abstract void MoveSelectionDown();
		public abstract void PanLeft();
		public abstract void PanRight();
		public abstract void PanUp();
		public abstract void PanDown();
		public abstract bool PerformingInvolvedAction { get; }
		
		#endregion
		
		/// <summary>
		/// Passes `app` and `name` unchanged to `BasicView`. `App`, used by `MakeCurrent` and
		/// `Execute`, is not declared in this class.
		/// </summary>
		public View(IMasterApp app, string name) : base(app, name)
		{	
		}
	}
	
	#endregion
	
	#region class ViewNotInteractive

	/// <summary>
	/// A ViewNotInteractive provides empty implementations of the Add, Delete, Move and KeyDown routines
	/// as appropriate for nonmodifying views, i.e. ones that simply provide alternative displays of the model.
	/// For example these implementations allow navigation around a map.
	/// </summary>
	public abstract class ViewNotInteractive : View
	{
		
		#region Do nothing versions of view noneditable actions
		
		/// <summary>
		/// Key events are swallowed silently, so typing into a read-only view changes nothing.
		/// </summary>
		public override void KeyDown (KeyEventArgs e)
		{
		}
		public override void KeyPress (object sender, KeyPressEventArgs e)
		{
		}
		public override void KeyUp (object sender, KeyEventArgs e)
		{
		}
		/// <summary>
		/// Text-editing operations throw instead of silently ignoring the call. The matching
		/// queries `CanEditSelection` and `InEditMode` report false.
		/// </summary>
		public override void DeleteSelectionInEdit ()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void EditSelection ()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void ReenterEditMode ()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		/// <summary>
		/// Throws, while `CanCopyOrDelete` returns false for both recursive and non-recursive
		/// copies.
		/// </summary>
		public override void Copy(bool recursive, bool structuredText)
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		/// <summary>
		/// False for both values of `recursive`.
		/// </summary>
		public override bool CanCopyOrDelete(bool recursive)
		{
			return false;
		}
		public override bool CanDeleteSelection(bool recursive)
		{
			return false;
		}
		public override bool CanEditSelection()
		{
			return false;
		}		
		public override bool CanPasteOnSelection
		{
			get { return false; }
		}
		public override bool InEditMode
		{
			get { return false; }
		}
		/// <summary>
		/// Keyboard selection movement throws in all four directions, even though `KeyDown` itself
		/// is a no-op here.
		/// </summary>
		public override void MoveSelectionDown()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void MoveSelectionLeft()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void MoveSelectionRight()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void MoveSelectionUp()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		/// <summary>
		/// There is no edit state to flush, so switching away through `MakeCurrent` needs no
		/// cleanup.
		/// </summary>
		public override void OnExit ()
		{
		}
		/// <summary>
		/// Panning throws in all four directions, like selection movement.
		/// </summary>
		public override void PanDown()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void PanLeft()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void PanRight()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void PanUp()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		/// <summary>
		/// Both paste variants throw, while `CanPasteOnSelection` is false.
		/// </summary>
		public override void PasteAsDuplicate(bool atDefaultLocation)
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		public override void PasteAsReplacement()
		{
			throw new Exception("This operation shouldn't occur. Nonmodifying views should not allow keyboard entry of text when selected.");
		}
		/// <summary>
		/// A read-only view never exposes a selection, so callers always receive null here.
		/// </summary>
		public override INode SelectedAbstraction
		{
			get { return null; }
		}
		public override bool PerformingInvolvedAction
		{
			// A read-only view takes no drags or edits, so it is never in the middle of one.
			get { return false; }
		}
		
		#endregion
			
		/// <summary>
		/// `Add`, `DeleteItem`, `Update` and `TypeName` are still abstract at this level, so
		/// concrete read-only views must supply them.
		/// </summary>
		public ViewNotInteractive(IMasterApp app, string name) : base(app, name)
		{
		}
	
	}
	
	#endregion
	
	#region class ViewNoSeparateModel

	/// <summary>
	/// A View not operating on a separate INode model, don't need the Add, delete, etc.
	/// </summary>
	public abstract class ViewNoSeparateModel : ViewNotInteractive
	{

		#region Unusable Member overrides
		
		/// <summary>
		/// Not using a separate model.
		/// </summary>
		public override void Add (INode node, SelectAfterAdd select, bool atDefaultLocation)
		{
		}
		
		/// <summary>
		/// Not using a separate model.
		/// </summary>
		public override void DeleteItem (INode idea)
		{
		}
		
		/// <summary>
		/// Not using a separate model.
		/// </summary>
		public override void Update (INode node)
		{
		}
		
		#endregion
		
	
		/// <summary>
		/// After these three no-ops and the inherited read-only overrides, `TypeName` is the only
		/// abstract member a concrete subclass must still implement.
		/// </summary>
		public ViewNoSeparateModel (IMasterApp app, string name) : base(app, name)
		{
		}
	
	}

	#endregion
}
