using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ixrorio.Actions
{
	/// <summary>
	/// What an action does to a text edit in progress when it runs: leave it, save the text and
	/// edit again afterwards, or save the text and leave editing.
	/// </summary>
	public enum EditTransition
	{
		TakeNoAction,
		SaveTextReEdit,
		SaveTextExitEdit
	}

	/// <summary>
	/// One user command. Its controls (set by ActionList.SetAction) run it when clicked and show
	/// its Enabled, Checked, Visible, text and image; UpdateAction recomputes those. A control is
	/// only touched when a value changes, so the idle updates do not repaint the window.
	/// </summary>
	[ToolboxItem(false)]
	public class Action : Component
	{
		bool enabled = true;
		bool isChecked;
		bool visible = true;
		string text;
		string toolTipText;
		Image image;
		internal ActionList list;
		internal readonly List<object> targets = new List<object>();

		public Action()
		{
		}

		public Action(IContainer container) : this()
		{
			container.Add(this);
		}

		public event EventHandler ExecuteAction;
		public event EventHandler UpdateAction;

		public string ActionName { get; set; }
		public bool ButtonHighlighting { get; set; }
		public bool DisableShortcutInEditMode { get; set; }
		public EditTransition EditTransition { get; set; }
		public Keys ShortcutKey { get; set; }
		public Keys ShortcutKeyAlt { get; set; }
		public int SliderValue { get; set; }
		public SuperTooltipInfo SuperTooltipInfo { get; set; }
		public object Tag { get; set; }

		public bool Enabled
		{
			get { return enabled; }
			set { if(enabled != value) { enabled = value; Apply(); } }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { if(isChecked != value) { isChecked = value; Apply(); } }
		}

		public bool Visible
		{
			get { return visible; }
			set { if(visible != value) { visible = value; Apply(); } }
		}

		public string Text
		{
			get { return text; }
			set { if(text != value) { text = value; Apply(); } }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { if(toolTipText != value) { toolTipText = value; Apply(); } }
		}

		public Image Image
		{
			get { return image; }
			set { if(image != value) { image = value; Apply(); } }
		}

		/// <summary>
		/// Recomputes Enabled, Checked and Visible through the UpdateAction handlers.
		/// </summary>
		public void Update()
		{
			if(UpdateAction != null)
			{
				UpdateAction(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Runs the action for the given control (or for the action itself) when it is enabled,
		/// applying its edit transition around the handlers.
		/// </summary>
		public void Execute(object sender)
		{
			if(!Enabled || ExecuteAction == null)
			{
				return;
			}
			bool editing = list != null && list.InEditMode != null && list.InEditMode();
			if(editing && EditTransition != EditTransition.TakeNoAction && list.SaveText != null)
			{
				list.SaveText();
			}
			ExecuteAction(sender ?? this, EventArgs.Empty);
			if(editing && EditTransition == EditTransition.SaveTextReEdit && list.ReEdit != null)
			{
				list.ReEdit();
			}
		}

		/// <summary>
		/// Shows the action's state on every bound control.
		/// </summary>
		internal void Apply()
		{
			foreach(object target in targets)
			{
				Apply(target);
			}
		}

		internal void Apply(object target)
		{
			bool appearance = list != null && list.TakesAppearance(target);
			if(target is BaseItem)
			{
				BaseItem item = (BaseItem)target;
				item.Enabled = enabled;
				item.Visible = visible;
				if(item is ButtonItem)
				{
					((ButtonItem)item).Checked = isChecked;
				}
				else if(item is CheckBoxItem)
				{
					((CheckBoxItem)item).Checked = isChecked;
				}
				if(appearance)
				{
					if(text != null) item.Text = text;
					if(toolTipText != null) item.Tooltip = toolTipText;
					if(image != null && item is ButtonItem) ((ButtonItem)item).Image = image;
				}
			}
			else if(target is ToolStripItem)
			{
				ToolStripItem item = (ToolStripItem)target;
				item.Enabled = enabled;
				item.Visible = visible;
				if(item is ToolStripMenuItem)
				{
					((ToolStripMenuItem)item).Checked = isChecked;
				}
				if(appearance)
				{
					if(text != null) item.Text = text;
					if(toolTipText != null) item.ToolTipText = toolTipText;
					if(image != null) item.Image = image;
				}
			}
			else if(target is Control)
			{
				Control control = (Control)target;
				control.Enabled = enabled;
				control.Visible = visible;
				if(control is CheckBox)
				{
					((CheckBox)control).Checked = isChecked;
				}
				if(appearance && text != null)
				{
					control.Text = text;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && list != null)
			{
				list.Actions.Remove(this);
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// An action that sets an evaluation; its text changes with the kind of box selected.
	/// </summary>
	public class EvaluateAction : Action
	{
		public EvaluateAction(IContainer container) : base(container)
		{
		}
	}

	/// <summary>
	/// The actions of an ActionList.
	/// </summary>
	public class ActionCollection : Collection<Action>
	{
		readonly ActionList owner;

		public ActionCollection(ActionList owner)
		{
			this.owner = owner;
		}

		public void AddRange(Action[] actions)
		{
			foreach(Action action in actions)
			{
				Add(action);
			}
		}

		protected override void InsertItem(int index, Action item)
		{
			base.InsertItem(index, item);
			item.list = owner;
		}
	}
}
