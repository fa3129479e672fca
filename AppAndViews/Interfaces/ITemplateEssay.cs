/*
 * Extends ITemplate with matching against node branches, a template URI, per-node guidance URIs,
 * and preview rendering into a WebBrowser.
 */
using System;
using System.Windows.Forms;

using Ixrorio.SimpleModel.Interfaces;


namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ITemplateEssay : IBaseTemplate, ITemplate
	{
		INode GetPathMatch(INode node);
		Uri TemplateUri { get; }
		Uri GetGuidance(INode node);
		string MapSignature { get; }
        bool Matches(INode branch);
        void UpdatePreview(WebBrowser wb, INode node, string updatedText, string guidance);
		void ForceRegenerate();
	}
}
