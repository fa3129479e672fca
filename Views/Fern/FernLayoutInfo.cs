#region Imports

using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using DesignByContract;

#endregion Imports

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// All of the separation amongst nodes of the map.
	/// Includes vertical separation and horizontal separation for each branch.
	/// </summary>
	public partial class FernLayoutInfo {
		/// <summary>
		/// The explicit vertical separation amongst fern nodes.
		/// </summary>
		public readonly static int VERTICAL_SEPARATION = EditionManager.IsRationale ? 70 : 37;
		/// <summary>
		/// The explicit horizontal separation amongst fern branches.
		/// </summary>
		public readonly static int BRANCH_HORIZONTAL_SEPARATION = 30;
		/// <summary>
		/// The explicit minimal separation amoungst fern nodes.
		/// </summary>
		public readonly static int NODE_HORIZONTAL_SEPARATION = 13;

		/// <summary>
		/// Vertical separation amongst fern nodes.
		/// </summary>
		public Spacing LevelSpacing;
		/// <summary>
		/// Horizontal separation amongst fern nodes.
		/// </summary>
		public Spacing NodeSpacing;
		/// <summary>
		/// Horizontal separation amongst fern branches.
		/// </summary>
		public Spacing BranchSpacing;

		/// <summary>
		/// Initializes a new instance of the <see cref="FernLayoutInfo"/> class.
		/// </summary>
		public FernLayoutInfo ()	{
			// Arguments: kind, minimum, maximum, default. Level spacing 20 to 120, default 70 or
			// 37 by edition.
			LevelSpacing = new Spacing(MapSeparation.Level, 20, 120, VERTICAL_SEPARATION);
			NodeSpacing = new Spacing(MapSeparation.Node, 4, 104, NODE_HORIZONTAL_SEPARATION);
			BranchSpacing = new Spacing(MapSeparation.Branch, 30, 130, BRANCH_HORIZONTAL_SEPARATION);
		}

		/// <summary>
		/// Persist the values.
		/// </summary>
		/// <param name="me">The script name of the map's root.</param>
		/// <param name="newLine">The line ending.</param>
		/// <returns></returns>
		public string Persist (string me, string newLine)
		{
			// Writes only values that differ from their defaults, one per line; an all-default
			// layout gives the empty string.
			string retVal = string.Empty;
			if (LevelSpacing.Value != LevelSpacing.DefaultValue)
				retVal += string.Format("SetVerticalSeparation({0},{1});" + newLine, me, LevelSpacing.Value);
			if (BranchSpacing.Value != BranchSpacing.DefaultValue)
				retVal += string.Format("SetBranchHorizontalSeparation({0},{1});" + newLine, me, BranchSpacing.Value);
			if (NodeSpacing.Value != NodeSpacing.DefaultValue)
				retVal += string.Format("SetNodeHorizontalSeparation({0},{1});" + newLine, me, NodeSpacing.Value);
			return retVal;
		}

		/// <summary>
		/// Gets the branch additional spacing.
		/// </summary>
		/// <value>The branch additional spacing.</value>
		public int BranchAdditionalSpacing
		{
			get
			{
				// Branch gaps add node spacing on top. Example: defaults 13 + 30 = 43.
				return NodeSpacing.Value + BranchSpacing.Value;
			}
		}

		/// <summary>
		/// Sets the value corresponding to a specified preference.
		/// </summary>
		/// <param name="m">The preference affected.</param>
		/// <param name="p">The value determining the separation being adjusted</param>
		/// <returns></returns>
		public bool SetSeparation(MapSeparation m, int p) {
			bool success = false;
			if (m == MapSeparation.Branch) {
				BranchSpacing.Value = p;
				success = true;
			}
			else if (m == MapSeparation.Node) {
				NodeSpacing.Value = p;
				success = true;
			}
			else {
				LevelSpacing.Value = p;
				success = true;
			}
			return success;
		}
	}
}
