/*
 * Shows the app's file dialogs and message boxes, and keeps what the user last chose for callers
 * to read afterwards. Most Show methods return nothing. They store their outcome in
 * lastDialogResult, and the file dialogs also store the chosen path and filter index. A caller
 * reads LastDialogResult, LastPath and the related properties right after the call. MessageDialog
 * holds one error message, so it can be passed around and shown later.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// A message shown in a box over its owner window.
	/// </summary>
	public class MessageDialog : IIxrorioDialog
	{
		private IWin32Window owner;
		private string text;

		public MessageDialog(string text)
		{
			this.text = text;
		}

		public IWin32Window Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		public string Text
		{
			get { return text; }
		}

		public IxrorioDialogResult Show()
		{
			// The box always has only an OK button and an error icon, so Show always reports OK.
			MessageBox.Show(owner, text, Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return IxrorioDialogResult.OK;
		}
	}

	/// <summary>
	/// The file and message dialogs on Windows Forms.
	/// </summary>
	public class FileDialogMgmt : IFileDialogMgmt
	{
		/// <summary>
		/// Kept in the same order as imageFormats, so the Nth filter in the save dialog matches the
		/// Nth format, which LastImageFilterSelected relies on.
		/// </summary>
		private static readonly string[] imageFilters = { "PNG image (*.png)|*.png", "JPEG image (*.jpg)|*.jpg", "Bitmap (*.bmp)|*.bmp", "GIF image (*.gif)|*.gif" };
		private static readonly ImageFormat[] imageFormats = { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Gif };

		/// <summary>
		/// Changed only when a file dialog ends with OK, so a cancelled dialog leaves the previous
		/// path in place.
		/// </summary>
		protected string lastPath = string.Empty;
		protected IxrorioDialogResult lastDialogResult = IxrorioDialogResult.None;
		/// <summary>
		/// Windows Forms filter index, counted from 1; it is recorded even when the dialog is
		/// cancelled.
		/// </summary>
		protected int lastFilterSelected;

		/// <summary>
		/// Builds a message from a text with {0}-style places and its arguments.
		/// </summary>
		public static string Format(string name, string[] args)
		{
			// Text without {0} never reaches string.Format, so messages holding other braces pass
			// through without a FormatException; "Cannot open {0}" with ["a.map"] gives "Cannot
			// open a.map".
			if (args == null || args.Length == 0 || name.IndexOf("{0}") < 0)
				return name;
			return string.Format(name, args);
		}

		private static IxrorioDialogResult Convert(DialogResult result)
		{
			switch (result)
			{
				case DialogResult.OK: return IxrorioDialogResult.OK;
				case DialogResult.Yes: return IxrorioDialogResult.Yes;
				case DialogResult.No: return IxrorioDialogResult.No;
				case DialogResult.Cancel: return IxrorioDialogResult.Cancel;
				// Abort, Retry, Ignore and None all become None.
				default: return IxrorioDialogResult.None;
			}
		}

		private void ShowFileDialog(FileDialog dialog, string dir, string filename, string filter, int selected)
		{
			dialog.InitialDirectory = dir;
			dialog.FileName = filename;
			dialog.Filter = filter;
			dialog.FilterIndex = selected;
			// ShowDialog blocks until the user closes the dialog; the filter index and file name
			// are read before Dispose, and each call gets a new dialog, so nothing carries over.
			lastDialogResult = Convert(dialog.ShowDialog());
			lastFilterSelected = dialog.FilterIndex;
			if (lastDialogResult == IxrorioDialogResult.OK)
				lastPath = dialog.FileName;
			dialog.Dispose();
		}

		public virtual void ShowFileOpenDialog(string dir, string filename, string filter)
		{
			// Opening always starts on the first filter.
			ShowFileDialog(new OpenFileDialog(), dir, filename, filter, 1);
		}

		public void ShowFileSaveAsDialog(string dir, string filename, string filter)
		{
			ShowFileSaveAsDialog(dir, filename, filter, 1);
		}

		public virtual void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected)
		{
			ShowFileDialog(new SaveFileDialog(), dir, filename, filter, selected);
		}

		public virtual void ShowSaveOnCloseDialog(string filename)
		{
			lastDialogResult = Convert(MessageBox.Show(
				string.Format("Do you want to save the changes to {0}?", filename),
				Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
		}

		public virtual void ShowRevertToSavedDialog()
		{
			lastDialogResult = Convert(MessageBox.Show(
				"Discard your changes and go back to the saved document?",
				Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
		}

		public void ShowFileOpenImageDialog(string dir, string fileName)
		{
			// This dialog has a single combined filter, so LastFilterSelected comes back as 1
			// after it.
			ShowFileOpenDialog(dir, fileName, "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.emf;*.wmf");
		}

		public void ShowFileSaveImageDialog(string dir, string fileName)
		{
			ShowFileSaveAsDialog(dir, fileName, string.Join("|", imageFilters));
		}

		public virtual void ShowException(Exception exception, params string[] args)
		{
			ShowError(exception.Message, args);
		}

		public virtual IxrorioDialogResult ShowError(string name, params string[] args)
		{
			return Convert(MessageBox.Show(Format(name, args), Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Error));
		}

		public virtual void ShowWarning(string name, params string[] args)
		{
			MessageBox.Show(Format(name, args), Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public virtual void ShowInformation(string name, params string[] args)
		{
			MessageBox.Show(Format(name, args), Ixrorio.AppAndViews.Constants.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public IIxrorioDialog GetErrorDialog(string name)
		{
			return new MessageDialog(name);
		}

		public string LastFilename
		{
			get { return Path.GetFileName(lastPath); }
		}

		public string LastDirectory
		{
			get { return Path.GetDirectoryName(lastPath); }
		}

		public string LastPath
		{
			get { return lastPath; }
		}

		public IxrorioDialogResult LastDialogResult
		{
			get { return lastDialogResult; }
		}

		public int LastFilterSelected
		{
			get { return lastFilterSelected; }
		}

		public ImageFormat LastImageFilterSelected
		{
			// Clamps the 1-based index into the array: 1 gives Png, 4 gives Gif, 0 falls back to
			// Png and 7 to Gif.
			get { return imageFormats[Math.Max(0, Math.Min(lastFilterSelected - 1, imageFormats.Length - 1))]; }
		}

		/// <summary>
		/// Lets the user pick one of the items; null when cancelled.
		/// </summary>
		public virtual string ShowSelectorDialog(String title, IEnumerable items)
		{
			using (Form form = new Form())
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Fill;
				foreach (object item in items)
					list.Items.Add(item);
				// The form has no buttons, so a double-click is the only way to end with OK;
				// closing the window gives Cancel, and the method then returns null.
				list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
				form.Text = title;
				form.Controls.Add(list);
				form.StartPosition = FormStartPosition.CenterParent;
				lastDialogResult = Convert(form.ShowDialog());
				// Also returns null after OK when nothing is selected in the list.
				return lastDialogResult == IxrorioDialogResult.OK && list.SelectedItem != null ? list.SelectedItem.ToString() : null;
			}
		}
	}
}
