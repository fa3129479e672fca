/*
 * Creates the main window's extra actions in the constructor, each through Make. Make registers an
 * Action in components, loads its resources by name, attaches the execute handler and the optional
 * update handler, and adds the action to UIActionList. Update handlers set Enabled, Checked,
 * Visible or Image from the current box, its map kind and the edit permissions. Execute handlers
 * work on App, Workspace and the current fern view. Map-kind and evaluation actions come from the
 * MakeMorph and MakeEvaluate factories, and the jumble actions are morphs to and from the analysis
 * map kind.
 */
using System;
using System.ComponentModel;
using Ixrorio.Actions;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using DevComponents.DotNetBar;
using Action = Ixrorio.Actions.Action;

namespace Ixrorio.Rationale.Gui
{
	/// <summary>
	/// The actions of the main window: the base actions and those of profiles, map kinds,
	/// jumbles, orientation, evaluations, guides and essay export.
	/// </summary>
	public class ActionManagerRationale : ActionManager
	{
		/// <summary>
		/// Extension of the files the template editor saves.
		/// </summary>
		public const string RAT = "rat";

		/// <summary>
		/// Resources are looked up under ActionManager's type, so action names need entries there;
		/// GetCreateName falls back when one is missing.
		/// </summary>
		readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(ActionManager));

		public Action ShowProfile, EditProfile, Repeat, CreateBasis,
			MorphMapToAnalysisMap, MorphMapToReasoningMap, MorphMapToGroupingMap, ChangeMapOrientation,
			MakeJumble, ExitJumble, SaveAsJumble,
			EvaluatePremiseAsAccept, EvaluatePremiseAsReject, EvaluatePremiseAsTakeNoStand,
			EvaluateReasonAsStrong, EvaluateReasonAsWeak, EvaluateReasonAsMakesNoDifference,
			EvaluateObjectionAsStrong, EvaluateObjectionAsWeak, EvaluateObjectionAsMakesNoDifference,
			EvaluateBasisAsSolid, EvaluateBasisAsShaky, EvaluateBasisAsNil,
			ShowEvaluationIndicatorsToggle, ShowEvaluationShadingToggle, ShowEvaluationIconsToggle,
			ShowGeneralGuide, EssayExport;

		public ActionManagerRationale(MasterApp app, SuperTooltip superTooltip) : base(app, superTooltip)
		{
			ShowProfile = Make("Profile.Show", EditTransition.SaveTextExitEdit,
				delegate { Workspace.Gui.ShowProfilePage(); }, null);
			EditProfile = Make("Profile.Edit", EditTransition.SaveTextExitEdit,
				delegate { Workspace.Gui.ShowProfileForm(); }, null);
			Repeat = Make("Edit.Repeat", EditTransition.SaveTextReEdit,
				delegate { App.LastRepeatable.Execute(CurrentAbstraction); },
				delegate
				{
					IRepeatable last = App.LastRepeatable;
					// Enabled only when content may be edited and a repeatable exists that applies
					// to the current box; the image still follows the last repeatable while
					// disabled.
					Repeat.Enabled = CanEditContent && last != null && CurrentAbstraction != null && last.AppliesTo(CurrentAbstraction);
					if(last != null)
					{
						Repeat.Image = last.Image;
					}
				});
			CreateBasis = Make("ContextMenu.Edit.CreateBasis", EditTransition.SaveTextReEdit,
				delegate(object sender, EventArgs e)
				{
					// The new basis goes under the selected box where that box takes it.
					INode source = CurrentAbstraction;
					// Basis templates come from the basis group, picked by the clicked item's tag.
					ITemplateGroup basis = Workspace.InstanceManager.TemplateManager.Item(TemplateManager.NAME_BASIS);
					// StartBlock and EndBlock bracket both the template run and the re-parenting,
					// so the two steps fall inside one block.
					App.StartBlock();
					App.RunTemplateScript(basis.FindByName(GetTag(sender).ToString()));
					if(source != null)
					{
						// CurrentAbstraction is read again here, so it is whatever the template
						// run left current, and it is attached under the box captured before the
						// run.
						App.AttachToNewParent(CurrentAbstraction, source);
					}
					App.EndBlock();
				},
				delegate { CreateBasis.Enabled = CanEditStructure; });

			MorphMapToAnalysisMap = MakeMorph("Morph.AnalysisMap", SimpleModelConstants.MAP_ANALYSIS);
			MorphMapToReasoningMap = MakeMorph("Morph.ReasoningMap", SimpleModelConstants.MAP_REASONING);
			MorphMapToGroupingMap = MakeMorph("Morph.GroupingMap", SimpleModelConstants.MAP_GROUPING);

			ChangeMapOrientation = Make("View.ChangeMapOrientation", EditTransition.SaveTextReEdit,
				delegate
				{
					ControllerNode selection = CurrentFernView.Selection;
					// Toggles between two orientations: Right becomes Down, and any other
					// orientation becomes Right.
					CurrentFernView.ChangeMapOrientation(selection,
						selection.Orientation == NodeOrientation.Right ? NodeOrientation.Down : NodeOrientation.Right);
				},
				delegate { ChangeMapOrientation.Enabled = CanEditContent && CurrentShape != null; });

			// A jumble is the analysis map; leaving it makes the map a reasoning map again.
			MakeJumble = Make("Jumble.Make", EditTransition.SaveTextExitEdit,
				delegate { App.MorphMap(CurrentAbstraction.MyRoot, SimpleModelConstants.MAP_ANALYSIS); },
				delegate
				{
					// In a jumble the button stays enabled, checked, so its Save jumble item opens.
					MakeJumble.Enabled = CanEditStructure && CurrentAbstraction != null;
					MakeJumble.Checked = IsJumble;
				});
			ExitJumble = Make("Jumble.Exit", EditTransition.SaveTextExitEdit,
				delegate { App.MorphMap(CurrentAbstraction.MyRoot, SimpleModelConstants.MAP_REASONING); },
				delegate
				{
					ExitJumble.Enabled = CanEditStructure && IsJumble;
					// Visible follows Enabled, so the item is hidden outside a jumble.
					ExitJumble.Visible = ExitJumble.Enabled;
				});
			SaveAsJumble = Make("Jumble.Save", EditTransition.SaveTextExitEdit,
				delegate { Workspace.InstanceServices.AppDocument.InteractiveSaveAs(); },
				delegate { SaveAsJumble.Enabled = IsJumble; });

			EvaluatePremiseAsAccept = MakeEvaluate("Evaluate.Premise.Accept", NodeFlavor.REASONING_PREMISE, Rating.Accept);
			EvaluatePremiseAsReject = MakeEvaluate("Evaluate.Premise.Reject", NodeFlavor.REASONING_PREMISE, Rating.Reject);
			EvaluatePremiseAsTakeNoStand = MakeEvaluate("Evaluate.Premise.TakeNoStand", NodeFlavor.REASONING_PREMISE, Rating.TakeNoStand);
			EvaluateReasonAsStrong = MakeEvaluate("Evaluate.Reason.Strong", NodeFlavor.REASONING_REASON, Rating.Strong);
			EvaluateReasonAsWeak = MakeEvaluate("Evaluate.Reason.Weak", NodeFlavor.REASONING_REASON, Rating.Weak);
			EvaluateReasonAsMakesNoDifference = MakeEvaluate("Evaluate.Reason.MakesNoDifference", NodeFlavor.REASONING_REASON, Rating.MakesNoDiff);
			EvaluateObjectionAsStrong = MakeEvaluate("Evaluate.Objection.Strong", NodeFlavor.REASONING_OBJECTION, Rating.Strong);
			EvaluateObjectionAsWeak = MakeEvaluate("Evaluate.Objection.Weak", NodeFlavor.REASONING_OBJECTION, Rating.Weak);
			EvaluateObjectionAsMakesNoDifference = MakeEvaluate("Evaluate.Objection.MakesNoDifference", NodeFlavor.REASONING_OBJECTION, Rating.MakesNoDiff);
			EvaluateBasisAsSolid = MakeEvaluate("Evaluate.Basis.Solid", NodeFlavor.Basis, Rating.Solid);
			EvaluateBasisAsShaky = MakeEvaluate("Evaluate.Basis.Shaky", NodeFlavor.Basis, Rating.Shaky);
			EvaluateBasisAsNil = MakeEvaluate("Evaluate.Basis.Nil", NodeFlavor.Basis, Rating.Nil);

			ShowEvaluationIndicatorsToggle = Make("View.ShowEvaluationIndicators", EditTransition.TakeNoAction,
				delegate
				{
					// Indicators change only in the view; shading and icons below are also stored
					// in UserPreferences.
					CurrentFernView.EvaluationMode.ShowIndicators = !CurrentFernView.EvaluationMode.ShowIndicators;
					App.View.Refresh();
				},
				delegate
				{
					ShowEvaluationIndicatorsToggle.Enabled = CurrentFernView != null;
					ShowEvaluationIndicatorsToggle.Checked = CurrentFernView != null && CurrentFernView.EvaluationMode.ShowIndicators;
				});
			// Shading is the evaluation colouring of the boxes.
			ShowEvaluationShadingToggle = Make("View.ShowEvaluationShading", EditTransition.TakeNoAction,
				delegate
				{
					EvaluationMode mode = CurrentFernView.EvaluationMode;
					mode.ShowEvaluations = !mode.ShowEvaluations;
					Workspace.InstanceManager.UserPreferences.ShowEvaluations = mode.ShowEvaluations;
					App.View.Refresh();
				},
				delegate
				{
					ShowEvaluationShadingToggle.Enabled = CurrentFernView != null;
					ShowEvaluationShadingToggle.Checked = CurrentFernView != null && CurrentFernView.EvaluationMode.ShowEvaluations;
				});
			ShowEvaluationIconsToggle = Make("View.ShowEvaluationIcons", EditTransition.TakeNoAction,
				delegate
				{
					EvaluationMode mode = CurrentFernView.EvaluationMode;
					mode.ShowIcons = !mode.ShowIcons;
					Workspace.InstanceManager.UserPreferences.ShowEvaluationIcons = mode.ShowIcons;
					App.View.Refresh();
				},
				delegate
				{
					ShowEvaluationIconsToggle.Enabled = CurrentFernView != null;
					ShowEvaluationIconsToggle.Checked = CurrentFernView != null && CurrentFernView.EvaluationMode.ShowIcons;
				});

			ShowGeneralGuide = Make("Help.ShowGeneralGuide", EditTransition.SaveTextReEdit,
				delegate { Workspace.Gui.ShowExplore(Ixrorio.AppAndViews.Constants.GetLocalizedResourceFilePath("Documents/GeneralGuide.htm")); },
				null);
			EssayExport = Make("Output.EssayExport", EditTransition.SaveTextExitEdit,
				delegate { App.Export(App.View, true); },
				delegate { EssayExport.Enabled = App.EssayView != null && App.EssayView.CountEssaysPresent > 0; });
		}

		/// <summary>
		/// The label of the Change box entry that turns a box into the named flavour.
		/// </summary>
		public string GetCreateName(string flavor)
		{
			// Falls back to the flavour itself, e.g. "X" when no "Create.X" entry exists.
			return resources.GetString("Create." + flavor) ?? flavor;
		}

		bool IsJumble
		{
			// True when the current box's map is the analysis kind; false with no current box.
			get { return CurrentAbstraction != null && CurrentAbstraction.MyMapType == SimpleModelConstants.MAP_ANALYSIS; }
		}

		Action Make(string name, EditTransition transition, EventHandler execute, EventHandler update)
		{
			Action action = new Action(components);
			action.ActionName = name;
			action.EditTransition = transition;
			resources.ApplyResources(action, name);
			action.ExecuteAction += execute;
			// update may be null for actions whose state is not changed here, such as ShowProfile.
			if(update != null)
			{
				action.UpdateAction += update;
			}
			UIActionList.Actions.Add(action);
			return action;
		}

		Action MakeMorph(string name, int mapType)
		{
			// Declared before assignment so the update delegate can capture it; by the time
			// updates run it holds the new action.
			Action action = null;
			action = Make(name, EditTransition.SaveTextExitEdit,
				delegate { App.MorphMap(CurrentAbstraction.MyRoot, mapType); },
				delegate
				{
					action.Enabled = CanEditStructure && CurrentAbstraction != null;
					// Checked marks the kind the current map already has, e.g. a reasoning map
					// checks only Morph.ReasoningMap; the Enabled test keeps CurrentAbstraction
					// from being read when null.
					action.Checked = action.Enabled && CurrentAbstraction.MyMapType == mapType;
				});
			return action;
		}

		Action MakeEvaluate(string name, NodeFlavor flavor, Rating rating)
		{
			Action action = null;
			// A compound reason or objection (every one in a jumble) is rated as the plain one.
			NodeFlavor compound = flavor == NodeFlavor.Reason ? NodeFlavor.Case
				: flavor == NodeFlavor.Objection ? NodeFlavor.CompoundObjection : flavor;
			action = Make(name, EditTransition.SaveTextReEdit,
				delegate { SetEvaluationTo(rating); },
				delegate { UpdateEvaluationAction(action, flavor, compound, rating); });
			return action;
		}
	}
}
