/*
 * Holds the essay-specific settings of a template for editing in a property grid, and moves them
 * between the grid and a TemplateEssay. UpdateFrom fills this object from a template, and ApplyTo
 * writes it back. Both cast the template with `as`, so they expect a TemplateEssay. The essay type
 * is not kept here: it is read from and written to the root node through the app. ResourceFolder
 * and RegisterEssayOnLoad live in fields.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ixrorio.App;

using FernView=Ixrorio.Views.Fern.FernView;
using IMasterApp=Ixrorio.AppAndViews.Interfaces.IMasterApp;

#endregion

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// Editable properties of an essay template.
	/// </summary>
	public class EssayTemplateProperties : TemplateProperties
	{

		/// <summary>
		/// Defaults are an empty folder name and registration on. They stay until UpdateFrom or the
		/// grid changes them.
		/// </summary>
		private string					_resourceFolder							= "";
		private bool						_registerEssayOnLoad					= true;

		public EssayTemplateProperties(IMasterApp app, FernView view):base(app,view)
		{
		}
		#region Template methods

		internal override string Type
		{
			get
			{
				return "Essay";
			}
		}
		internal override Template NewTemplate()
		{
			return new TemplateEssay();
		}
		internal static bool Matches(Template template)
		{
			return template.IsEssay;
		}
		internal override void UpdateFrom(Template template)
		{
			base.UpdateFrom (template);
			// The base properties are copied first, then the two essay fields are read from the
			// same template.
			this.ResourceFolder						= (template as TemplateEssay).ResourceFolder;
			this.RegisterEssayOnLoad			= (template as TemplateEssay).RegisterEssayOnLoad;
		}
		internal override void ApplyTo(Template template)
		{
			base.ApplyTo (template);
			// The template's name comes from EssayType, which reads the root node. With no root
			// node, the name becomes NOT_APPLICABLE.
			template.Name										= EssayType;
			(template as TemplateEssay).MapSignature= RootNode.BranchSignature;
			(template as TemplateEssay).ResourceFolder	= ResourceFolder;
			(template as TemplateEssay).RegisterEssayOnLoad = RegisterEssayOnLoad;
		}
		[
			Description("A unique name used to link the node to the original essay template"),
			DisplayName("Essay Type"),
			Category("Essay Specific Properties"),
		]
		public string EssayType
		{
			get
			{
				// With no root node there is no essay type to show, so the grid displays
				// NOT_APPLICABLE.
				if (RootNode == null)
					return NOT_APPLICABLE;
				
				return RootNode.EssayType;
			}
			set
			{
				// Nothing is stored here. The app writes the value onto the root node, and the
				// getter reads it back from there.
				_app.SetEssayType(RootNode,value);
			}
		}
		[
			DisplayName("Resource Folder"),
			Category("Essay Stuff"),
			Description("Folder name containing essay preview resources (relative to \\Essay\\Templates\\ folder)"),
		]
		public string ResourceFolder
		{
			get
			{
				return _resourceFolder;
			}
			set
			{
				_resourceFolder = value;
			}
		}

		[
			Category("Essay Stuff"),
			Description("Whether or not the templates should be registered on load (false for examples)"),
			DisplayName("Register Essay on Load"),
		]
		public bool RegisterEssayOnLoad
		{
			get
			{
				return _registerEssayOnLoad;
			}
			set
			{
				_registerEssayOnLoad = value;
			}
		}
		#endregion
	
	
	}
}
