using System;

namespace Ixrorio.Licensing
{
	/// <summary>
	/// The licensing texts for one product, taken from LicensingMessages. Those are hidden strings
	/// (StringTable); where they cannot be read the text is empty and the program carries on, as
	/// HardwareIds does when its hidden names fail.
	/// </summary>
	public class LicenseMessages
	{
		private IxrorioLicenseManager manager;

		public LicenseMessages(IxrorioLicenseManager manager)
		{
			this.manager = manager;
		}

		/// <summary>
		/// The trial-copy text drawn on the views; none once the product is licensed.
		/// </summary>
		public string Watermark
		{
			get { return manager.IsLicensed ? String.Empty : Read(() => LicensingMessages.WATERMARK0_TRIALFormat(manager.ProductName)); }
		}

		public string Title
		{
			get { return Read(() => LicensingMessages.DIALOG_TITLE_ACTIVATION_INPUT_NEWFormat()); }
		}

		public string Instruction
		{
			get { return Read(() => LicensingMessages.INSTRUCTION_NEWFormat(manager.ProductName)); }
		}

		public string ActivateButton
		{
			get { return Read(() => LicensingMessages.DIALOG_ACTIVATE_BUTTON_NEWFormat()); }
		}

		public string Activated
		{
			get { return Read(() => LicensingMessages.SUCCESS_TITLEFormat(manager.ProductName)); }
		}

		public string ActivationError
		{
			get { return Read(() => LicensingMessages.ERROR_ACTIVATINGFormat(manager.ProductName)); }
		}

		public string InvalidLicense
		{
			get { return Read(() => LicensingMessages.ERROR_INVALID_LICENSEFormat()); }
		}

		private static string Read(Func<string> text)
		{
			try
			{
				return text();
			}
			catch (Exception)
			{
				return String.Empty;
			}
		}
	}
}
