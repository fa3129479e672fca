using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Small shared helpers: keyboard state, tint colours, and edits of a browser's page.
	/// </summary>
	public static class Services
	{
		private static readonly Color[] neutralColors = {
			Color.White,
			Color.FromArgb(255, 170, 170),
			Color.FromArgb(255, 205, 150),
			Color.FromArgb(255, 250, 160),
			Color.FromArgb(190, 240, 170),
			Color.FromArgb(175, 210, 255),
			Color.FromArgb(215, 185, 245)
		};

		public static bool ShiftKeyDown
		{
			get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
		}

		/// <summary>
		/// The pale colour of a tint (1 red, 2 orange, 3 yellow, 4 green, 5 blue, 6 purple).
		/// </summary>
		public static Color GetNeutralNodeColor(int tint)
		{
			return neutralColors[Math.Abs(tint) % neutralColors.Length];
		}

		/// <summary>
		/// The flavour a new box of the given kind takes; every kind is made as itself.
		/// </summary>
		public static NodeFlavor GetFlavor(NodeFlavor flavor)
		{
			return flavor;
		}

		public static Uri GetUriFromPath(string path)
		{
			return new Uri(Path.GetFullPath(path));
		}

		public static void ReplaceHTML(WebBrowser wb, string name, string html, Color foreground, Color background)
		{
			ReplaceHTML(wb, name, html, foreground, background, false);
		}

		/// <summary>
		/// Sets the content and colours of every element with the given name; asText puts the
		/// text in as plain text rather than markup.
		/// </summary>
		public static void ReplaceHTML(WebBrowser wb, string name, string html, Color foreground, Color background, bool asText)
		{
			if (wb.Document == null)
				return;
			foreach (HtmlElement element in wb.Document.All.GetElementsByName(name))
			{
				if (asText)
					element.InnerText = html;
				else
					element.InnerHtml = html;
				element.Style = string.Format("color:{0};background-color:{1}",
					ColorTranslator.ToHtml(foreground), ColorTranslator.ToHtml(background));
			}
		}

		public static void ReplaceHTMLById(WebBrowser wb, string id, string html, Color background)
		{
			HtmlElement element = wb.Document == null ? null : wb.Document.GetElementById(id);
			if (element == null)
				return;
			element.InnerHtml = html;
			element.Style = "background-color:" + ColorTranslator.ToHtml(background);
		}

		public static void AddStyleInfo(WebBrowser wb, string name, string style)
		{
			if (wb.Document == null)
				return;
			foreach (HtmlElement element in wb.Document.All.GetElementsByName(name))
				element.Style = element.Style + ";" + style;
		}
	}
}
