using System;
using System.ComponentModel;
using Ixrorio.Views.Fern;

namespace Ixrorio.Actions
{
	public partial class ActionManager : Component
	{
		private void OnShowChildren(object sender, EventArgs args) 
		{
			CurrentFernView.ShowHideChildren(CurrentNode(),true);
		}
		
		private void OnShowChildrenUpdate(object sender, EventArgs args)
		{
			// Show is offered only while the children are hidden; once shown, the command is
			// disabled and also removed from the menu, since Visible follows Enabled.
			ShowChildren.Enabled = CurrentActionEnabled() && ! CurrentNode().VisibleChildren;
			ShowChildren.Visible = ShowChildren.Enabled;
		}
		
		private void OnFoldChildren(object sender, EventArgs args)
		{
			CurrentFernView.ShowHideChildren(CurrentNode(),false);
		}
		
		private void OnFoldChildrenUpdate(object sender, EventArgs args)
		{
			// Unlike Show, Fold stays enabled whether or not the children are already hidden.
			FoldChildren.Enabled = CurrentActionEnabled();
		}

		private void OnUnfoldAll(object sender, EventArgs args)
		{
			CurrentFernView.UnFoldChildren(CurrentNode(), UnFoldInfo.VisibleOnly);
		}

		private void OnUnfoldTillOddNode(object sender, EventArgs args)
		{
			CurrentFernView.UnFoldChildren(CurrentNode(), UnFoldInfo.OddNodeOnly);
		}
		
		private bool CurrentActionEnabled()
		{
			return CurrentFernView != null && 
				   CurrentNode() != null &&
				   CurrentNode().CanShowHideChildren;
		}

		// Checks whether any node under the current node lies the given number
		// of abstraction levels below the current node.
		private bool EvaluateLowerNodes(int downLevel)
		{
            bool value = false;
			if (CurrentNode() != null)
			{
				int currentLevel = CurrentNode().Abstraction.Level;
				
				// Stops at the first node at exactly downLevel below; with the current node at
				// level 2 and downLevel 1, a level-3 descendant makes the result true.
				foreach (ControllerNode node in CurrentNode().DepthFirst)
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

		private void OnShowWebBundle(object sender, EventArgs args)
		{
			CurrentFernBundle().Gui.ShowWebBundleExportWizard();
		}

		private void OnCheckSpell(object sender, EventArgs args)
		{
			CurrentFernView.CheckSpelling();
		}
		
		private void OnCheckSpellUpdate(object sender, EventArgs args)
		{
			// Spelling needs a view and at least one root node; with zero roots the command is
			// disabled.
			CheckSpelling.Enabled = CurrentFernView != null && CurrentFernBundle().RootNodeCount > 0;
		}
	    #region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			// The view is released only on explicit disposal, not from the finalizer path.
			if(disposing)
			{
				if(fv != null)
				{
					fv.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
