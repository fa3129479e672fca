namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Which way Push moves a node among its siblings (Left/Up earlier, Right/Down later).
	/// </summary>
	public enum ReorderDirection
	{
		Left,
		Right,
		Up,
		Down
	}

	public enum SelectAfterAdd
	{
		None,
		Select,
		SelectAndEdit
	}

	public enum Displacement
	{
		Before,
		After
	}

	public enum MapSeparation
	{
		Level,
		Node,
		Branch,
		NodeSeparation = Node
	}

	public enum PrintError
	{
		NoPrintersInstalled,
		ExceptionThrown,
		InvalidPageDimensions
	}

	public enum Specificity
	{
		SpecificWorkspace,
		SpecificMap,
		SpecificBranch
	}

	/// <summary>
	/// What follows a load: go on, give up with an error, or stop at the user's wish.
	/// </summary>
	public enum OnLoadMessage
	{
		Success,
		Error,
		Cancel
	}

	public enum IxrorioDialogResult
	{
		None,
		OK,
		Cancel,
		Yes,
		No
	}

	public enum Edition
	{
		Rationale,
		Decide,
		Reader,
		bCisive
	}

	public static class EditionManager
	{
		private static Edition edition = Edition.Rationale;

		public static Edition Edition
		{
			get { return edition; }
			set { edition = value; }
		}

		public static bool IsRationale
		{
			get { return edition == Edition.Rationale; }
		}

		public static bool IsReader
		{
			get { return edition == Edition.Reader; }
		}

		public static bool IsbCisive
		{
			get { return edition == Edition.bCisive; }
		}
	}
}
