/*
 * Maps each UrlType to its licensing endpoint address and grants the Everyone group full control
 * over an existing file. The two helpers share no state.
 */
namespace Ixrorio.Licensing {
	using System;
	using System.IO;
	using System.Windows.Forms;
	
	public static class LicServices {

		public static string GetUrl(UrlType type) {

			switch (type) {
				case UrlType.Live:
					return "http://licensing.example/license/active.php";
				case UrlType.TestRemote:
					return "http://licensing.example/license/active.php";
				case UrlType.TestLocal:
					return "http://localhost/license/activationTest.php";
				case UrlType.TestRemote_Ecommerce:
					return "http://licensing.example/license/ecommerce_testRemote.php";
				// Reached only for a UrlType value not listed above. The contract assertion fires,
				// and if execution continues, callers receive null.
				default :
					Contracts.AssertGeneral(false, "Licensing Error: Unhandled Url Type - " + type.ToString());
					return null;
			}

		}

        /// <summary>
        /// Grants full control to Everyone.
        /// </summary>
        public static void SetFullControlPermissionsEveryone(string path) {
            // The caller must pass a path to a file that already exists.
            Contracts.RequireTrueDefault(File.Exists(path));
            // Any exception from reading or writing the file's access control list is swallowed,
            // so the caller gets no failure signal.
            try {
                System.Security.AccessControl.FileSecurity FSecurity = File.GetAccessControl(path);
                System.Security.AccessControl.FileSystemAccessRule FSAccessRule =
                    new System.Security.AccessControl.FileSystemAccessRule("Everyone",
                                                                           System.Security.AccessControl.FileSystemRights.FullControl,
                                                                           System.Security.AccessControl.AccessControlType.Allow);
                // The rule is added only to the in-memory copy read above. It takes effect once
                // written back on the next line.
                FSecurity.AddAccessRule(FSAccessRule);
                File.SetAccessControl(path, FSecurity);
            } catch (Exception) {
            }
        }
			
	}
}
