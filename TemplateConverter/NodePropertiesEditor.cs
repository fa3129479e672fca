/*
 * Exposes two settings of one node, its custom edit prompt and whether its heading is locked, as
 * properties that a property grid can show using the DisplayName, Description and Category
 * attributes. The constructor caches both values from the controller. Each setter writes the new
 * value to the node's abstraction or presentation and refreshes its view, while the getters return
 * only the cache.
 */
using System;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using DesignByContract;

namespace Ixrorio.TemplateConverter
{
	public class NodePropertiesEditor
	{
		/// <summary>
		/// Public and assignable. The cached values are not re-read if another controller is
		/// assigned.
		/// </summary>
		public ControllerNode Controller;
		
		private string _editPrompt;
		private bool _lockHeading;
		
		public NodePropertiesEditor (ControllerNode c)
		{
			DBC.Require (c != null);
			Controller = c;
			_editPrompt = GetEditPromptText ();
			_lockHeading = Controller.Presentation.HeadingLocked;
		}
		
		[System.ComponentModel.DisplayName ("Custom Edit Prompt")]
		[System.ComponentModel.Description ("This will appear as the edit prompt text")]
		[System.ComponentModel.Category ("Current Node Properties")]
		public string EditPrompt
		{
			get
			{
				return _editPrompt;
			}
			set
			{
				// value must be non-null. A blank or whitespace-only prompt sets the node's prompt
				// to null, after which the cache reads back as "" through GetEditPromptText.
				if(value.Trim ().Length == 0)
				{
					Controller.Abstraction.EditPrompt = null;
					_editPrompt = GetEditPromptText ();
				}
				else
				{
					Controller.Abstraction.EditPrompt = value;
					_editPrompt = value;
				}
				Controller.View.Refresh ();
			}
		}
		
		private string GetEditPromptText ()
		{
			// A node without a custom prompt shows as an empty string.
			return Controller.Abstraction.EditPrompt != null ? 
				Controller.Abstraction.EditPrompt : "";
		}

		[System.ComponentModel.Category ("Current Node Properties")]
		[System.ComponentModel.Description ("Lock heading so that it cannot be edited while editing box text")]
		[System.ComponentModel.DisplayName ("Lock heading")]
		public bool LockHeading
		{
			get
			{
				return _lockHeading;
			}
			set
			{
				_lockHeading = value;
				Controller.Presentation.HeadingLocked = _lockHeading;
				Controller.View.Refresh ();
			}
		}
	}
}
