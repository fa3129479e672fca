/*
 * Gives the fixed English texts as static read-only fields. The texts that take a value are built
 * with string.Format, where the parameters fill the {0} and {1} placeholders in order.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// The user-visible strings of the palettes, panels and messages.
	/// </summary>
	public static class LocalizedString
	{
		/// <summary>
		/// A field's name does not always match its text: DefaultTemplateGroupName holds
		/// "Templates", and FEEDBACK holds "Feedback". Look a text up by its field, not by its
		/// wording.
		/// </summary>
		public static readonly string Accept = "Accept";
		public static readonly string Add_Map = "Add Map";
		public static readonly string Analysis = "Analysis";
		public static readonly string Blue = "Blue";
		public static readonly string Claim = "Claim";
		public static readonly string Click_and_drag_to_add_this_map_to_the_workspace = "Click and drag to add this map to the workspace.";
		public static readonly string Click_and_drag_to_add_this_template_to_the_workspace_and_bring_up_the_essay_planner = "Click and drag to add this template to the workspace and bring up the essay planner.";
		public static readonly string Contention = "Contention";
		public static readonly string DefaultTemplateGroupName = "Templates";
		public static readonly string ERROR_PRINT_INVALID_PAGE_DIMENSIONS = "The page dimensions are not valid for printing.";
		public static readonly string FEEDBACK = "Feedback";
		public static readonly string Green = "Green";
		public static readonly string Grouping = "Grouping";
		public static readonly string Item = "Item";
		public static readonly string Note = "Note";
		public static readonly string Objection = "Objection";
		public static readonly string Orange = "Orange";
		public static readonly string PURCHASE_LINK_ADDRESS = "http://localhost/purchase";
		public static readonly string PURCHASE_LINK_TEXT = "Buy a licence";
		public static readonly string Position = "Position";
		public static readonly string Purple = "Purple";
		public static readonly string Reason = "Reason";
		public static readonly string Reasoning = "Reasoning";
		public static readonly string Rebuttal = "Rebuttal";
		public static readonly string Red = "Red";
		public static readonly string Solid = "Solid";
		public static readonly string StrongObjection = "Strong Objection";
		public static readonly string StrongReason = "Strong Reason";
		public static readonly string WeakObjection = "Weak Objection";
		public static readonly string WeakReason = "Weak Reason";
		public static readonly string Yellow = "Yellow";

		/// <summary>
		/// Example: Add_XFormat("Reason") gives "Add Reason".
		/// </summary>
		public static string Add_XFormat(string x)
		{
			return string.Format("Add {0}", x);
		}

		/// <summary>
		/// Example: with "Note" the text reads "Click and drag to add a Note to the workspace.";
		/// the article stays "a" whatever x is.
		/// </summary>
		public static string Click_and_drag_to_add_a_X_to_the_workspaceFormat(string x)
		{
			return string.Format("Click and drag to add a {0} to the workspace.", x);
		}

		/// <summary>
		/// product becomes the first word of the sentence, so it should be a name that reads well
		/// there.
		/// </summary>
		public static string ERROR_PRINT_NO_PRINTERFormat(string product)
		{
			return string.Format("{0} cannot print because no printer is installed.", product);
		}

		/// <summary>
		/// message goes after the colon exactly as given, keeping its own wording and punctuation.
		/// </summary>
		public static string ERROR_PRINT_EXCEPTION_THROWNFormat(string product, string message)
		{
			return string.Format("{0} could not print: {1}", product, message);
		}
	}
}
