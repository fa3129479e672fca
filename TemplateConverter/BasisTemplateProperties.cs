/*
 * Exposes property-grid settings for a template built from one basis node: its basis type, its
 * cached image, and the template name taken from that type. Setting the type morphs the node to
 * the basis flavor when allowed, then re-registers the node's image under the new type.
 * RegisterBasisImage updates the image cache and the node's image key, then refreshes the view.
 */
using System;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.App;
using Ixrorio.Views.Fern;
using Ixrorio.SimpleModel.Interfaces;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Resources;

namespace Ixrorio.TemplateConverter
{
	public class BasisTemplateProperties : TemplateProperties
	{
		public BasisTemplateProperties(IMasterApp app, FernView view) : base(app, view)
		{
		}
		
		internal override string Type
		{
			get { return "Basis"; }
		}

		internal static bool Matches(MasterApp app, Template template)
		{
			// The decision rests on the model alone: it needs exactly one node, and that node's
			// flavor must have a non-null basis type.
			return app.Model.Count == 1 && app.Model[0].Flavor.BasisType != null;
		}

		[DefaultValue(null)]
		[Editor(typeof(ImageEditorWithPath), typeof(UITypeEditor))]
		[DisplayName("Basis Image")]
		[Description("The image used in the basis node")]
		[Category("Basis Specific Properties")]
		public Image BasisImage
		{
			get
			{ 
				// Returns null when more than one node is selected or no image is cached under the
				// current type.
				if (SingleNode && ImageCache.ContainsImage(BasisType))
					return ImageCache.GetImage(BasisType);
				return null;
			}
			set
			{
				if (SingleNode)
					RegisterBasisImage(BasisType, value);
			}
		}

		private void RegisterBasisImage(string type, Image image)
		{
			// Does nothing when either argument is null, so clearing the image in the grid leaves
			// the cached one in place.
			if (type != null && image != null)
			{
				ImageCache.DeregisterImage(type);
				ImageCache.RegisterImage(type, new EmbeddableImage(image));
				_app.SetImageKey(RootNode, type);
				_view.Refresh();
			}
		}
		
		[DisplayName("Basis Type")]
		[Description("A unique name used to link the node to the original template")]
		[Category("Basis Specific Properties")]
		public string BasisType
		{
			get 
			{
				return SingleNode ? RootNode.Flavor.BasisType : NOT_APPLICABLE;
			}
			set
			{
				if (SingleNode)
				{
					if (_app.CanMorphTo(RootNode, NodeFlavor.Basis))
						_app.MorphTo(RootNode, NodeFlavor.Basis);
					// The image is read under the old type, before the change, and goes with the
					// node to the new type.
					Image image = BasisImage;
					_app.SetBasisType(RootNode, value);
					RegisterBasisImage(value, image);
				}
			}
		}

		internal override void ApplyTo(Template template)
		{
			base.ApplyTo(template);
			// The template is named after the node's basis type, which is the link back to that
			// node.
			template.Name = BasisType;
			template.RegisterOnLoad = true;
		}
	}
}
