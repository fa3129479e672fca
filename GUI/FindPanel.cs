using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// The contents of the find panel above the map: the search text and its options go to the
	/// workspace's finder as they are typed, so Find Next (F3) and Find Previous (Shift+F3) use
	/// them too; Replace changes the selected box and finds the next, Replace All changes every
	/// box holding the text.
	/// </summary>
	public class FindPanel : UserControl
	{
		private MasterApp app;

		internal TextBox TB_Find;
		internal TextBox TB_Replace;
		internal CheckBox CB_MatchCase;
		internal CheckBox CB_HighlightAll;
		private Button BX_FindNext;
		private Button BX_FindPrevious;
		private Button BX_Replace;
		private Button BX_ReplaceAll;
		private Button BX_Close;
		private Label L_Result;

		public event EventHandler CloseClick;

		public FindPanel()
		{
			InitializeComponent();
		}

		public void Init(MasterApp app)
		{
			this.app = app;
			TB_Find.TextChanged += delegate { app.Finder.Text = TB_Find.Text; app.Finder.Highlight(); };
			CB_MatchCase.CheckedChanged += delegate { app.Finder.MatchCase = CB_MatchCase.Checked; app.Finder.Highlight(); };
			CB_HighlightAll.CheckedChanged += delegate { app.Finder.HighlightAll = CB_HighlightAll.Checked; };
			TB_Find.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
					Find(!e.Shift);
				}
			};
			BX_FindNext.Click += delegate { Find(true); };
			BX_FindPrevious.Click += delegate { Find(false); };
			BX_Replace.Click += delegate { Replace(); };
			BX_ReplaceAll.Click += delegate { L_Result.Text = ReplaceAll() + " replaced"; };
			BX_Close.Click += delegate
			{
				// Closing the panel clears the highlight.
				CB_HighlightAll.Checked = false;
				if (CloseClick != null)
				{
					CloseClick(this, EventArgs.Empty);
				}
			};
		}

		internal void Find(bool next)
		{
			L_Result.Text = string.Empty;
			app.Finder.Find(next);
		}

		private Regex Pattern
		{
			get { return new Regex(Regex.Escape(TB_Find.Text), CB_MatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase); }
		}

		/// <summary>
		/// The selected box, if it holds the text, has it replaced; then the next box holding it
		/// is selected.
		/// </summary>
		internal void Replace()
		{
			INode node = app.CurrentAbstraction;
			if (node != null && app.Finder.CanFind && Pattern.IsMatch(node.Text))
			{
				app.SetText(node, Pattern.Replace(node.Text, TB_Replace.Text.Replace("$", "$$")));
			}
			Find(true);
		}

		internal int ReplaceAll()
		{
			int count = 0;
			if (app.Finder.CanFind)
			{
				Regex pattern = Pattern;
				foreach (INode node in new List<INode>(app.Nodes))
				{
					if (pattern.IsMatch(node.Text))
					{
						app.SetText(node, pattern.Replace(node.Text, TB_Replace.Text.Replace("$", "$$")));
						count++;
					}
				}
			}
			return count;
		}

		private static Button NewButton(string text, int left, int top, int width)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(left, top, width, 24);
			return button;
		}

		private void InitializeComponent()
		{
			TB_Find = new TextBox();
			TB_Find.SetBounds(6, 4, 150, 22);
			BX_FindNext = NewButton("Find Next", 162, 3, 76);
			BX_FindPrevious = NewButton("Find Previous", 242, 3, 92);
			BX_Close = NewButton("Close", 338, 3, 56);
			TB_Replace = new TextBox();
			TB_Replace.SetBounds(6, 32, 150, 22);
			BX_Replace = NewButton("Replace", 162, 31, 76);
			BX_ReplaceAll = NewButton("Replace All", 242, 31, 92);
			CB_MatchCase = new CheckBox();
			CB_MatchCase.Text = "Match case";
			CB_MatchCase.SetBounds(6, 58, 96, 22);
			CB_HighlightAll = new CheckBox();
			CB_HighlightAll.Text = "Highlight all";
			CB_HighlightAll.SetBounds(106, 58, 100, 22);
			L_Result = new Label();
			L_Result.SetBounds(212, 61, 180, 18);
			Controls.AddRange(new Control[] { TB_Find, BX_FindNext, BX_FindPrevious, CB_MatchCase, CB_HighlightAll, BX_Close, TB_Replace, BX_Replace, BX_ReplaceAll, L_Result });
			Name = "FindPanel";
			Height = 84;
		}
	}
}
