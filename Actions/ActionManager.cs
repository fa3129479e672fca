/*
 * Menu and toolbar handlers that show, hide, fold and unfold the current shape's children in the
 * current fern view, plus spelling and bundle export. Update handlers set each action's Enabled
 * state, and Execute handlers do no null checks of their own.
 */
using System;
using System.ComponentModel;
using Ixrorio.Views.Fern;

namespace Ixrorio.Actions
{
	public partial class ActionManager : Component
	{
		private void ShowChildren_ExecuteAction(object sender, EventArgs args) 
		{
			CurrentFernView.ShowHideChildren(CurrentShape,true);
		}
		
		private void ShowChildren_UpdateAction(object sender, EventArgs args)
		{
			// Visible follows Enabled, so the item is hidden rather than greyed out when the
			// children are already shown.
			ShowChildren.Enabled = CurrentActionEnabled() && ! CurrentShape.VisibleChildren;
			ShowChildren.Visible = ShowChildren.Enabled;
		}
		
		private void HideChildren_ExecuteAction(object sender, EventArgs args)
		{
			CurrentFernView.ShowHideChildren(CurrentShape,false);
		}
		
		private void FoldChildren_UpdateAction(object sender, EventArgs args)
		{
			FoldChildren.Enabled = CurrentActionEnabled();
		}

		private void OnUnfoldAll(object sender, EventArgs args)
		{
			CurrentFernView.UnFoldChildren(CurrentShape, UnFoldInfo.VisibleOnly);
		}

		private void OnUnfoldTillOddNode(object sender, EventArgs args)
		{
			CurrentFernView.UnFoldChildren(CurrentShape, UnFoldInfo.OddNodeOnly);
		}
		
		/// <summary>
		/// Shared check used by the show and fold update handlers.
		/// </summary>
		private bool CurrentActionEnabled()
		{
			return CurrentFernView != null && 
				   CurrentShape != null &&
				   CurrentShape.CanShowHideChildren;
		}

		// Checks whether any node under the current node lies the given number
		// of abstraction levels below the current node.
		private bool ShowNextLevelEnabled(int downLevel)
		{
            bool value = false;
			if (CurrentShape != null)
			{
				int currentLevel = CurrentShape.Abstraction.Level;
				
				// Stops at the first match; e.g. at level 2 with downLevel 1, the first node at
				// level 3 gives true. With no current shape the result is false.
				foreach (ControllerNode node in CurrentShape.DepthFirst)
				{
					if (node.Abstraction.Level - currentLevel == downLevel)
					{
						value = true;
						break;
					}
				}
			}
			return value;
		}

		private void ExportAsBundle_ExecuteAction(object sender, EventArgs args)
		{
			Workspace.Gui.ShowWebBundleExportWizard();
		}

		private void CheckSpelling_ExecuteAction(object sender, EventArgs args)
		{
			CurrentFernView.CheckSpelling();
		}
		
		private void CheckSpelling_UpdateAction(object sender, EventArgs args)
		{
			// Needs at least one root node, not a selected shape.
			CheckSpelling.Enabled = CurrentFernView != null && Workspace.RootNodeCount > 0;
		}
	    #region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// Runs only on an explicit Dispose, and disposes the fern view before the
				// components container.
				if(fernView != null)
				{
					fernView.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
