/*
 * Loads and saves a profile made of a link, an image and, for the all-users profile, an encrypted
 * password. These are kept in a comma-separated file whose path depends on whether the profile is
 * per-user. The constructor reads that file if it exists and falls back to the default image when
 * the stored one cannot be rebuilt. When no file exists it uses the localized vendor link and the
 * default image. Save writes the same fields back in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Ixrorio.Licensing;
using Ixrorio.AppAndViews;

namespace Ixrorio.Rationale.Gui
{
	/// <summary>
	/// Holds profile information.
	/// </summary>
	public class ProfileInfo
	{
		private Image profileImage = null;
		
		// The website URL
		private string profileLink = string.Empty;
		
		/// <summary>
		/// If true, this is a Current User profile, otherwise it is an All Users profile.
		/// </summary>
		private bool currentUser;
		
		public ProfileInfo( bool currentUser )
		{
			this.currentUser = currentUser;

			string format = string.Empty;
			string imageData = string.Empty;
			string profileText = string.Empty;
			string profilePath = Constants.GetProfilePath( currentUser );
			if (File.Exists( profilePath ))
			{
				profileText = File.ReadAllText(profilePath);
				// Fields in order are the link, the image format GUID, the image data and an
				// optional encrypted password as a fourth field.
				string[] parts = profileText.Split(new char[] { ',' }, StringSplitOptions.None);
				profileLink = parts[0].Trim();
				format = parts[1].Trim();
				imageData = parts[2].Trim();
				// A password is read only for the all-users profile and only when exactly four
				// fields are present.
				if (!currentUser && parts.Length == 4)
				{
					profilePassword = cypher.Decrypt(parts[3].Trim());
				}
				try
				{
					// Any "size=" text is stripped from the image data, and the format comes from
					// the GUID field; any failure here gives the default image instead.
					profileImage = (new EmbeddableImage(new System.Drawing.Imaging.ImageFormat(new Guid(format)), imageData.Replace("size=",string.Empty))).Image;
				}
				catch
				{
					profileImage = Properties.Resources.Default_Vue_RationaleProfile;
				}
			}
			else
			{
				profileLink = Constants.GetLocalizedResourceFilePath(Constants.vendorURL);
				profileImage = Properties.Resources.Default_Vue_RationaleProfile;
			}
		}
		
		public string Link
		{
			get { return profileLink; }
			set { this.profileLink = value; }
		}
		
		public Image Image
		{
			get { return profileImage; }
			set { this.profileImage = value; }
		}
		
		
		private string profilePassword = string.Empty;
		public string Password
		{
			get { return profilePassword; }
		}
		
		private CypherTranslator cypher = new CypherTranslator ( @"CYPHER_KEY_PLACEHOLDER" );
		
		/// <summary>
		/// Saves the profile; false when it could not be written.
		/// </summary>
		public bool Save()
		{
			string path = Constants.GetProfilePath( currentUser );
			
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				EmbeddableImage embeddable = new EmbeddableImage(Image);
				
				string profileText = profileLink + ",";
				profileText += embeddable.ImageFormat.Guid + ",";
				profileText += embeddable.AsString() + Environment.NewLine;
				// An empty password adds no fourth field, so the file then holds three fields.
				if (profilePassword != string.Empty)
				{
					profileText += "," + cypher.Encrypt(profilePassword);
				}
				File.WriteAllText( path, profileText );
				return true;
			}
			catch
			{
				// Any exception while creating the directory, encoding the image or writing the
				// file yields false.
				return false;
			}			
		}
		
		public void SetPassword ( string password )
		{
			// Passwords may only be set on the all-users profile.
			DesignByContract.DBC.Require ( ! this.currentUser );
			
			this.profilePassword = password;
		}
		/// <summary>
		/// Reports only whether a current-user profile file exists; it does not read it.
		/// </summary>
		internal static bool LoadCurrentSettings()
		{
			return File.Exists( Constants.GetProfilePath( true ) );
		}
	}
}
