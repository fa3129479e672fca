/*
 * Exercises the workspace model with no view. It covers which flavours may attach or morph to
 * which, how compound nodes hold an internal claim child, edge labels, tints and ratings, and
 * automatic evaluation. It also covers breadth-first traversal and the script lines a map is
 * written as. Every edit goes through the CommandManager handed to the model, so tests count undo
 * entries and undo or redo them in order. xUnit builds a new instance per test, so each test
 * starts from an empty model and an empty undo stack.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Commands;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Implementation;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	public class ModelTests
	{
		/// <summary>
		/// The model is built over this manager, so every edit made through the model is recorded
		/// here and can be undone.
		/// </summary>
		private readonly CommandManager commands = new CommandManager();
		private readonly WorkspaceModel model;

		public ModelTests()
		{
			model = new WorkspaceModel(commands);
		}

		[Fact]
		public void AttachRulesFollowTheFlavours()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode reason = model.CreateChild(claim, NodeFlavor.Reason);
			INode note = model.Create(NodeFlavor.Note);
			// A compound objection is created with an internal Claim child at index 0; other nodes
			// attach to that child, not to the compound itself.
			INode compound = model.CreateChild(claim, NodeFlavor.CompoundObjection);

			Assert.Equal(NodeFlavor.Reason, reason.Flavor.DefaultChildFlavor);
			Assert.Equal(NodeFlavor.Claim, compound[0].Flavor.AsEnum);
			Assert.True(compound[0].IsInternal);
			Assert.False(model.CanAttach(note, reason));
			Assert.False(model.CanAttach(reason, note));
			Assert.False(model.CanAttach(reason, compound));
			// The root cannot be attached under its own child.
			Assert.False(model.CanAttach(claim, reason));
			model.AttachToNewParent(reason, compound[0], -1);
			Assert.Same(compound[0], reason.Parent);
			// Levels count from 0 at the root: claim 0, compound 1, its internal claim 2, reason
			// 3.
			Assert.Equal(3, reason.Level);
		}

		[Fact]
		public void MorphKeepsCompoundsApartAndUndoes()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode reason = model.CreateChild(claim, NodeFlavor.Reason);
			model.SetEditPrompt(reason, "why?");

			// A lone reason cannot become a Case, the compound form, so the next morph offered is
			// Objection.
			Assert.False(model.CanMorphTo(reason, NodeFlavor.Case));
			Assert.Equal(NodeFlavor.Objection, model.NextMorph(reason));
			// The morph flips the sign to -1 and drops the edit prompt, and one undo restores both
			// flavour and prompt.
			model.MorphTo(reason, NodeFlavor.Objection);
			Assert.Equal(-1, reason.Flavor.MySign);
			Assert.Null(reason.EditPrompt);
			commands.Undo();
			Assert.Equal(NodeFlavor.Reason, reason.Flavor.AsEnum);
			Assert.Equal("why?", reason.EditPrompt);

			model.SetText(reason, "r");
			// Switching the map to analysis turns the reason into a Case, and its text moves to
			// the compound's child at index 0.
			model.MorphMap(claim, SimpleModelConstants.MAP_ANALYSIS);
			Assert.Equal(NodeFlavor.Case, reason.Flavor.AsEnum);
			Assert.Equal("r", reason[0].Text);
			Assert.Equal(3, reason.MyMapType);
			// Switching back to reasoning gives a plain Reason again, holding the text once more.
			model.MorphMap(claim, SimpleModelConstants.MAP_REASONING);
			Assert.Equal("Contention(Reason)", claim.BranchSignature);
			Assert.Equal("r", reason.Text);
		}

		[Fact]
		public void RebuttalAlternatesTheObjectionLabel()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode objection = model.CreateChild(claim, NodeFlavor.Objection);
			INode rebuttal = model.CreateChild(objection, NodeFlavor.Objection);
			INode compound = model.CreateChild(claim, NodeFlavor.GroundsChecker);
			INode compoundRebuttal = model.CreateChild(compound[0], NodeFlavor.GroundsChecker);

			// An objection to the claim reads "but"; an objection to that objection, a rebuttal,
			// reads "however".
			Assert.Equal("but", objection.Flavor.EdgeText);
			Assert.Equal("however", rebuttal.Flavor.EdgeText);
			// A rebuttal made under a compound's internal child counts one repetition.
			Assert.Equal(1, compoundRebuttal.Flavor.Repetition);
			Assert.Equal("because", model.CreateChild(claim, NodeFlavor.Reason).Flavor.EdgeText);
		}

		[Fact]
		public void TintsAndRatingsFollowTheFlavours()
		{
			INode note = model.Create(NodeFlavor.Note);
			INode reason = model.Create(NodeFlavor.Reason);

			Assert.True(note.Flavor.IsTinted);
			Assert.Equal(3, note.Flavor.Tint);
			model.SetTint(note, NodeTint.opposing);
			Assert.Equal(1, note.Flavor.NextTint);
			Assert.False(reason.Flavor.CanTint);
			// Each flavour accepts only its own rating scale: a note takes no Strong, a reason
			// takes HIGH but not Accept, and a basis takes Shaky.
			Assert.False(note.Flavor.Valid(Rating.Strong));
			Assert.True(reason.Flavor.Valid(Rating.HIGH));
			Assert.False(reason.Flavor.Valid(Rating.Accept));
			Assert.True(model.Create(NodeFlavor.Basis).Flavor.Valid(Rating.Shaky));
		}

		[Fact]
		public void AutoEvaluateAddsUpTheMapAndClears()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode reason = model.CreateChild(claim, NodeFlavor.Reason);
			INode objection = model.CreateChild(claim, NodeFlavor.Objection);
			INode compound = model.CreateChild(claim, NodeFlavor.Case);
			model.SetEvaluation(reason, Rating.Strong);
			model.SetEvaluation(objection, Rating.Weak);
			model.SetEvaluation(compound[0], Rating.Reject);

			// Evaluation starts from any node but covers the whole map: the rejected internal
			// claim makes no difference to its compound, and the strong reason outweighs the weak
			// objection, so the claim is accepted.
			model.AutoEvaluateMap(objection);
			Assert.Equal(Rating.MakesNoDiff, compound.Evaluation);
			Assert.Equal(Rating.Accept, claim.Evaluation);

			model.SetEvaluation(objection, Rating.Strong);
			model.SetEvaluation(reason, Rating.Weak);
			// With the strengths swapped, the objection outweighs and the claim is rejected.
			model.AutoEvaluateMap(claim);
			Assert.Equal(Rating.Reject, claim.Evaluation);

			// Clearing from any node resets every node of the map as one command, so a single undo
			// brings all ratings back.
			model.ClearAllEvaluationsOnMap(reason);
			Assert.All(claim.DepthFirst, n => Assert.Equal(Rating.Unset, n.Evaluation));
			commands.Undo();
			Assert.Equal(Rating.Reject, claim.Evaluation);
		}

		[Fact]
		public void UndoAndRedoGoInOrderAndCount()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode reason = model.CreateChild(claim, NodeFlavor.Reason);
			model.SetText(reason, "one");
			model.SetText(reason, "two");
			model.Delete(reason);
			// There are five entries: create, create child, two texts and delete. The delete
			// leaves one node, the root.
			Assert.Equal(5, commands.CountUndos);
			Assert.Equal(1, model.Count);

			commands.Undo();
			Assert.Same(claim, reason.Parent);
			Assert.Equal(2, model.Count);
			// Undo goes newest first: the delete, then the text "two", leaving "one".
			commands.Undo();
			Assert.Equal("one", reason.Text);
			commands.Undo();
			// These two undo "one" and the child's creation; only the root's creation stays on the
			// stack.
			commands.Undo();
			Assert.Equal(0, claim.ChildCount);
			Assert.False(model.Contains(reason));
			Assert.Equal(1, commands.CountUndos);

			// Redo replays the child's creation, then the first text.
			commands.Redo();
			commands.Redo();
			Assert.Equal("one", reason.Text);
			Assert.Same(reason, claim[0]);

			// A new edit discards the redo left over. The four entries are root, child, "one" and
			// this text.
			model.SetText(claim, "c");
			Assert.False(commands.CanRedo);
			Assert.Equal(4, commands.CountUndos);

			// The block records both child creations as one entry, so one undo removes both and
			// leaves the reason.
			commands.StartBlock();
			model.CreateChild(claim, NodeFlavor.Objection);
			model.CreateChild(claim, NodeFlavor.Objection);
			commands.EndBlock();
			commands.Undo();
			Assert.Equal(1, claim.ChildCount);
		}

		[Fact]
		public void TraversalGoesBreadthFirstAndWraps()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode a = model.CreateChild(claim, NodeFlavor.Reason);
			INode b = model.CreateChild(claim, NodeFlavor.Objection);
			INode a1 = model.CreateChild(a, NodeFlavor.Reason);
			INode summary = model.CreateAnnotation(a, NodeFlavor.Summary);

			// Breadth-first goes claim, then its children a and b, then a's child a1, and wraps
			// from the last node back to the root; previous from the root wraps to a1.
			Assert.Same(a, claim.GetNextForBreadthFirst());
			Assert.Same(b, a.GetNextForBreadthFirst());
			Assert.Same(a1, b.GetNextForBreadthFirst());
			Assert.Same(claim, a1.GetNextForBreadthFirst());
			Assert.Same(a1, claim.GetPreviousForBreadthFirst());
			// Next from the annotation on a returns a.
			Assert.Same(a, summary.GetNextForBreadthFirst());
			INode note = model.Create(NodeFlavor.Summary);
			// A root with no children has nothing to step to, so both directions give null, not
			// the node itself.
			Assert.Null(note.GetNextForBreadthFirst());
			Assert.Null(note.GetPreviousForBreadthFirst());
			// DepthFirst, unlike breadth-first, includes the annotation, right after the node it
			// annotates and before that node's children.
			Assert.Equal(new[] { claim, a, summary, a1, b }, claim.DepthFirst.ToArray());
		}

		[Fact]
		public void ScriptLinesRoundTripThroughContentLine()
		{
			INode claim = model.Create(NodeFlavor.Contention);
			INode reason = model.CreateChild(claim, NodeFlavor.Reason);
			// Text between asterisks at the start is the heading; the rest is the body.
			model.SetText(reason, "*Head*say \"yes\", then");
			model.SetEvaluation(reason, Rating.Strong);
			Assert.Equal("Head", reason.HeadingText);
			Assert.Equal("say \"yes\", then", reason.BodyText);

			List<IContentLine> lines = model.ToScript(true);
			// Nodes are numbered n0, n1 in creation order, the SetText and SetEvaluation lines
			// name no node, and double quotes inside text are written as the \d escape.
			Assert.Equal(new[] { "n0 = Create(\"Contention\");", "n1 = CreateChild(n0,\"Reason\");",
				"SetText(\"*Head*say \\dyes\\d, then\");", "SetEvaluation(\"Strong\");" },
				lines.Select(l => l.ToString()).ToArray());
			// Each written line parsed back must give the same method, parameters and text.
			foreach (IContentLine line in lines)
			{
				ContentLine read = new ContentLine(line.ToString());
				Assert.Equal(line.MethodName, read.MethodName);
				Assert.Equal(line.Parameters, read.Parameters);
				Assert.Equal(line.ToString(), read.ToString());
			}
			// A condition line keeps the text inside the parentheses and writes back unchanged.
			ContentLine condition = new ContentLine("if(x > 1):");
			Assert.Equal("x > 1", condition.Condition);
			Assert.Equal("if(x > 1):", condition.ToString());
		}
	}
}
