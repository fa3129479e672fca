/*
 * Declares a view that lays out and displays nodes. It covers selection, layout, in-place text
 * editing with its own undo and redo, and mouse, key and drag input. It also covers zoom and pan,
 * copy and paste, printing, search highlighting and per-node display settings. ImageType sits
 * alongside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;


namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// Two image formats: a raster bitmap and a Windows enhanced metafile.
	/// </summary>
	public enum ImageType
	{
		Bitmap,
		EnhancedMetaFile
	}

	public interface IView : IBasicView
	{
		string Name { get; }
		void MakeCurrent();
		void OnExit();
		void Execute(ICommand c);

		/// <summary>
		/// The selection is an INode, the type IMasterApp operates on.
		/// </summary>
		INode SelectedAbstraction { get; }

		void SetSelection(INode node);
		void SetSelectionOnce(INode node);

		/// <summary>
		/// Overloads add a selectionStable flag and then a repulse flag; LayoutOnce takes only the
		/// root.
		/// </summary>
		void Layout(INode root, bool selectionStable);
		void Layout(INode root, bool selectionStable, bool repulse);
		void LayoutOnce(INode root);
		void RefreshText(INode node);
		void DeleteItem(INode node);
		void Attach(INode node);
		void Detach(INode node);

		void Add(INode node, SelectAfterAdd select, bool atDefaultLocation);
		void Update(INode node);

		void MoveSelectionLeft();
		void MoveSelectionRight();
		void MoveSelectionUp();
		void MoveSelectionDown();

		bool PerformingInvolvedAction { get; }
		/// <summary>
		/// Takes only KeyEventArgs, unlike KeyUp and KeyPress here, which also take a sender as in
		/// IAppGui.
		/// </summary>
		void KeyDown(KeyEventArgs e);
		void KeyUp(object sender, KeyEventArgs e);
		void KeyPress(object sender, KeyPressEventArgs e);
		void MouseDown(object sender, MouseEventArgs e);
		void MouseMove(object sender, MouseEventArgs e);
		void MouseUp(object sender, MouseEventArgs e);
		void MouseWheel(object sender, MouseEventArgs e);
		void DragEnter(object sender, DragEventArgs e);
		void DragDrop(object sender, DragEventArgs e);
		void DragOver(object sender, DragEventArgs e);
		void DragLeave(object sender, EventArgs e);

		/// <summary>
		/// Zoom is a float: RelativeZoom takes a step, SetZoom an absolute value, and CanZoom can
		/// be queried.
		/// </summary>
		bool CanZoom();
		void RelativeZoom(float zoomStep);
		void ZoomToFitWorkspace(bool animate);
		void SetZoom(float z);

		/// <summary>
		/// Paired with PasteAsReplacement and PasteAsDuplicate below.
		/// </summary>
		bool CanPasteOnSelection { get; }
		void PasteAsReplacement();
		void PasteAsDuplicate(bool atDefaultLocation);

		bool CanCopyOrDelete(bool recursive);

		/// <summary>
		/// Takes the same recursive flag as CanCopyOrDelete, plus structuredText.
		/// </summary>
		void Copy(bool recursive, bool structuredText);

		void CopyAsImage(Specificity spec);

		/// <summary>
		/// Adds a forEssay flag to the Specificity that CopyAsImage also takes.
		/// </summary>
		void CopyAsBitmap(Specificity spec, bool forEssay);

		bool CanDeleteSelection(bool recursive);

		/// <summary>
		/// The in-edit members work on text being edited inside a node. EditSelection can take a
		/// caret position and ExitEditMode returns an int. Undo and redo each have a Can query,
		/// while IControllerFern has only CanRedoInEdit.
		/// </summary>
		void DeleteSelectionInEdit();
        string SelectedText { get; }
		void EditSelection();
        void EditSelection(int caretPosition);
        bool CanEditSelection();
		bool InEditMode { get; }
		int ExitEditMode();
		void UndoInEdit();
        bool CanUndoInEdit { get; }
        void RedoInEdit();
        bool CanRedoInEdit { get; }

		string TypeName{ get; }
		string ToPersistance();

		void PanLeft();
		void PanRight();
		void PanUp();
		void PanDown();

		IPrintManager PrintManager { get; }

		void PostLoadAction();

		/// <summary>
		/// Returns object, and MoveNodeToLocation takes that object back, so callers can treat the
		/// location as opaque.
		/// </summary>
		object GetLocation(INode node);
		void MoveNodeToLocation(INode node, object loc);
		
		void SetBackgroundImage(EmbeddableImage image, bool animate);

		void SetOpacity(float opacity);
		
		void ShowPrintPagePreview(bool show, bool animate);

		void RefreshForLogging(Graphics g);

		string GetScriptForCopyPaste(INode node, bool recursive);
		void SetVisibility(double value);
		void ApplyUserPreferences(IUserPreferences u);
		void SetShowOutline(INode node, bool show);
		void SetLockHeading(INode node, bool lockHeading);
		void SetOrientation(INode node, string orientation);
		void HideChildren(INode node);
		void Minimize(INode node);
		/// <summary>
		/// Places a node relative to a target node using a Displacement.
		/// </summary>
		void MoveNextTo(INode node, INode targetNode, Displacement d);
        /// <summary>
        /// Take the search string and case flag directly, the same state IStringFinder holds.
        /// </summary>
        void Find(string searchString, bool matchCase, bool next);
        void HighlightAll(string searchString, bool matchCase);
        void ClearHighlight();
        /// <summary>
        /// Takes a MapSeparation selector with a value; the three methods after it each set one
        /// kind directly.
        /// </summary>
        void SetSeparation(INode node, MapSeparation m, int val);
        void SetNodeHorizontalSeparation(INode node, int val);
        void SetBranchHorizontalSeparation(INode node, int val);
        void SetVerticalSeparation(INode node, int val);
	}
}
