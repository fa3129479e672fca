using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ixrorio.Actions
{
	/// <summary>
	/// Holds the actions, binds them to ribbon items, menu items and check boxes, keeps those
	/// controls up to date while the application is idle and runs shortcut keys.
	/// </summary>
	[ToolboxItem(false)]
	public class ActionList : Component
	{
		readonly ActionCollection actions;
		readonly Dictionary<object, Action> bindings = new Dictionary<object, Action>();
		readonly List<object> withAppearance = new List<object>();
		bool listening;

		/// <summary>
		/// Tells whether a box's text is being edited.
		/// </summary>
		public Func<bool> InEditMode;
		/// <summary>
		/// Ends the edit in progress, keeping its text.
		/// </summary>
		public MethodInvoker SaveText;
		/// <summary>
		/// Edits the selected box again.
		/// </summary>
		public MethodInvoker ReEdit;

		public ActionList()
		{
			actions = new ActionCollection(this);
		}

		public ActionList(IContainer container) : this()
		{
			container.Add(this);
		}

		public ActionCollection Actions
		{
			get { return actions; }
		}

		public ImageList ImageList { get; set; }
		public bool ShowTextOnToolBar { get; set; }
		public object Tag { get; set; }

		/// <summary>
		/// Binds a control to an action: clicking it runs the action, and it shows the action's
		/// Enabled, Checked and Visible.
		/// </summary>
		public void SetAction(object component, Action action)
		{
			SetAction(component, action, false);
		}

		/// <summary>
		/// As SetAction; with takeAppearance the control also shows the action's text, tooltip and
		/// image.
		/// </summary>
		public void SetAction(object component, Action action, bool takeAppearance)
		{
			Action old;
			if(bindings.TryGetValue(component, out old))
			{
				old.targets.Remove(component);
			}
			else
			{
				Hook(component);
			}
			bindings[component] = action;
			withAppearance.Remove(component);
			if(takeAppearance)
			{
				withAppearance.Add(component);
			}
			if(!actions.Contains(action))
			{
				actions.Add(action);
			}
			action.targets.Add(component);
			action.Apply(component);
			if(!listening)
			{
				listening = true;
				Application.Idle += OnIdle;
			}
		}

		public Action GetAction(object component)
		{
			Action action;
			bindings.TryGetValue(component, out action);
			return action;
		}

		internal bool TakesAppearance(object component)
		{
			return withAppearance.Contains(component);
		}

		void Hook(object component)
		{
			if(component is BaseItem)
			{
				((BaseItem)component).Click += OnClick;
			}
			else if(component is ToolStripItem)
			{
				((ToolStripItem)component).Click += OnClick;
			}
			else if(component is Control)
			{
				((Control)component).Click += OnClick;
			}
		}

		void OnClick(object sender, EventArgs e)
		{
			Action action;
			if(bindings.TryGetValue(sender, out action))
			{
				// A slider hands its position to the action, which reads it as SliderValue.
				if(sender is SliderItem)
				{
					action.SliderValue = ((SliderItem)sender).Value;
				}
				action.Execute(sender);
			}
		}

		void OnIdle(object sender, EventArgs e)
		{
			UpdateAll();
		}

		/// <summary>
		/// Runs every action's update handlers.
		/// </summary>
		public void UpdateAll()
		{
			foreach(Action action in actions)
			{
				action.Update();
			}
		}

		/// <summary>
		/// Runs the first enabled action whose shortcut is the given key; returns whether one ran.
		/// While a text is edited, actions that disable their shortcut in edit mode are passed over.
		/// </summary>
		public bool ProcessShortcut(Keys keyData)
		{
			if(keyData == Keys.None)
			{
				return false;
			}
			bool editing = InEditMode != null && InEditMode();
			foreach(Action action in actions)
			{
				if(action.ShortcutKey != keyData && action.ShortcutKeyAlt != keyData)
				{
					continue;
				}
				if(editing && action.DisableShortcutInEditMode)
				{
					continue;
				}
				action.Update();
				if(action.Enabled)
				{
					action.Execute(action);
					return true;
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && listening)
			{
				Application.Idle -= OnIdle;
				listening = false;
			}
			base.Dispose(disposing);
		}
	}
}
