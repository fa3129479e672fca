// Stand-in for DotNetBar, a commercial Windows Forms control suite that no package registry serves.
// The values the program names, with a zero default where a property needs one.
namespace DevComponents.DotNetBar
{
	[System.Flags]
	public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

	public enum eBorderType { None, SingleLine }

	public enum eButtonColor { Office2007WithBackground, OrangeWithBackground }

	public enum eButtonImageListSelection { NotSet = -1 }

	public enum eButtonStyle { Default, ImageAndText }

	public enum eColorSchemePart { None, BarBackground, BarBackground2, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }

	public enum eCornerType { Square, Rounded }

	public enum eDotNetBarStyle { Office2007 }

	public enum eHorizontalItemsAlignment { Left, Center }

	public enum eImagePosition { Left, Top }

	public enum eOrientation { Horizontal, Vertical }

	public enum eRibbonTabGroupColor { Default, Magenta }

	public enum eStyleBorderType { None, Solid }

	public enum eStyleTextAlignment { Near, Center }

	public enum eStyleTextTrimming { EllipsisCharacter, None }

	public enum eTooltipColor { Default }

	public enum eVerticalItemsAlignment { Top, Middle }

	public enum eWizardButtonState { Auto, True }

	public enum eWizardFormAcceptButton { None, Next }

	public enum eWizardPageChangeSource { Code, BackButton, NextButton }

	public enum eWizardStyle { Default, Office2007 }

	public enum eWizardTitleImageAlignment { Left }
}
