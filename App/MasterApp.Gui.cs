/*
 * Finds boxes by text and selects them, and handles the window side of MasterApp. This covers
 * adding, removing and refreshing views, raising the selection and action events, and passing
 * keyboard, mouse and drag events to the current view. Select is the common path for a selection
 * change: it updates current, tells the current view, then raises SelectionChanged and
 * RefreshAllActions. The main views and the allied (essay and text) views are kept in separate
 * lists and refreshed separately.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// Finds boxes by their text, in workspace order from the selected box, and selects them.
	/// </summary>
	public class StringFinder : IStringFinder
	{
		private MasterApp app;
		private string text = string.Empty;
		private bool matchCase;
		private bool highlightAll;

		public StringFinder(MasterApp app)
		{
			this.app = app;
		}

		public bool CanFind
		{
			get { return !string.IsNullOrEmpty(text) && !app.IsWorkspaceEmpty; }
		}

		private bool Matches(INode node)
		{
			// Ordinal comparison; without matchCase, upper and lower case letters are treated as
			// equal.
			return node.Text.IndexOf(text, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// The next (or, with next false, the previous) matching box after the selected one,
		/// going round the workspace.
		/// </summary>
		public void Find(bool next)
		{
			if (!CanFind)
				return;
			// With no box selected, start is -1, so a forward search begins at the first box.
			List<INode> nodes = new List<INode>(app.Nodes);
			int start = nodes.IndexOf(app.CurrentAbstraction);
			// The loop covers every box once and reaches the selected box itself last, so it
			// matches only when no other box does.
			for (int i = 1; i <= nodes.Count; i++)
			{
				// The double modulo keeps the index in range even when it goes below zero; with 5
				// boxes and start 0, going back gives ((-1 % 5) + 5) % 5 = 4, the last box.
				int index = ((next ? start + i : start - i) % nodes.Count + nodes.Count) % nodes.Count;
				if (Matches(nodes[index]))
				{
					app.Select(nodes[index]);
					return;
				}
			}
		}

		public bool HighlightAll
		{
			get { return highlightAll; }
			// Setting the flag also redraws the highlight at once.
			set { highlightAll = value; Highlight(); }
		}

		public void Highlight()
		{
			IView view = app.CurrentView;
			if (view == null)
				return;
			// Clears the highlight when there is nothing to find, even with highlightAll on.
			if (highlightAll && CanFind)
				view.HighlightAll(text, matchCase);
			else
				view.ClearHighlight();
		}

		public bool MatchCase
		{
			get { return matchCase; }
			set { matchCase = value; }
		}

		public string Text
		{
			get { return text; }
			// Null becomes empty, so Matches and CanFind never see a null text.
			set { text = value ?? string.Empty; }
		}
	}

	/// <summary>
	/// The views and the events of the window.
	/// </summary>
	public partial class MasterApp
	{
		internal void Select(INode node)
		{
			current = node;
			if (currentView != null)
				currentView.SetSelection(node);
			OnSelectionChanged();
		}

		#region Views

		/// <summary>
		/// The new view takes on the user's preferences, shows the boxes already in the workspace
		/// and becomes the current one.
		/// </summary>
		public void AddView(IView view)
		{
			views.Add(view);
			// The new view becomes current before it is filled, and it gets the preferences before
			// any boxes are added.
			currentView = view;
			view.ApplyUserPreferences(instanceManager.UserPreferences);
			foreach (INode node in shown.Keys)
			{
				// A box with a parent is also attached, so every box in the workspace ends up both
				// added and linked in the new view.
				view.Add(node, SelectAfterAdd.None, true);
				if (node.Parent != null)
					view.Attach(node);
			}
			// PostLoadAction runs only when the view was given boxes.
			if (shown.Count > 0)
				view.PostLoadAction();
		}

		public ICommand GetCommandAddView(IView view)
		{
			// The undo removes the view without calling OnExit and makes the first remaining view
			// current, or none when no view is left.
			return new DelegateCommand("Add view", delegate { AddView(view); },
				delegate { views.Remove(view); currentView = views.Count > 0 ? views[0] : null; });
		}

		public void AddAlliedView(IAlliedView view)
		{
			alliedViews.Add(view);
			// A view that implements both interfaces becomes both the text view and the essay
			// view.
			if (view is ITextView)
				textView = (ITextView)view;
			if (view is IEssayView)
				essayView = (IEssayView)view;
		}

		public void CloseAllViews()
		{
			// Iterates a copy, so OnExit may change views without breaking the loop.
			foreach (IView view in views.ToArray())
				view.OnExit();
			views.Clear();
			currentView = null;
		}

		public string GetNewViewName()
		{
			// With two views open this gives "View3".
			return "View" + (views.Count + 1);
		}

		public void LayoutAllViews(INode node)
		{
			// While layouts are suspended, this call does nothing.
			if (suspendLayouts)
				return;
			foreach (IView view in views)
				view.Layout(node, true);
		}

		private void RefreshAlliedViews()
		{
			foreach (IAlliedView view in alliedViews)
				if (view is IBasicView)
					((IBasicView)view).Refresh();
		}

		/// <summary>
		/// The essay and text views are redrawn from the model, which holds the edit.
		/// </summary>
		public void UpdateAlliedViews(INode node, string heading, string body)
		{
			RefreshAlliedViews();
		}

		public IEssayView EssayView
		{
			get { return essayView; }
			set
			{
				essayView = value;
				// Null is not added to the list, and a view already in it is not added twice.
				if (value != null && !alliedViews.Contains(value))
					alliedViews.Add(value);
			}
		}

		public ITextView TextView
		{
			get { return textView; }
		}

		public void ShowEssayPlanner()
		{
			if (gui != null)
				gui.ShowEssayPlanner();
		}

		public void Export(IView view, bool openFileAfterExport)
		{
			if (essayView != null)
				essayView.Export(view, openFileAfterExport);
		}

		public void ResetUserPreferences()
		{
			// The order matters: the preferences are reset first, then applied to the app, then to
			// every view.
			instanceManager.UserPreferences.ResetPreferencesOnly();
			instanceManager.UserPreferences.ApplyTo(this);
			foreach (IView view in views)
				view.ApplyUserPreferences(instanceManager.UserPreferences);
		}

		#endregion

		#region Refresh

		public void OnRefreshGui()
		{
			if (gui != null)
				gui.RefreshGui(WindowsMainTitle);
		}

		public void OnRefreshAll(bool invalidateOnly)
		{
			foreach (IView view in views)
				view.Refresh(invalidateOnly);
			foreach (IAlliedView view in alliedViews)
				if (view is IBasicView)
					((IBasicView)view).Refresh(invalidateOnly);
			// The window title is refreshed last, after all main and allied views.
			OnRefreshGui();
		}

		public void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged();
			OnRefreshAllActions();
		}

		public void OnRefreshAllActions()
		{
			if (RefreshAllActions != null)
				RefreshAllActions();
		}

		public void OnRefreshUndoRedo()
		{
			if (RefreshUndoRedo != null)
				RefreshUndoRedo();
		}

		#endregion

		#region Events of the window, handed to the current view

		public void KeyDown(object sender, KeyEventArgs e)
		{
			// Shortcut actions run first, and the current view gets the key only if the event is
			// still unhandled.
			if (ProcessActionShortcutKeys != null)
				ProcessActionShortcutKeys();
			if (currentView != null && !e.Handled)
				currentView.KeyDown(e);
		}

		public void KeyPress(object sender, KeyPressEventArgs e)
		{
			if (currentView != null)
				currentView.KeyPress(sender, e);
		}

		public void KeyUp(object sender, KeyEventArgs e)
		{
			if (currentView != null)
				currentView.KeyUp(sender, e);
		}

		public void MouseDown(object sender, MouseEventArgs e)
		{
			if (currentView != null)
				currentView.MouseDown(sender, e);
		}

		public void MouseMove(object sender, MouseEventArgs e)
		{
			if (currentView != null)
				currentView.MouseMove(sender, e);
		}

		public void MouseUp(object sender, MouseEventArgs e)
		{
			if (currentView != null)
				currentView.MouseUp(sender, e);
		}

		public void MouseWheel(object sender, MouseEventArgs e)
		{
			if (currentView != null)
				currentView.MouseWheel(sender, e);
		}

		public void DragEnter(object sender, DragEventArgs e)
		{
			if (currentView != null)
				currentView.DragEnter(sender, e);
		}

		public void DragDrop(object sender, DragEventArgs e)
		{
			if (currentView != null)
				currentView.DragDrop(sender, e);
		}

		public void DragOver(object sender, DragEventArgs e)
		{
			if (currentView != null)
				currentView.DragOver(sender, e);
		}

		public void DragLeave(object sender, EventArgs e)
		{
			if (currentView != null)
				currentView.DragLeave(sender, e);
		}

		#endregion
	}
}
