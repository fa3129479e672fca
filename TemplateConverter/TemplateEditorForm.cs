/*
 * Provides an image editor for property grids that reopens at the last file picked, and a template
 * built from named resource entries. BasisTemplateFromResource looks up caption, image, tooltip,
 * heading and text under keys made of the template name plus a suffix, in the given culture. It
 * creates an info node through the app and caches a copy of the image scaled to 200 pixels high
 * under the name. It then writes the heading and text into the node and keeps the node's duplicate
 * script as the template's Script.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Ixrorio.App;
using Ixrorio.AppAndViews;

using FernView=Ixrorio.Views.Fern.FernView;
using IMasterApp=Ixrorio.AppAndViews.Interfaces.IMasterApp;

#endregion

namespace Ixrorio.TemplateConverter
{
	#region ImageEditorWithPath

	internal class ImageEditorWithPath:System.Drawing.Design.ImageEditor
	{
		/// <summary>
		/// This field is static, so every editor instance shares the last path picked, and the next
		/// dialog opens there.
		/// </summary>
		public static string LastImagePathSelected="";

		private OpenFileDialog ofd=new OpenFileDialog();

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			ofd.FileName=LastImagePathSelected;
			ofd.Filter="All image files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico,*.emf,*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.emf;*.wmf|Bitmap files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|Metafiles (*.emf,*.wmf)|*.emf;*.wmf";

			if (ofd.ShowDialog()==DialogResult.OK)
			{
				LastImagePathSelected=ofd.FileName;
				// A new image is loaded only when the dialog returns OK. Cancelling returns the
				// incoming value unchanged.
				return System.Drawing.Image.FromFile(ofd.FileName);
			}

			return value;
		}
	}
	#endregion

	public class BasisTemplateFromResource:Template
	{
		public BasisTemplateFromResource(FernView view, IMasterApp app,string name,System.Globalization.CultureInfo culture)
		{
			Name=name;
			Caption=BasisTemplateData.GetString(name+".Caption", culture);
			System.Drawing.Image image=(System.Drawing.Image)BasisTemplateData.GetObject(name+".Image", culture);
			Image=TemplateEditor.GenerateTemplateImage(image);
			string tooltip=BasisTemplateData.GetString(name+".Tooltip", culture);
			if (tooltip!=null)
			{
				int pos=tooltip.IndexOf('\n');
				if (pos>=0)
				{
					// The header ends at the newline, less the '\r' of a CRLF pair: "Head\r\nBody"
					// and "Head\nBody" both give "Head" and "Body".
					TooltipHeader=tooltip.Substring(0, pos).TrimEnd('\r');
					TooltipBody=tooltip.Substring(pos+1);
				}
				else
				{
					TooltipHeader=tooltip;
				}
			}
			string heading=BasisTemplateData.GetString(name+".Heading", culture);
			string text=BasisTemplateData.GetString(name+".Text", culture);
			Ixrorio.SimpleModel.Interfaces.INode node=app.Create(Ixrorio.SimpleModel.Interfaces.NodeFlavor.Info, true);

			int width=image.Width;
			int height=image.Height;
			// The width keeps the aspect ratio at a fixed height of 200. For example, 400x300
			// gives an aspect of 1.333 and a new width of (int)266.67, which is 266.
			float aspect=(float)width/height;
			int newHeight=200;
			int newWidth=(int)(aspect*newHeight);
			System.Drawing.Bitmap newImage=new System.Drawing.Bitmap(newWidth,newHeight);
			System.Drawing.Graphics graphics=System.Drawing.Graphics.FromImage(newImage);
			graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			graphics.DrawImage(image, 0,0,newWidth,newHeight);
			graphics.Dispose();

			// The first scaled image for a name stays in the cache. Later copies for the same name
			// are disposed.
			if (!ImageCache.ContainsImage(name))
				ImageCache.RegisterImage(name, newImage);
			else
				newImage.Dispose();

			node.Flavor.BasisType=name;
			Ixrorio.Views.Fern.FernBox box=view.GetPresentation(node);
			// The node text is the heading between asterisks, a newline, then the body. Caption
			// replaces a null heading, so heading "Intro" with null text gives "*Intro*\n".
			app.SetText(node, "*"+(heading==null?Caption:heading)+"*\n"+(text==null?"":text));
			// With no body text, the node is sized to its box width and the edit-prompt height.
			if (text==null || text.Length==0)
			{
				view.SetSize(node, box.Width, box.EditPromptHeight);
			}
			Script=view.App.GetDuplicateScript(view, node,false,true,true);
		}
	}
}
