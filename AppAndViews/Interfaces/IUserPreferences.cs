/*
 * Declares user settings with Save and Load, and copying to and from an IAppGui through UpdateFrom
 * and ApplyTo. Typed properties cover display flags, default directories, panel and form geometry,
 * ribbon layout and recent files and links. A reset can cover preferences alone or the form size.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IUserPreferences
	{
        void Save();
		void Load();

        void ResetPreferencesOnly();
		
        void ResetFormSize();


		void UpdateFrom(IAppGui app);
		void ApplyTo(IAppGui app);

		RecentlyUsedFileList RecentlyUsedFiles { get; }

		RecentlyVisitedLinks RecentlyVisitedLinks { get; }

		bool ShowEvaluations { get; set;}

		bool ShowEvaluationIcons { get; set;}

		bool ShowMapReferences{ get; set; }

		bool ShowSelectionOutline{ get; set; }

		bool ShowLockedHeading{ get; set; }

		string DefaultImageDir{ get; set; }

		bool PageOrientationLandscape{ get; set; }

		string DefaultFileDir{ get; set; }

        bool PanelLeftExpanded { get; set; }

        bool PanelRightExpanded { get; set; }

        int PanelRightWidth { get; set; }

        /// <summary>
        /// An int rather than the FormWindowState enum, so callers convert between them.
        /// </summary>
        int WindowState { get; set; }

        bool TopRibbonExpanded { get; set; }
        
        int FormLocationX { get; set; }

		int FormLocationY { get; set; }

		int FormWidth { get; set; }

		int FormHeight { get; set; }

        string QatLayout { get; set; }

		/// <summary>
		/// The string indexer reads and writes any key; the two-argument bool and int indexers are
		/// get-only and take a default value alongside the key.
		/// </summary>
		string this[string key]  { get; set; }

		bool this[string key, bool defaultVal]{ get;  }

		int this[string key, int defaultVal]{ get;  }
	}
}
