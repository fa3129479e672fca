using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// FernView: printing, export and copying as images, spelling.
	/// </summary>
	public partial class FernView {
		/// <summary>
		/// Screen pixels per inch: at 100% a box prints at its size on screen.
		/// </summary>
		public const float PIXELS_PER_INCH = 96f;
		private const int EXPORT_MARGIN = 10;

		/// <summary>
		/// The world rectangle of the workspace, the selected map or the selected branch.
		/// </summary>
		public Rectangle GetBounds (Specificity spec) {
			if (selection == null || spec == Specificity.SpecificWorkspace)
				return canvas.Bounds;
			if (spec == Specificity.SpecificMap)
				return selection.MyMap.Bounds;
			return BranchBounds(selection, true);
		}

		private static Rectangle BranchBounds (ControllerNode node, bool recursive) {
			Rectangle r = node.Presentation.Rectangle;
			if (recursive)
				foreach (ControllerNode c in node.DepthFirst)
					if (c.Presentation.Visible)
						r = Rectangle.Union(r, c.Presentation.Rectangle);
			return r;
		}

		internal Rectangle PrintBounds {
			get { return GetBounds(printRange == PrintRange.Map ? Specificity.SpecificMap : Specificity.SpecificWorkspace); }
		}

		/// <summary>
		/// Draws a world rectangle scaled into a target rectangle, centred; branch (with its
		/// descendants if recursive) limits the drawing to those boxes and their edges.
		/// </summary>
		private void Render (Graphics g, Rectangle world, Rectangle target, ControllerNode branch, bool recursive, float scale) {
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.TranslateTransform(target.X + (target.Width - world.Width * scale) / 2, target.Y + (target.Height - world.Height * scale) / 2);
			g.ScaleTransform(scale, scale);
			g.TranslateTransform(-world.X, -world.Y);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			if (branch == null) {
				printPage.PaintBackground(g);
				canvas.Paint(g);
			} else {
				List<ControllerNode> nodes = new List<ControllerNode>(recursive ? branch.DepthFirst : new ControllerNode[] { branch });
				foreach (ControllerNode c in nodes)
					if (c != branch && c.Edge != null && c.Edge.IsVisible)
						c.Edge.Paint(g);
				foreach (ControllerNode c in nodes)
					if (c.Presentation.Visible)
						c.Presentation.Paint(g);
			}
			g.Restore(state);
			PaintWatermark(g, target);
		}

		private static float FitScale (Rectangle world, Size size) {
			return Math.Min((float)size.Width / Math.Max(1, world.Width), (float)size.Height / Math.Max(1, world.Height));
		}

		/// <summary>
		/// A picture of a world rectangle at full size, with a margin, or fitted into the size given.
		/// </summary>
		private Bitmap RenderBitmap (Rectangle world, int width, int height, ControllerNode branch, bool recursive) {
			world.Inflate(EXPORT_MARGIN, EXPORT_MARGIN);
			Size size = width > 0 && height > 0 ? new Size(width, height) : world.Size;
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.Clear(Color.White);
				Render(g, world, new Rectangle(Point.Empty, size), branch, recursive, Math.Min(1f, FitScale(world, size)));
			}
			return bitmap;
		}

		/// <summary>
		/// Saves the workspace as a picture; width and height 0 give its full size.
		/// </summary>
		public void ExportAsImage (string path, ImageFormat format, int width, int height) {
			LayoutAll();
			using (Bitmap bitmap = RenderBitmap(canvas.Bounds, width, height, null, true))
				bitmap.Save(path, format);
		}

		/// <summary>
		/// Draws a node (with its branch if recursive) fitted into the bitmap.
		/// </summary>
		public void DrawToBitmap (Bitmap bitmap, ControllerNode node, bool recursive) {
			Rectangle world = BranchBounds(node, recursive);
			world.Inflate(2, 2);
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.Clear(Color.White);
				Render(g, world, new Rectangle(Point.Empty, bitmap.Size), node, recursive,
						Math.Min(1f, FitScale(world, bitmap.Size)));
			}
		}

		/// <summary>
		/// Puts a picture of the workspace, map or branch on the clipboard.
		/// </summary>
		public override void CopyAsImage (Specificity spec) {
			CopyAsBitmap(spec, false);
		}

		public override void CopyAsBitmap (Specificity spec, bool forEssay) {
			ExitEditMode();
			ControllerNode branch = spec == Specificity.SpecificBranch ? selection : null;
			// The clipboard keeps the bitmap (Mono hands it out when pasted), so it stays undisposed.
			Clipboard.SetImage(RenderBitmap(GetBounds(spec), 0, 0, branch, true));
		}

		/// <summary>
		/// Prints page number page of the print range onto a printer page.
		/// </summary>
		/// <returns>True while further pages follow.</returns>
		internal bool PrintPageTo (Graphics g, Rectangle marginBounds, int page) {
			Rectangle world = PrintBounds;
			if (world.IsEmpty)
				return false;
			float scale = printPage.Scale(world, marginBounds.Size);
			int columns, rows;
			printPage.Pages(world, marginBounds.Size, out columns, out rows);
			Size pageWorld = new Size((int)Math.Ceiling(marginBounds.Width / scale), (int)Math.Ceiling(marginBounds.Height / scale));
			Rectangle part = new Rectangle(world.X + page % columns * pageWorld.Width, world.Y + page / columns * pageWorld.Height,
					pageWorld.Width, pageWorld.Height);
			if (columns * rows == 1)
				part = world;
			g.SetClip(marginBounds);
			Render(g, part, columns * rows == 1 ? marginBounds : new Rectangle(marginBounds.Location, new Size(
					(int)(part.Width * scale), (int)(part.Height * scale))), null, true, scale);
			return page + 1 < columns * rows;
		}

		#region Spelling

		/// <summary>
		/// The word list of the Debian package wamerican (or any list, one word a line).
		/// </summary>
		public static string DictionaryPath = "/usr/share/dict/words";
		private static HashSet<string> dictionary;

		private static bool IsKnown (string word) {
			if (dictionary == null) {
				dictionary = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				if (File.Exists(DictionaryPath))
					foreach (string line in File.ReadAllLines(DictionaryPath))
						dictionary.Add(line.Trim());
			}
			return dictionary.Count == 0 || dictionary.Contains(word);
		}

		/// <summary>
		/// Opens the next box holding a misspelt word for editing, with the word selected.
		/// </summary>
		public void CheckSpelling () {
			ExitEditMode();
			List<ControllerNode> all = new List<ControllerNode>(AllNodes);
			int start = Math.Max(0, all.IndexOf(selection));
			for (int i = 0; i < all.Count; i++) {
				ControllerNode c = all[(start + i) % all.Count];
				foreach (Match m in Regex.Matches(c.Abstraction.Text ?? string.Empty, "[A-Za-z']+")) {
					if (!IsKnown(m.Value.Trim('\''))) {
						SetSelectionOnce(c.Abstraction);
						EditSelection(m.Index);
						editBox.SelectionLength = m.Length;
						return;
					}
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// A print zoom: a factor of full size, or 0 to fit the range on one page.
	/// </summary>
	public class PrintZoom {
		public readonly float Factor;
		public readonly string Name;

		public PrintZoom (float factor, string name) {
			Factor = factor;
			Name = name;
		}

		public static readonly PrintZoom FitToPage = new PrintZoom(0, "Fit to page");
		public static readonly PrintZoom[] All = {
				FitToPage, new PrintZoom(0.5f, "50%"), new PrintZoom(0.75f, "75%"),
				new PrintZoom(1f, "100%"), new PrintZoom(1.5f, "150%"), new PrintZoom(2f, "200%") };

		public override string ToString () {
			return Name;
		}
	}

	/// <summary>
	/// The printed page as the view shows it: zoom, page outlines over the map, background image.
	/// </summary>
	public class PrintPage {
		private readonly FernView view;
		public bool IsVisible;
		private bool showMultiPageGuides;
		private PrintZoom zoom = PrintZoom.FitToPage;
		public EmbeddableImage BackgroundImage;
		/// <summary>
		/// How opaque the background image is drawn, 0 to 1.
		/// </summary>
		public float Opacity = 1f;

		public PrintPage (FernView view) {
			this.view = view;
		}

		public bool ShowMultiPageGuides {
			get { return showMultiPageGuides; }
			set { showMultiPageGuides = value; view.Canvas.Invalidate(); }
		}

		public PrintZoom Zoom {
			get { return zoom; }
			set { zoom = value; view.Canvas.Invalidate(); }
		}

		/// <summary>
		/// The background image at the workspace origin, behind the maps.
		/// </summary>
		public void PaintBackground (Graphics g) {
			if (BackgroundImage == null || BackgroundImage.Image == null)
				return;
			Image image = BackgroundImage.Image;
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix33 = Opacity;
			using (ImageAttributes attributes = new ImageAttributes()) {
				attributes.SetColorMatrix(matrix);
				g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height,
						GraphicsUnit.Pixel, attributes);
			}
		}

		/// <summary>
		/// Printer units (hundredths of an inch) per world pixel.
		/// </summary>
		public float Scale (Rectangle world, Size margins) {
			if (Zoom.Factor > 0)
				return Zoom.Factor * 100f / FernView.PIXELS_PER_INCH;
			return Math.Min((float)margins.Width / Math.Max(1, world.Width), (float)margins.Height / Math.Max(1, world.Height));
		}

		public void Pages (Rectangle world, Size margins, out int columns, out int rows) {
			float s = Scale(world, margins);
			columns = Math.Max(1, (int)Math.Ceiling(world.Width * s / margins.Width - 0.001));
			rows = Math.Max(1, (int)Math.Ceiling(world.Height * s / margins.Height - 0.001));
		}

		private Size Margins {
			get { return view.PrintManager.PageSettingsWrapper.MarginBounds.Size; }
		}

		/// <summary>
		/// The world rectangle of the first page.
		/// </summary>
		public Rectangle Bounds {
			get {
				Rectangle world = view.PrintBounds;
				float s = Scale(world, Margins);
				return new Rectangle(world.Location, new Size((int)(Margins.Width / s), (int)(Margins.Height / s)));
			}
		}

		public void Paint (Graphics g) {
			Rectangle world = view.PrintBounds;
			if (world.IsEmpty)
				return;
			int columns, rows;
			Pages(world, Margins, out columns, out rows);
			Rectangle page = Bounds;
			using (Pen pen = new Pen(Color.DarkGray, 1)) {
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				for (int r = 0; r < (ShowMultiPageGuides ? rows : 1); r++)
					for (int c = 0; c < (ShowMultiPageGuides ? columns : 1); c++)
						g.DrawRectangle(pen, page.X + c * page.Width, page.Y + r * page.Height, page.Width, page.Height);
			}
		}
	}

	/// <summary>
	/// Page settings of an installed printer.
	/// </summary>
	public class PageSettingsWrapper : IPageSettingsWrapper {
		private PageSettings settings;

		public PageSettingsWrapper (PageSettings settings) {
			this.settings = settings;
		}

		public Margins Margins {
			get { return settings.Margins; }
			set { settings.Margins = value; }
		}

		/// <summary>
		/// The paper, turned for landscape (Mono's PageSettings.Bounds leaves out the margins).
		/// </summary>
		public Rectangle Bounds {
			get {
				PaperSize paper = settings.PaperSize;
				return settings.Landscape ? new Rectangle(0, 0, paper.Height, paper.Width) : new Rectangle(0, 0, paper.Width, paper.Height);
			}
		}

		public Rectangle MarginBounds {
			get {
				Rectangle b = Bounds;
				Margins m = settings.Margins;
				return new Rectangle(b.X + m.Left, b.Y + m.Top, b.Width - m.Left - m.Right, b.Height - m.Top - m.Bottom);
			}
		}

		public bool Landscape {
			get { return settings.Landscape; }
			set { settings.Landscape = value; }
		}

		public PageSettings RawPageSettings {
			get { return settings; }
			set { settings = value; }
		}
	}

	/// <summary>
	/// Prints a FernView through a PrintDocument; without a printer it keeps A4 settings that
	/// tell why printing is unavailable.
	/// </summary>
	public class FernPrintManager : IPrintManager {
		private readonly FernView view;
		private readonly PrintDocument document = new PrintDocument();
		private IPageSettingsWrapper wrapper;
		private int page;
		/// <summary>
		/// The dialogs asked before printing; null prints straight away.
		/// </summary>
		public IPrintDialogs Dialogs;

		public FernPrintManager (FernView view) {
			this.view = view;
			document.BeginPrint += delegate { page = 0; };
			document.PrintPage += delegate(object sender, PrintPageEventArgs e) {
				// Mono's printer graphics place text and arrow heads as if in points whatever the
				// page unit, and serve every page: there a page is drawn in points, scaled from
				// hundredths of an inch, and the graphics are left as they came.
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				if (OnMono) {
					e.Graphics.PageUnit = GraphicsUnit.Point;
					e.Graphics.ScaleTransform(0.72f, 0.72f);
				}
				e.HasMorePages = view.PrintPageTo(e.Graphics, e.MarginBounds, page++);
				e.Graphics.Restore(state);
			};
		}

		public PrintDocument Document {
			get { return document; }
		}

		public IPageSettingsWrapper PageSettingsWrapper {
			get {
				if (wrapper == null)
					wrapper = CreateWrapper();
				return wrapper;
			}
		}

		private IPageSettingsWrapper CreateWrapper () {
			try {
				if (PrinterSettings.InstalledPrinters.Count == 0)
					return new PageSettingsPrintingUnavailable(PrintError.NoPrintersInstalled);
				PageSettings settings = document.DefaultPageSettings;
				if (settings.Bounds.Width <= 0 || settings.Bounds.Height <= 0)
					return new PageSettingsPrintingUnavailable(PrintError.InvalidPageDimensions);
				return new PageSettingsWrapper(settings);
			} catch (Exception e) {
				return new PageSettingsPrintingUnavailable(PrintError.ExceptionThrown, e.Message);
			}
		}

		public bool CanPrint {
			get { return !(PageSettingsWrapper is PageSettingsPrintingUnavailable); }
		}

		private bool Report () {
			PageSettingsPrintingUnavailable unavailable = PageSettingsWrapper as PageSettingsPrintingUnavailable;
			if (unavailable != null && Dialogs != null)
				Dialogs.ShowMessage(unavailable.ReasonMessage, Constants.PRODUCTNAME);
			return unavailable == null;
		}

		public void ShowPageSetup () {
			if (!Report() || Dialogs == null)
				return;
			PageSettings settings = PageSettingsWrapper.RawPageSettings;
			if (Dialogs.ShowPageSetup(document, ref settings) != IxrorioDialogResult.Cancel) {
				PageSettingsWrapper.RawPageSettings = settings;
				document.DefaultPageSettings = settings;
				view.Canvas.Invalidate();
			}
		}

		public void ShowPrint () {
			view.ExitEditMode();
			if (!Report())
				return;
			if (Dialogs == null || Dialogs.ShowPrint(document) != IxrorioDialogResult.Cancel) {
				PageSettings settings = document.DefaultPageSettings;
				try {
					document.DefaultPageSettings = PaperFor(settings);
					document.Print();
				} catch (Exception e) {
					if (Dialogs != null)
						Dialogs.ShowError(Constants.PRODUCTNAME, e);
				} finally {
					document.DefaultPageSettings = settings;
				}
			}
		}

		private static bool OnMono {
			get { return Type.GetType("Mono.Runtime") != null; }
		}

		/// <summary>
		/// Mono draws a landscape page on turned paper and then asks CUPS to turn it as well,
		/// which turns every page after the first: there it is handed the turned paper upright.
		/// </summary>
		private static PageSettings PaperFor (PageSettings settings) {
			if (!settings.Landscape || !OnMono)
				return settings;
			PageSettings turned = (PageSettings)settings.Clone();
			turned.PaperSize = new PaperSize(settings.PaperSize.PaperName, settings.PaperSize.Height, settings.PaperSize.Width);
			turned.Landscape = false;
			return turned;
		}
	}

	/// <summary>
	/// The Windows Forms print, page setup and message dialogs.
	/// </summary>
	public class FormsPrintDialogs : IPrintDialogs {

		private static IxrorioDialogResult Result (DialogResult result) {
			return result == DialogResult.OK ? IxrorioDialogResult.OK : IxrorioDialogResult.Cancel;
		}

		public IxrorioDialogResult ShowPrint (PrintDocument printDocument) {
			using (PrintDialog dialog = new PrintDialog()) {
				dialog.Document = printDocument;
				return Result(dialog.ShowDialog());
			}
		}

		public IxrorioDialogResult ShowPageSetup (PrintDocument printDocument, ref PageSettings pageSettings) {
			using (PageSetupDialog dialog = new PageSetupDialog()) {
				dialog.Document = printDocument;
				dialog.PageSettings = pageSettings;
				IxrorioDialogResult result = Result(dialog.ShowDialog());
				pageSettings = dialog.PageSettings;
				return result;
			}
		}

		public void ShowError (string caption, Exception e) {
			MessageBox.Show(e.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void ShowMessage (string message, string caption) {
			MessageBox.Show(message, caption);
		}
	}
}
