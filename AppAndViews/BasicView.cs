using System;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// The root of all views: a named view of one application, drawn on its ViewControl.
	/// </summary>
	public abstract class BasicView : IBasicView
	{
		private readonly IMasterApp app;
		private readonly string name;

		public BasicView(IMasterApp app, string name)
		{
			this.app = app;
			this.name = name;
		}

		public IMasterApp App
		{
			get { return app; }
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The control the view draws on; null for views without one.
		/// </summary>
		public virtual ViewControl Control
		{
			get { return null; }
		}

		public void Refresh()
		{
			Refresh(false);
		}

		/// <summary>
		/// Repaints the control; views with state to rebuild override this.
		/// </summary>
		public virtual void Refresh(bool invalidateOnly)
		{
			if (Control != null)
				Control.Invalidate();
		}
	}

	/// <summary>
	/// The Windows Forms control hosting a view: passes paint, mouse, keyboard and drag events on.
	/// </summary>
	public class ViewControl : Control
	{
		private readonly IView view;

		public ViewControl(IView view)
		{
			this.view = view;
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint, true);
			BackColor = System.Drawing.Color.White;
			AllowDrop = true;
			// A click makes the view the current one, so the commands act on its selection.
			MouseDown += delegate(object s, MouseEventArgs e) { Focus(); view.MakeCurrent(); view.MouseDown(s, e); };
			MouseMove += view.MouseMove;
			MouseUp += view.MouseUp;
			MouseWheel += view.MouseWheel;
			KeyDown += delegate(object s, KeyEventArgs e) { view.KeyDown(e); };
			KeyUp += view.KeyUp;
			KeyPress += view.KeyPress;
			DragEnter += view.DragEnter;
			DragDrop += view.DragDrop;
			DragOver += view.DragOver;
			DragLeave += view.DragLeave;
		}

		public IView View
		{
			get { return view; }
		}

		/// <summary>
		/// Arrow keys reach KeyDown for navigation instead of moving the focus.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}
	}
}
