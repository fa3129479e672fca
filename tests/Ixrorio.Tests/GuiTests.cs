/*
 * Opens real FormRationale windows through RationaleApplication and checks what loading and ribbon
 * commands do to the fern view, its print page and the ribbon. Private ribbon items and DotNetBar
 * or WinForms handlers are reached by reflection: helpers refresh the action list, then call
 * OnClick or the mouse handlers as a user's click would. Every test takes its window as the last
 * open form right after OpenNewWindow and disposes it in finally. The assembly attribute makes
 * every test in the assembly run serially, those in other classes too.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Ixrorio.App;
using Ixrorio.GUI.Forms;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

// Windows, their message loop and Application.Idle are shared by the whole process, so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrorio.Tests
{
	public class GuiTests
	{
		/// <summary>
		/// Relies on OpenNewWindow adding exactly one form, which is then last in OpenForms.
		/// </summary>
		static FormRationale OpenWindow(string path)
		{
			RationaleApplication.Instance.OpenNewWindow(path);
			return (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
		}

		static bool Visible(FormRationale form, string field)
		{
			// The named private field must hold a DotNetBar BaseItem; its Visible reflects the
			// ribbon's last layout.
			return ((BaseItem)typeof(FormRationale).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Visible;
		}

		[Fact]
		public void WindowOpensTheMapGivenOnTheCommandLine()
		{
			// A random file name with the rationale extension; a window-less app saves a claim
			// there, and the window then opens it by path.
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + Constants.EXTENSION_RATIONALE);
			MasterApp maker = FactoryNoGUI.CreateMasterApp();
			maker.SetText(maker.Create(NodeFlavor.Claim), "Cats make good pets");
			maker.OnSaveTo(path);

			FormRationale form = OpenWindow(path);
			try
			{
				Assert.Equal("Cats make good pets", form.App.GetRoots()[0].Text);
			}
			finally
			{
				form.Dispose();
				File.Delete(path);
			}
		}

		[Fact]
		public void AMapOpenedInTheWindowHasOnlyItsOwnPageAndScratchpad()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + Constants.EXTENSION_RATIONALE);
			// Writes the map as a two-line script, creating a claim and setting its text, to check
			// that such a file opens.
			File.WriteAllText(path, "n0 = Create(\"Claim\");\r\nSetText(\"Cats purr\");\r\n");
			FormRationale form = OpenWindow(null);
			try
			{
				FernView view = (FernView)form.App.CurrentView;
				// Background picture, 0.4 opacity, visible print page and scratchpad text are all
				// set before the load; OnLoad has to reset each of them.
				view.SetBackgroundImage(new Ixrorio.AppAndViews.EmbeddableImage(new Bitmap(4, 3)), false);
				view.SetOpacity(0.4f);
				view.ShowPrintPagePreview(true, false);
				form.SetScratchpadText("to do");
				form.App.OnLoad(path);
				Assert.Null(view.PrintPage.BackgroundImage);
				Assert.Equal(1f, view.PrintPage.Opacity);
				Assert.False(view.PrintPage.IsVisible);
				Assert.Equal("", form.GetScratchpadText());
			}
			finally
			{
				form.Dispose();
				File.Delete(path);
			}
		}

		static T Item<T>(FormRationale form, string field)
		{
			// Returns the private field's value cast to T; a wrong name makes GetValue fail on the
			// null FieldInfo.
			return (T)typeof(FormRationale).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Clicks a ribbon item of the window as the user does: the action bound to it runs.
		static void ClickItem(FormRationale form, string field)
		{
			BaseItem item = Item<BaseItem>(form, field);
			// Updates every action for the selection made just before, as idle processing would in
			// a running message loop.
			form.Actions.UIActionList.UpdateAll();
			typeof(BaseItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null);
		}

		[Fact]
		public void LayoutMenuDimsTheBoxesTheLayoutLeavesOut()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				INode claim = form.App.Create(NodeFlavor.Claim, true);
				INode reason = form.App.CreateChild(claim, NodeFlavor.Reason);
				INode child = form.App.CreateChild(reason, NodeFlavor.Reason);
				FernView view = (FernView)form.App.CurrentView;
				view.SetSelection(reason);

				// With the reason selected, showing children dims the claim above it and not the
				// reason's child.
				ClickItem(form, "BI_LayoutShowChildren");
				Assert.True(view.GetControllerNode(claim).IsDimmed);
				Assert.False(view.GetControllerNode(child).IsDimmed);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void EnforceLevelsFromTheOptionsMenuLinesUpTheLevelsAtOnce()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				INode claim = form.App.Create(NodeFlavor.Claim, true);
				INode reason = form.App.CreateChild(claim, NodeFlavor.Reason);
				form.App.SetText(form.App.CreateChild(claim, NodeFlavor.Objection), "An objection long enough to wrap over several lines, so its box is taller than the reason's");
				INode child = form.App.CreateChild(reason, NodeFlavor.Reason);
				FernView view = (FernView)form.App.CurrentView;
				view.SetSelection(claim);
				// Records the child's top before levels are enforced. The wrapped objection is
				// taller than the reason, so lining levels up moves the child lower.
				int top = view.GetPresentation(child).Rectangle.Top;

				// The child's level starts below the tall objection, not below its own parent.
				ClickItem(form, "BI_EnforceLevels");
				Assert.True(view.GetPresentation(child).Rectangle.Top > top);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void BoxImageBecomesTheBackgroundAndTheSliderFadesIt()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				INode claim = form.App.Create(NodeFlavor.Claim, true);
				// A 4 by 3 picture is registered under a key and given to the claim, so the
				// selected box has an image to make the background.
				Ixrorio.AppAndViews.ImageCache.RegisterImage("background-test", new Ixrorio.AppAndViews.EmbeddableImage(new Bitmap(4, 3)));
				form.App.SetImageKey(claim, "background-test", false);
				FernView view = (FernView)form.App.CurrentView;
				view.SetSelection(claim);

				ClickItem(form, "BI_SetBackgroundImage");
				Assert.NotNull(view.PrintPage.BackgroundImage);
				// The slider goes from 0 to 100: 30 becomes 0.3 opacity, compared to three
				// decimals.
				Item<SliderItem>(form, "SI_BackgroundOpacity").Value = 30;
				ClickItem(form, "SI_BackgroundOpacity");
				Assert.Equal(0.3f, view.PrintPage.Opacity, 3);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void CopyAllUnderTheTextOutlineCopiesTheOutline()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				INode claim = form.App.Create(NodeFlavor.Claim, true);
				form.App.SetText(claim, "Cats make good pets");
				form.App.CurrentView.SetSelection(claim);
				// The clipboard is emptied so the check can pass only through this copy.
				Clipboard.Clear();

				OutputPanelBase panel = Item<OutputPanelBase>(form, "outputPanelRationale");
				// The panel's private button is clicked through Control.OnClick with
				// EventArgs.Empty.
				ButtonX copyAll = (ButtonX)typeof(OutputPanelBase).GetField("BX_CopyAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
				form.Actions.UIActionList.UpdateAll();
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(copyAll, new object[] { EventArgs.Empty });
				Assert.Contains("Cats make good pets", Clipboard.GetText());
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void BalanceBarsShowOnlyOnAJumbleMap()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				INode claim = form.App.Create(NodeFlavor.Claim, true);
				form.App.CurrentView.SetSelection(claim);
				// Lays out the ribbon for the selected single claim, which shows the single-reason
				// evaluation bars.
				form.RefreshGui("");
				Assert.True(Visible(form, "IC_ReasonEvals"));
				Assert.False(Visible(form, "IC_MultipleReasonEvals"));

				// The ribbon follows the map's new kind without a new selection.
				form.App.MorphMap(claim, 3);
				// After MorphMap changes the map's kind, the multiple-reason bars show without a
				// RefreshGui or a new selection.
				Assert.False(Visible(form, "IC_ReasonEvals"));
				Assert.True(Visible(form, "IC_MultipleReasonEvals"));
			}
			finally
			{
				form.Dispose();
			}
		}

		// Presses and lets go the left mouse button at a point of a ribbon control.
		static void ClickAt(Control host, Point p)
		{
			// One left click at p, mouse wheel delta 0: down, then up, sent to the host control.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { e });
		}

		static Rectangle Bounds(BaseItem item)
		{
			// Reads the item's private Bounds, in the coordinates of the control that hosts it.
			return (Rectangle)typeof(BaseItem).GetProperty("Bounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
		}

		[Fact]
		public void ABarPastTheEdgeOfANarrowWindowRunsItsItemsFromItsDropDown()
		{
			FormRationale form = OpenWindow(null);
			try
			{
				form.App.Create(NodeFlavor.Claim, true);
				// At 640 pixels wide the Overview ribbon bar collapses into a single button.
				form.Width = 640;
				form.Actions.UIActionList.UpdateAll();

				// The Overview bar shows one button, which drops its items down.
				RibbonBar bar = Item<RibbonBar>(form, "RB_ViewOverview");
				Point middle = new Point(bar.Width / 2, bar.Height / 2);
				// Clicking the middle opens the drop-down. ItemAt finds the button under that
				// point, and its private Popup field holds the drop-down control.
				ClickAt(bar, middle);
				object button = typeof(ItemHost).GetMethod("ItemAt", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { middle });
				Control dropDown = (Control)typeof(ButtonItem).GetField("Popup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
				Rectangle on = Bounds(Item<BaseItem>(form, "BI_OverviewOn"));
				// Clicks the middle of BI_OverviewOn inside the drop-down, which turns the fern
				// view's map overview on.
				ClickAt(dropDown, new Point(on.X + on.Width / 2, on.Y + on.Height / 2));
				Assert.Equal(DisplayOption.On, ((FernView)form.App.CurrentView).MapOverview);
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
