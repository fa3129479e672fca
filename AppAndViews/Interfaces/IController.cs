/*
 * Declares the controller contracts of a presentation-abstraction-controller arrangement. The base
 * controller takes key events and can be connected, disconnected and refreshed. IControllerFern
 * adds moving, text, sizing, edge and in-edit undo operations. The generic controller binds type
 * parameters P and A, exposed as Presentation and Abstraction. The manager stores controllers and
 * maps between them and their P and A in both directions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IController
	{
		void KeyDown(object sender, KeyEventArgs e);
		void KeyPress(object sender, KeyPressEventArgs e);
		void KeyUp(object sender, KeyEventArgs e);
		
		IView View { get; }

		void Connect();
		void Disconnect();
		void Refresh();
	}


	public interface IControllerFern : IController
	{
		void OnMoveEntry();
		void OnMoveExit();
		void MoveGhost(Point delta);
		
		void StorePositionAndText();
		void FinalizePositionAndText();
		
		void SetText(string text);
	
		void DoLayout();
		void StoreSize();
		void FinalizeSizeAndLocation();

		/// <summary>
		/// Three flags shape the output: include descendants, outline form, and RTF instead of
		/// plain text.
		/// </summary>
		string GetText(bool copyDescendants, bool textOutline, bool rtf);

		bool CanPaste { get; }
		void Paste();

		bool CanEdit { get; }
		bool InEditMode { get; }
		void RemoveEdge();
		void AddEdge();

		void DeleteSelectedText();

        string SelectedText { get; }

        Point GetLocationAbove();

        void SetVisible(bool visible);
        
        void UndoInEdit();
        void RedoInEdit();
        bool CanRedoInEdit { get; }
	}

	public interface IController<P, A> : IController
	{
		P Presentation { get; }
		A Abstraction { get; }
	}
 
 
	public interface IControllerManager<P,A>
	{
		int Count { get; }
		
		void Add(IController<P, A> controller);
		bool Contains(IController<P, A> controller);
		/// <summary>
		/// If P and A are the same type argument, calls to Contains(A) and Contains(P) become
		/// ambiguous; ContainsAbstraction and ContainsPresentation take object and have distinct
		/// names.
		/// </summary>
		bool Contains(A abstraction);
		bool Contains(P presentation);
		bool ContainsAbstraction(object abstraction);
		bool ContainsPresentation(object presentation);
		IList<IController<P, A>> Controllers { get; }
		
		void Remove(IController<P, A> controller);
		
		IController<P, A> GetController(P presentation);
		IController<P, A> GetController(A abstraction);
		A GetAbstraction(IController<P, A> controller);
		P GetPresentation(IController<P, A> controller);
		void ConnectPAC(P presentation, A abstraction, IController<P, A> controller);
		
		/// <summary>
		/// Unlike ConnectPAC, CreateController receives only an A item and no P.
		/// </summary>
		IController<P, A> CreateController(A item);
		
		bool IsConnected(IController<P, A> controller);
	}
}
