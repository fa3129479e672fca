namespace Ixrorio.Licensing {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   ResourceStorageVisibility: Internal
    ///   ResourceAccessModifier: InternalFriendToResourceClassAssemblyAndClasses
    ///   CreationMode: Included
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LicensingMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static object syncObject;
        
        private static global::System.Globalization.CultureInfo _Culture;

        internal LicensingMessages() {
        }

        /// <summary>
        ///   Returns a synchronised reference to the cached ResourceManager for this class.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(syncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref syncObject, new object(), null);
                }
                return syncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    lock (InternalSyncObject) {
                        if (object.ReferenceEquals(resourceMan, null)) {
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager(StringTable.GetString(46114707), typeof(LicensingMessages).Assembly));
                        }
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _Culture;
            }
            set {
                _Culture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string BUTTON_ACTIVATE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114734), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renew.
        /// </summary>
        public static string BUTTON_RENEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114772), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string DIALOG_ACTIVATE_BUTTON_NEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114759), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renew.
        /// </summary>
        public static string DIALOG_ACTIVATE_BUTTON_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114584), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the email address and activation code received in the confirmation email.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_INPUT_NEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114621), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the account email address and renewal code received.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_INPUT_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114645), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for activating {0}.  To get started, backup your database then click Verify.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_NEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114657), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}!  Thank you for activating {1}.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_NEW_WITH_EXPIRY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114435), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can now use {0}.  Choose File | Backup Data File to make a new backup.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114513), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for renewing {0}!  You can now use {1}.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_RENEWAL_WITH_EXPIRY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114551), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error activating {0}.
        /// </summary>
        public static string ERROR_ACTIVATING {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114361), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the connection to the licence database timed out. Please try again.
        /// </summary>
        public static string ERROR_CONNECTION_TIMED_OUT {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114336), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, it is not possible to activate the application for less than 1 day.
        /// </summary>
        public static string ERROR_DURATION_LESS_THAN_1_DAY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114369), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, an internal error occurred.  {0}  We suggest you try again later or contact {1}.
        /// </summary>
        public static string ERROR_INTERNAL_ERROR_OCCURED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46114406), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The last update date is later than today&apos;s date - it seems your computer&apos;s date has been changed. To activate, please contact us.
        /// </summary>
        public static string ERROR_INVALID_DATESTAMP {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113209), _Culture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sorry - the file you have selected is not a valid Rationale license code.
        /// </summary>
        public static string ERROR_INVALID_LICENSE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113191), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current license is incompatible with the current version of Rationale. Please contact us.
        /// </summary>
        public static string ERROR_INVALID_LICENSE_VERSION {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113219), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current licence is not valid for the use of {0} on this computer.
        /// </summary>
        public static string ERROR_INVALID_MACHINE_ID {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113255), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the license file was not found.
        /// </summary>
        public static string ERROR_LICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113030), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry - the license file is not a valid .xml file.
        /// </summary>
        public static string ERROR_LICENSE_NOT_XML {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113060), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error loading the license.  Details: {0}.
        /// </summary>
        public static string ERROR_LOADING_LICENSE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113088), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the selected file contains an invalid license. {0}.
        /// </summary>
        public static string ERROR_LOADING_NEW_LICENSE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113132), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license has been selected.
        /// </summary>
        public static string ERROR_NO_LICENSE_FOUND {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112908), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the required web page was not found at {0}. We suggest you try again later.
        /// </summary>
        public static string ERROR_PAGE_NOT_FOUND {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112937), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The proxy host {0} was not found..
        /// </summary>
        public static string ERROR_PROXY_HOST_NOT_FOUND {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112980), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the proxy server requires authentication and the information in this connection is not valid.
        /// </summary>
        public static string ERROR_PROXY_REQUIRES_AUTHENTICATION {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113013), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The licence service is not configured correctly.
        /// </summary>
        public static string ERROR_PUBLIC_KEY_NOT_SET {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112783), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license file format appears to be invalid. The signature could not be found.
        /// </summary>
        public static string ERROR_SIGNATURE_NOT_FOUND {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112814), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This license has expired.  To renew, purchase a new licence from the place you got it and renew it from the Help | Licensing option.
        /// </summary>
        public static string ERROR_SUBSCRIPTION_EXPIRED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112846), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your {0} trial has expired. Please contact us to get a new license.
        /// </summary>
        public static string ERROR_TRIAL_EXPIRED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46112879), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This {0} installation has not been activated yet.  Please enter in the code you received, or choose Continue to use {0} without activation (recommended only if your computer is not connected to the Internet).
        /// </summary>
        public static string ERROR_UNABLE_TO_CONNECT_TO_INTERNET {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113673), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, a connection could not be established to the proxy server {0}.
        /// </summary>
        public static string ERROR_UNABLE_TO_CONNECT_TO_PROXY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113699), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve license information.
        /// </summary>
        public static string ERROR_UNABLE_TO_RETRIEVE_LICENSE_INFO {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113786), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save the new license file to {0}. Details: {1}.
        /// </summary>
        public static string ERROR_UNABLE_TO_SAVE_LICENSE_FILE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113558), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, you do not have permission to write the new license file to {0}.
        /// </summary>
        public static string ERROR_UNABLE_TO_SAVE_LICENSE_FILE_UNAUTHORIZED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113582), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error while activating {0}.  Please try again later or contact {1}.
        /// </summary>
        public static string ERROR_UNEXPECTED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113651), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error checking the License.  {0}.
        /// </summary>
        public static string ERROR_VERIFYING_LICENSE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113434), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, there was an error verifying the selected file.  {0}.
        /// </summary>
        public static string ERROR_VERIFYING_NEW_LICENSE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113464), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This file is for the use of a different product.
        /// </summary>
        public static string ERROR_WRONG_ASSEMBLY_NAME {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113498), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, there was an unexpected error contacting the license server.
        /// </summary>
        public static string ERROR_XML_FORMATTING_UNEXPECTED {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113530), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected license error in {0}.
        /// </summary>
        public static string ERROR_XML_NOT_FOUND_IN_CLIENT {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113296), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After payment, we will email you {0} to enter in the field above to start using {0}.
        /// </summary>
        public static string INSTRUCTION_NEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113332), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After your payment is received, we send you an email containing {0} new code for you to enter above.  Your current {0} license will continue to be valid until its expiry date.
        /// </summary>
        public static string INSTRUCTION_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113370), _Culture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your current key and license will be replaced with:
        ///{0}
        /// {1}.
        /// </summary>
        public static string INSTRUCTIONS_PAYMENT_NEW {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113348), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your {0} license will be renewed for an additional subscription period when your payment is received.
        /// </summary>
        public static string INSTRUCTIONS_PAYMENT_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46113379), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverting to existing {0} license..
        /// </summary>
        public static string REVERTING {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120326), _Culture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License selected.
        /// </summary>
        public static string SUCCESS {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120374), _Culture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This license is already being used on a computer. Please check that you have not already activated your current license with this computer.
        /// </summary>
        public static string SUCCESS_ALREADY_IN_USE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120356), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Activated.
        /// </summary>
        public static string SUCCESS_TITLE {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120385), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a renewal copy of {0} that will expire on {1}.
        /// </summary>
        public static string WATERMARK0_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120437), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a trial copy of {0}.
        /// </summary>
        public static string WATERMARK0_TRIAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120222), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The renewal period of your {0} copy will end in {1} days.
        /// </summary>
        public static string WATERMARK1_RENEWAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120197), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The renewal period of your {0} copy will end TODAY.
        /// </summary>
        public static string WATERMARK1_RENEWAL_LAST_DAY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120238), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The trial period will end in {0} days.
        /// </summary>
        public static string WATERMARK1_TRIAL {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120256), _Culture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The trial period will end TODAY.
        /// </summary>
        public static string WATERMARK1_TRIAL_LAST_DAY {
            get {
                return ResourceManager.GetString(StringTable.GetString(46120311), _Culture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string BUTTON_ACTIVATEFormat() {
            return BUTTON_ACTIVATE;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renew.
        /// </summary>
        public static string BUTTON_RENEWFormat() {
            return BUTTON_RENEW;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string DIALOG_ACTIVATE_BUTTON_NEWFormat() {
            return DIALOG_ACTIVATE_BUTTON_NEW;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renew.
        /// </summary>
        public static string DIALOG_ACTIVATE_BUTTON_RENEWALFormat() {
            return DIALOG_ACTIVATE_BUTTON_RENEWAL;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the email address and activation code received in the confirmation email.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_INPUT_NEWFormat() {
            return DIALOG_TITLE_ACTIVATION_INPUT_NEW;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the account email address and renewal code received.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_INPUT_RENEWALFormat() {
            return DIALOG_TITLE_ACTIVATION_INPUT_RENEWAL;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for activating {0}.  To get started, backup your database then click Verify.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_NEWFormat(object arg0) {
            return string.Format(_Culture, DIALOG_TITLE_ACTIVATION_NEW, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}!  Thank you for activating {1}.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_NEW_WITH_EXPIRYFormat(object arg0, object arg1) {
            return string.Format(_Culture, DIALOG_TITLE_ACTIVATION_NEW_WITH_EXPIRY, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can now use {0}.  Choose File | Backup Data File to make a new backup.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_RENEWALFormat(object arg0) {
            return string.Format(_Culture, DIALOG_TITLE_ACTIVATION_RENEWAL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for renewing {0}!  You can now use {1}.
        /// </summary>
        public static string DIALOG_TITLE_ACTIVATION_RENEWAL_WITH_EXPIRYFormat(object arg0, object arg1) {
            return string.Format(_Culture, DIALOG_TITLE_ACTIVATION_RENEWAL_WITH_EXPIRY, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error activating {0}.
        /// </summary>
        public static string ERROR_ACTIVATINGFormat(object arg0) {
            return string.Format(_Culture, ERROR_ACTIVATING, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the connection to the licence database timed out. Please try again.
        /// </summary>
        public static string ERROR_CONNECTION_TIMED_OUTFormat() {
            return ERROR_CONNECTION_TIMED_OUT;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, it is not possible to activate the application for less than 1 day.
        /// </summary>
        public static string ERROR_DURATION_LESS_THAN_1_DAYFormat() {
            return ERROR_DURATION_LESS_THAN_1_DAY;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, an internal error occurred.  {0}  We suggest you try again later or contact {1}.
        /// </summary>
        public static string ERROR_INTERNAL_ERROR_OCCUREDFormat(object arg0, object arg1) {
            return string.Format(_Culture, ERROR_INTERNAL_ERROR_OCCURED, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The last update date is later than today&apos;s date - it seems your computer&apos;s date has been changed. To activate, please contact us.
        /// </summary>
        public static string ERROR_INVALID_DATESTAMPFormat() {
            return ERROR_INVALID_DATESTAMP;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry - the file you have selected is not a valid Rationale license code.
        /// </summary>
        public static string ERROR_INVALID_LICENSEFormat() {
            return ERROR_INVALID_LICENSE;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current license is incompatible with the current version of Rationale. Please contact us.
        /// </summary>
        public static string ERROR_INVALID_LICENSE_VERSIONFormat() {
            return ERROR_INVALID_LICENSE_VERSION;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current licence is not valid for the use of {0} on this computer.
        /// </summary>
        public static string ERROR_INVALID_MACHINE_IDFormat() {
            return ERROR_INVALID_MACHINE_ID;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the license file was not found.
        /// </summary>
        public static string ERROR_LICENSE_NOT_FOUNDFormat() {
            return ERROR_LICENSE_NOT_FOUND;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry - the license file is not a valid .xml file.
        /// </summary>
        public static string ERROR_LICENSE_NOT_XMLFormat() {
            return ERROR_LICENSE_NOT_XML;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error loading the license.  Details: {0}.
        /// </summary>
        public static string ERROR_LOADING_LICENSEFormat(object arg0) {
            return string.Format(_Culture, ERROR_LOADING_LICENSE, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the selected file contains an invalid license. {0}.
        /// </summary>
        public static string ERROR_LOADING_NEW_LICENSEFormat(object arg0) {
            return string.Format(_Culture, ERROR_LOADING_NEW_LICENSE, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license has been selected.
        /// </summary>
        public static string ERROR_NO_LICENSE_FOUNDFormat() {
            return ERROR_NO_LICENSE_FOUND;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the required web page was not found at {0}. We suggest you try again later.
        /// </summary>
        public static string ERROR_PAGE_NOT_FOUNDFormat(object arg0) {
            return string.Format(_Culture, ERROR_PAGE_NOT_FOUND, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The proxy host {0} was not found..
        /// </summary>
        public static string ERROR_PROXY_HOST_NOT_FOUNDFormat(object arg0) {
            return string.Format(_Culture, ERROR_PROXY_HOST_NOT_FOUND, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the proxy server requires authentication and the information in this connection is not valid.
        /// </summary>
        public static string ERROR_PROXY_REQUIRES_AUTHENTICATIONFormat() {
            return ERROR_PROXY_REQUIRES_AUTHENTICATION;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The licence service is not configured correctly.
        /// </summary>
        public static string ERROR_PUBLIC_KEY_NOT_SETFormat() {
            return ERROR_PUBLIC_KEY_NOT_SET;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license file format appears to be invalid. The signature could not be found.
        /// </summary>
        public static string ERROR_SIGNATURE_NOT_FOUNDFormat() {
            return ERROR_SIGNATURE_NOT_FOUND;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This license has expired.  To renew, purchase a new licence from the place you got it and renew it from the Help | Licensing option.
        /// </summary>
        public static string ERROR_SUBSCRIPTION_EXPIREDFormat() {
            return ERROR_SUBSCRIPTION_EXPIRED;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your {0} trial has expired. Please contact us to get a new license.
        /// </summary>
        public static string ERROR_TRIAL_EXPIREDFormat() {
            return ERROR_TRIAL_EXPIRED;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This {0} installation has not been activated yet.  Please enter in the code you received, or choose Continue to use {0} without activation (recommended only if your computer is not connected to the Internet).
        /// </summary>
        public static string ERROR_UNABLE_TO_CONNECT_TO_INTERNETFormat(object arg0) {
            return string.Format(_Culture, ERROR_UNABLE_TO_CONNECT_TO_INTERNET, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, a connection could not be established to the proxy server {0}.
        /// </summary>
        public static string ERROR_UNABLE_TO_CONNECT_TO_PROXYFormat(object arg0) {
            return string.Format(_Culture, ERROR_UNABLE_TO_CONNECT_TO_PROXY, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve license information.
        /// </summary>
        public static string ERROR_UNABLE_TO_RETRIEVE_LICENSE_INFOFormat() {
            return ERROR_UNABLE_TO_RETRIEVE_LICENSE_INFO;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save the new license file to {0}. Details: {1}.
        /// </summary>
        public static string ERROR_UNABLE_TO_SAVE_LICENSE_FILEFormat(object arg0, object arg1) {
            return string.Format(_Culture, ERROR_UNABLE_TO_SAVE_LICENSE_FILE, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, you do not have permission to write the new license file to {0}.
        /// </summary>
        public static string ERROR_UNABLE_TO_SAVE_LICENSE_FILE_UNAUTHORIZEDFormat(object arg0) {
            return string.Format(_Culture, ERROR_UNABLE_TO_SAVE_LICENSE_FILE_UNAUTHORIZED, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error while activating {0}.  Please try again later or contact {1}.
        /// </summary>
        public static string ERROR_UNEXPECTEDFormat(object arg0, object arg1) {
            return string.Format(_Culture, ERROR_UNEXPECTED, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected error checking the License.  {0}.
        /// </summary>
        public static string ERROR_VERIFYING_LICENSEFormat(object arg0) {
            return string.Format(_Culture, ERROR_VERIFYING_LICENSE, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, there was an error verifying the selected file.  {0}.
        /// </summary>
        public static string ERROR_VERIFYING_NEW_LICENSEFormat(object arg0) {
            return string.Format(_Culture, ERROR_VERIFYING_NEW_LICENSE, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This file is for the use of a different product.
        /// </summary>
        public static string ERROR_WRONG_ASSEMBLY_NAMEFormat() {
            return ERROR_WRONG_ASSEMBLY_NAME;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, there was an unexpected error contacting the license server.
        /// </summary>
        public static string ERROR_XML_FORMATTING_UNEXPECTEDFormat() {
            return ERROR_XML_FORMATTING_UNEXPECTED;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an unexpected license error in {0}.
        /// </summary>
        public static string ERROR_XML_NOT_FOUND_IN_CLIENTFormat(object arg0) {
            return string.Format(_Culture, ERROR_XML_NOT_FOUND_IN_CLIENT, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After payment, we will email you {0} to enter in the field above to start using {0}.
        /// </summary>
        public static string INSTRUCTION_NEWFormat(object arg0) {
            return string.Format(_Culture, INSTRUCTION_NEW, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After your payment is received, we send you an email containing {0} new code for you to enter above.  Your current {0} license will continue to be valid until its expiry date.
        /// </summary>
        public static string INSTRUCTION_RENEWALFormat(object arg0) {
            return string.Format(_Culture, INSTRUCTION_RENEWAL, arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to Your current key and license will be replaced with:
        ///{0}
        /// {1}.
        /// </summary>
        public static string INSTRUCTIONS_PAYMENT_NEWFormat(object arg0, object arg1) {
            return string.Format(_Culture, INSTRUCTIONS_PAYMENT_NEW, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your {0} license will be renewed for an additional subscription period when your payment is received.
        /// </summary>
        public static string INSTRUCTIONS_PAYMENT_RENEWALFormat(object arg0) {
            return string.Format(_Culture, INSTRUCTIONS_PAYMENT_RENEWAL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverting to existing {0} license..
        /// </summary>
        public static string REVERTINGFormat(object arg0) {
            return string.Format(_Culture, REVERTING, arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to License selected.
        /// </summary>
        public static string SUCCESSFormat() {
            return SUCCESS;
        }

        /// <summary>
        ///   Looks up a localized string similar to This license is already being used on a computer. Please check that you have not already activated your current license with this computer.
        /// </summary>
        public static string SUCCESS_ALREADY_IN_USEFormat() {
            return SUCCESS_ALREADY_IN_USE;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Activated.
        /// </summary>
        public static string SUCCESS_TITLEFormat(object arg0) {
            return string.Format(_Culture, SUCCESS_TITLE, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a renewal copy of {0} that will expire on {1}.
        /// </summary>
        public static string WATERMARK0_RENEWALFormat(object arg0, object arg1) {
            return string.Format(_Culture, WATERMARK0_RENEWAL, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a trial copy of {0}.
        /// </summary>
        public static string WATERMARK0_TRIALFormat(object arg0) {
            return string.Format(_Culture, WATERMARK0_TRIAL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The renewal period of your {0} copy will end in {1} days.
        /// </summary>
        public static string WATERMARK1_RENEWALFormat(object arg0) {
            return string.Format(_Culture, WATERMARK1_RENEWAL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The renewal period of your {0} copy will end TODAY.
        /// </summary>
        public static string WATERMARK1_RENEWAL_LAST_DAYFormat() {
            return WATERMARK1_RENEWAL_LAST_DAY;
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The trial period will end in {0} days.
        /// </summary>
        public static string WATERMARK1_TRIALFormat(object arg0) {
            return string.Format(_Culture, WATERMARK1_TRIAL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The trial period will end TODAY.
        /// </summary>
        public static string WATERMARK1_TRIAL_LAST_DAYFormat() {
            return WATERMARK1_TRIAL_LAST_DAY;
        }
    }
}
