using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// The text outline: the map of the current selection as indented text, one box a line,
	/// with optional numbering, kind labels and colours.
	/// </summary>
	public class TextView : RichTextBox, ITextView
	{
		private IMasterApp app;
		private int indent = 4;
		private bool showColor = true;
		private bool showLabels = true;
		private bool showNumbering = true;
		private INode shownRoot;
		private string shownHash;

		public TextView()
		{
			ReadOnly = true;
			WordWrap = false;
		}

		/// <summary>
		/// Ties the outline to the app, which refreshes it with the other allied views and when
		/// the selection moves (perhaps to another map).
		/// </summary>
		public void Init(IMasterApp app)
		{
			this.app = app;
			if (app is IAppGui)
			{
				((IAppGui)app).AddAlliedView(this);
				((IAppGui)app).SelectionChanged += delegate { Refresh(); };
			}
		}

		public IMasterApp App
		{
			get
			{
				return app;
			}
		}

		public int Indent
		{
			get
			{
				return indent;
			}
			set
			{
				indent = value;
				ForceRegeneration();
			}
		}

		public bool ShowColor
		{
			get
			{
				return showColor;
			}
			set
			{
				showColor = value;
				ForceRegeneration();
			}
		}

		public bool ShowLabels
		{
			get
			{
				return showLabels;
			}
			set
			{
				showLabels = value;
				ForceRegeneration();
			}
		}

		public bool ShowNumbering
		{
			get
			{
				return showNumbering;
			}
			set
			{
				showNumbering = value;
				ForceRegeneration();
			}
		}

		public bool MapShown
		{
			get
			{
				return shownRoot != null;
			}
		}

		/// <summary>
		/// The map shown is the one holding the current view's selection, else the first map.
		/// </summary>
		private INode CurrentRoot()
		{
			if (app == null)
				return null;
			if (app.CurrentView != null && app.CurrentView.SelectedAbstraction != null)
				return app.CurrentView.SelectedAbstraction.MyRoot;
			INode[] roots = app.GetRoots();
			return roots.Length > 0 ? roots[0] : null;
		}

		/// <summary>
		/// The outline is rebuilt when another map is shown or the map has changed.
		/// </summary>
		public override void Refresh()
		{
			INode root = CurrentRoot();
			string hash = root == null ? null : root.Hash;
			if (root != shownRoot || hash != shownHash)
			{
				shownRoot = root;
				shownHash = hash;
				if (root == null)
					Text = string.Empty;
				else if (showColor)
					Rtf = GetBranchText(root, true);
				else
					Text = GetBranchText(root, false);
			}
			base.Refresh();
		}

		public void Refresh(bool invalidateOnly)
		{
			if (invalidateOnly)
				Invalidate();
			else
				Refresh();
		}

		public void UpdateProperties()
		{
			ForceRegeneration();
		}

		public void ForceRegeneration()
		{
			shownRoot = null;
			shownHash = null;
			Refresh();
		}

		public void CopyAll()
		{
			if (shownRoot == null)
				return;
			DataObject data = new DataObject();
			data.SetData(DataFormats.Text, GetBranchText(shownRoot, false));
			data.SetData(DataFormats.Rtf, GetBranchText(shownRoot, true));
			Clipboard.SetDataObject(data, true);
		}

		public string GetBranchText(INode node, bool rtf)
		{
			StringBuilder sb = new StringBuilder();
			if (rtf)
				sb.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\colortbl;\red0\green0\blue0;\red0\green128\blue0;\red192\green0\blue0;}\f0\fs18 ");
			AppendBranch(sb, node, 0, "1", rtf);
			if (rtf)
				sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// One line for the box, then its children numbered under it, then its annotations.
		/// </summary>
		private void AppendBranch(StringBuilder sb, INode node, int level, string number, bool rtf)
		{
			StringBuilder line = new StringBuilder(new string(' ', level * indent));
			if (showNumbering)
				line.Append(number).Append(". ");
			if (showLabels)
				line.Append(node.Flavor.Name).Append(": ");
			string body = node.BodyText.Trim();
			string text = node.HeadingText.Length == 0 || body.Length == 0
				? node.HeadingText + body : node.HeadingText + " - " + body;
			line.Append(text.Replace("\r", string.Empty).Replace('\n', ' '));

			if (rtf)
			{
				int color = !showColor || node.Flavor.MySign == 0 ? 1 : (node.Flavor.MySign > 0 ? 2 : 3);
				sb.Append(@"\cf").Append(color).Append(' ').Append(EscapeRtf(line.ToString())).Append("\\par\r\n");
			}
			else
			{
				sb.Append(line.ToString()).Append("\r\n");
			}

			int i = 1;
			foreach (INode child in node.GetChildren())
				AppendBranch(sb, child, level + 1, number + "." + i++, rtf);
			foreach (INode annotation in node.Annotations)
				AppendBranch(sb, annotation, level + 1, number + "." + i++, rtf);
		}

		private static string EscapeRtf(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
					sb.Append('\\').Append(c);
				else if (c > 127)
					sb.Append(@"\u").Append((int)(short)c).Append('?');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
