/*
 * Checks the fern view's layout, hit testing, mouse and keyboard handling, export, printing and
 * spell checking. Each test gets a small fresh map: a contention with a reason that has its own
 * reason, and an objection. Positions are read as presentation rectangles through Box, so layout
 * assertions compare box edges, not fixed coordinates. Some tests reach private members by
 * reflection, and some need a shown window or the clipboard.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	public class ViewTests
	{
		private MasterApp app;
		private FernView view;
		/// <summary>
		/// evidence is the reason under reason and is the only box with no text.
		/// </summary>
		private INode root, reason, objection, evidence;

		// A contention with a reason (itself with a reason) and an objection.
		public ViewTests()
		{
			app = FactoryNoGUI.CreateMasterApp();
			view = FactoryNoGUI.CreateAndAddFernView(app);
			root = app.Create(NodeFlavor.Contention);
			app.SetText(root, "We should cycle to work");
			reason = app.CreateChild(root, NodeFlavor.Reason);
			app.SetText(reason, "It keeps us fit");
			evidence = app.CreateChild(reason, NodeFlavor.Reason);
			objection = app.CreateChild(root, NodeFlavor.Objection);
			app.SetText(objection, "It rains");
		}

		/// <summary>
		/// The node's rectangle as laid out in this test's view.
		/// </summary>
		private Rectangle Box(INode node)
		{
			return view.GetPresentation(node).Rectangle;
		}

		[Fact]
		public void ChildrenArePlacedByOrientationAndFoldedBranchesHidden()
		{
			// Level spacing is the gap between a parent and its children: below it by default, and
			// to its right once the map faces Right.
			int level = view.GetControllerNode(root).MyMap.LayoutInfo.LevelSpacing.Value;
			Assert.Equal(Box(root).Bottom + level, Box(reason).Top);
			Assert.True(Box(objection).Left > Box(reason).Right);

			view.ChangeMapOrientation(view.GetControllerNode(root), NodeOrientation.Right);
			Assert.Equal(Box(root).Right + level, Box(reason).Left);
			Assert.True(Box(objection).Top > Box(reason).Bottom);

			// Folding hides the folded box's children and takes their presentations out of the
			// map's entities, while sibling branches stay visible.
			view.FoldChildren(view.GetControllerNode(reason));
			Assert.False(view.GetPresentation(evidence).IsVisible);
			Assert.True(view.GetPresentation(objection).IsVisible);
			Assert.DoesNotContain(view.GetPresentation(evidence), view.GetControllerNode(root).MyMap.Entities);
		}

		[Fact]
		public void ANewMapGoesWholeToTheRightOfTheOthers()
		{
			// The script builds a second map, whose first child must start right of the first
			// map's objection, and both maps stay at positive x.
			app.RunScript("n0 = Create(\"Contention\");\r\nn1 = CreateChild(n0,\"Reason\");\r\nn2 = CreateChild(n0,\"Objection\");\r\n");
			INode added = app.GetRoots()[1];
			Assert.True(Box(added[0]).Left > Box(objection).Right);
			Assert.True(Box(added[0]).Left > 0 && Box(root).Left > 0);
		}

		[Fact]
		public void MapsAreKeptClearOfEachOtherAsTheyChange()
		{
			view.SetSelection(reason);
			app.DetachFromParent(reason);  // as Ctrl+Shift+D does
			// Detaching makes reason a map of its own, whose bounds must not overlap the root's
			// map, before or after that map grows.
			Assert.False(view.GetControllerNode(reason).MyMap.Bounds.IntersectsWith(view.GetControllerNode(root).MyMap.Bounds));
			for (int i = 0; i < 4; i++)
				app.CreateChild(root, NodeFlavor.Objection);  // the map grows towards the detached one
			Assert.False(view.GetControllerNode(reason).MyMap.Bounds.IntersectsWith(view.GetControllerNode(root).MyMap.Bounds));
		}

		[Fact]
		public void CompoundReasonsAndObjectionsAreDrawnAsReasonsAndObjections()
		{
			// Case and compound objection each get the fern flavour of their plain counterpart.
			Assert.IsType<FernReason>(view.GetControllerNode(app.CreateChild(root, NodeFlavor.Case)).FernFlavor);
			Assert.IsType<FernObjection>(view.GetControllerNode(app.CreateChild(root, NodeFlavor.CompoundObjection)).FernFlavor);
		}

		[Fact]
		public void ClickingABoxSelectsItAndDraggingAttachesIt()
		{
			Point centre = view.GetPresentation(objection).Center;
			Assert.Same(view.GetPresentation(objection), view.Canvas.HitTest(centre));
			// A point 5 pixels left of the root box hits nothing.
			Assert.Null(view.Canvas.HitTest(new Point(Box(root).Left - 5, Box(root).Top)));

			// Mouse events take screen coordinates, so canvas points go through ToScreen first.
			Point at = view.Canvas.ToScreen(centre), to = view.Canvas.ToScreen(view.GetPresentation(evidence).Center);
			view.MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
			Assert.Same(objection, view.SelectedAbstraction);
			// Pressing on the objection, moving over the evidence and releasing there attaches the
			// objection as its child.
			view.MouseMove(null, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
			view.MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
			Assert.Same(evidence, objection.Parent);
		}

		[Fact]
		public void ClosingTheDocumentClearsTheView()
		{
			Point centre = view.GetPresentation(root).Center;
			// After Abandon, the root's old centre hits no presentation.
			app.Abandon();
			Assert.Null(view.Canvas.HitTest(centre));
		}

		[Fact]
		public void MapsOpenedOrShownInAnAddedViewAreLaidOutSideBySide()
		{
			INode other = app.Create(NodeFlavor.Contention);
			string path = Path.GetTempFileName();
			File.WriteAllText(path, app.ToScript());
			// After loading, the second root must lie right of the objection, the first map's
			// right-hand child.
			app.LoadFile(path);
			INode[] roots = app.GetRoots();
			Assert.True(Box(roots[1]).Left > Box(roots[0][1]).Right);

			FernView added = FactoryNoGUI.CreateAndAddFernView(app);  // Add View: laid out too
			// The added view lays out the maps itself, with the same box sizes and the maps still
			// side by side.
			Assert.Equal(Box(roots[0][0]).Size, added.GetPresentation(roots[0][0]).Rectangle.Size);
			Assert.True(added.GetPresentation(roots[1]).Rectangle.Left > added.GetPresentation(roots[0][1]).Rectangle.Right);
			Assert.True(added.EvaluationMode.ShowEvaluations);  // as the user's preferences say
		}

		[Fact]
		public void TypingOnABoxEditsItInPlace()
		{
			view.SetSelection(objection);
			// A printable key on a selected box starts editing with that key typed.
			view.KeyPress(null, new KeyPressEventArgs('N'));
			Assert.True(view.InEditMode);
			// Escape leaves the node's text unchanged.
			view.KeyDown(new KeyEventArgs(Keys.Escape));
			Assert.Equal("It rains", objection.Text);

			view.KeyPress(null, new KeyPressEventArgs('N'));
			// Enter commits the typed text, replacing the old text entirely.
			view.KeyDown(new KeyEventArgs(Keys.Enter));
			Assert.False(view.InEditMode);
			Assert.Equal("N", objection.Text);
		}

		[Fact]
		public void MapIsExportedAtTheSizeAsked()
		{
			string path = Path.Combine(Path.GetTempPath(), "ixrorio-view-test.png");
			// When a width and height are given, the image has exactly that size.
			view.ExportAsImage(path, ImageFormat.Png, 60, 24);
			using (Image image = Image.FromFile(path))
				Assert.Equal(new Size(60, 24), image.Size);
			Rectangle map = view.GetControllerNode(root).MyMap.Bounds;
			// A width and height of zero export the map's bounds plus 10 pixels of margin on each
			// side: a 300 by 200 map gives a 320 by 220 image.
			view.ExportAsImage(path, ImageFormat.Png, 0, 0);
			using (Image image = Image.FromFile(path))
				Assert.Equal(new Size(map.Width + 20, map.Height + 20), image.Size);
			File.Delete(path);
		}

		[Fact]
		public void CopyingTheMapAsAPictureLeavesAnImageThatCanBeTaken()
		{
			view.SetSelection(root);
			view.CopyAsBitmap(Ixrorio.AppAndViews.Specificity.SpecificMap, false);
			// This needs clipboard access, and GetImage checks that the image can be read back,
			// not only reported.
			Assert.True(Clipboard.ContainsImage());
			Clipboard.GetImage();
		}

		[Fact]
		public void NavigationMovesTheSelectionBetweenBoxes()
		{
			view.SetSelection(root);
			// Down goes to the first child, Right to the next sibling, and Up back to the parent.
			view.MoveSelectionDown();
			Assert.Same(reason, view.SelectedAbstraction);
			view.MoveSelectionRight();
			Assert.Same(objection, view.SelectedAbstraction);
			view.MoveSelectionUp();
			Assert.Same(root, view.SelectedAbstraction);
		}

		[Fact]
		public void EnterOnANoteAddsNoSibling()
		{
			ActionManagerRationale actions = new ActionManagerRationale(app, null);
			view.SetSelection(root);
			actions.CreateNote.Execute(null);
			INode note = view.SelectedAbstraction;
			view.KeyDown(new KeyEventArgs(Keys.Enter));  // ends the note's edit, the note staying selected
			// Enter as a shortcut must not add a sibling to a note, so the note stays selected and
			// the root keeps its two children.
			actions.UIActionList.ProcessShortcut(Keys.Enter);
			Assert.Same(note, view.SelectedAbstraction);
			Assert.Equal(2, root.ChildCount);
		}

		[Fact]
		public void ArrowsPickTheBoxStraightAheadOverANearerOneOffToTheSide()
		{
			for (int i = 0; i < 3; i++)
				app.CreateChild(reason, NodeFlavor.Reason);  // spread below the reason, some nearer than the objection
			view.SetSelection(reason);
			// Right picks the objection, level with the reason, over the new children below it
			// that are nearer.
			view.KeyDown(new KeyEventArgs(Keys.Right));
			Assert.Same(objection, view.SelectedAbstraction);

			INode note = app.CreateAnnotation(root, NodeFlavor.Note);  // beside the top box
			app.SetText(note, "Ask the vet");
			app.SetText(objection, "Cats scratch furniture");
			INode next = app.Create(NodeFlavor.Contention);  // a map to the right
			app.SetText(next, "Dogs are loyal");
			view.SetSelection(next);
			view.KeyDown(new KeyEventArgs(Keys.Left));
			Assert.Same(note, view.SelectedAbstraction);  // level with it, past the objection below
		}

		[Fact]
		public void ShiftArrowWhereNavigationIsDisabledLeavesTheSelection()
		{
			ActionManagerRationale actions = new ActionManagerRationale(app, null);
			view.SetSelection(objection);  // a leaf: Navigate Down is disabled
			// ProcessShortcut returns false for the disabled action, and the view's own KeyDown
			// must also leave the selection where it is.
			Assert.False(actions.UIActionList.ProcessShortcut(Keys.Shift | Keys.Down));
			view.KeyDown(new KeyEventArgs(Keys.Shift | Keys.Down));
			Assert.Same(objection, view.SelectedAbstraction);
		}

		[Fact]
		public void PrintingFitsOnePageOrSpreadsOverPagesByZoom()
		{
			// These margins sit on an 827 by 1169 page. At the default zoom the map fits, so no
			// more pages follow and the result is false. At 400% it spreads over more than one
			// page.
			Rectangle margins = new Rectangle(100, 100, 626, 969);
			using (Bitmap page = new Bitmap(827, 1169))
			using (Graphics g = Graphics.FromImage(page))
			{
				Assert.False(view.PrintPageTo(g, margins, 0));
				view.PrintPage.Zoom = new PrintZoom(4f, "400%");
				Assert.True(view.PrintPageTo(g, margins, 0));
			}
		}

		[Fact]
		public void SpellingOpensTheBoxWithAnUnknownWord()
		{
			string words = Path.GetTempFileName();
			// The list holds every word of the map except "rains" and matches regardless of case,
			// so the check stops on the objection with that word selected.
			File.WriteAllLines(words, new[] { "we", "should", "cycle", "to", "work", "it", "keeps", "us", "fit", "they", "are", "very", "and", "gentle" });
			FernView.DictionaryPath = words;
			view.SetSelection(root);
			view.CheckSpelling();
			Assert.Same(objection, view.SelectedAbstraction);
			Assert.Equal("rains", view.SelectedText);

			// The fix typed over the word replaces it, also where taking the word out re-wraps the line.
			using (Form window = new Form())
			{
				window.Controls.Add(view.Control);
				window.Show();
				view.ExitEditMode();
				// "smalll" is not in the list, so the check selects it for the fix typed over it.
				app.SetText(objection, "They are very smalll and gentle");
				view.CheckSpelling();
				// Characters go through the text box's private WndProc, the path typed keys take;
				// the window is shown so the box has a handle.
				TextBox editBox = (TextBox)typeof(FernView).GetField("editBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
				MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (char typed in "small")
					wndProc.Invoke(editBox, new object[] { Message.Create(editBox.Handle, 0x0102, (IntPtr)typed, IntPtr.Zero) });  // WM_CHAR
				// Leaving edit mode writes the box's text back to the node.
				view.ExitEditMode();
				Assert.Equal("They are very small and gentle", objection.Text);
			}
			File.Delete(words);
		}
	}
}
