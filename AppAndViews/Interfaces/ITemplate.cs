/*
 * Declares a template: settable script text with registered images, tooltip parts, an edit prompt
 * and display flags. It also has a flavor with read-only heading and body, and default group and
 * type pairs for child and sibling nodes. Besides the Script property, ToScript produces script
 * text. Register takes the group and type pair that IMasterApp uses for custom types.
 */
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ITemplate : IBaseTemplate
	{
		EmbeddableImage Image{ get; set; }
		EmbeddableImage TooltipFooterImage{ get; set; }
		string Script{ get; set; }
		string TooltipHeader{ get; set; }
		string TooltipBody{ get; set; }
		bool IsEssay{ get; }
		bool IsGeneratedImage{ get; set; }
		string TooltipFooter{ get; set; }
		string ToScript();
		void RegisterImage(string name, EmbeddableImage image);
        
        string Name { get; }
		/// <summary>
		/// Name is read-only while Id is settable.
		/// </summary>
		string Id { get; set; }
		string EditPrompt { get; set; }
        void Register(string group, string type);
        bool RegisterOnLoad { get; set; }
        bool ShowOutline { get; set; }

        string Flavor { get; set; }
        string Heading { get; }
        string Body { get; }
        bool LockHeading { get; set; }

        string DefaultChildGroup { get; set; }
        string DefaultChildType { get; set; }
        string DefaultSiblingGroup { get; set; }
        string DefaultSiblingType { get; set; }
	}
}
