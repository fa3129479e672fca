/*
 * Stands in for printer page settings when printing cannot be set up, carrying a PrintError reason
 * and optional detail text instead of throwing. Page size comes from the Landscape flag, and the
 * printable area is derived from that size minus the margins. The members that would need a real
 * printer throw NotSupportedException. The constructor sets Landscape so that Bounds is filled
 * before any read.
 */
using System;
using System.Drawing;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.AppAndViews;
using System.Drawing.Printing;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Wrapper for a .NET PageSettings object that lets us pass error information back without exceptions.
    /// </summary>
    public class PageSettingsPrintingUnavailable : IPageSettingsWrapper
    {
        /// <summary>
        /// Detail text used only for the ExceptionThrown reason. It is empty when the one-argument
        /// constructor is used.
        /// </summary>
        private string message;
        private PrintError reason;
        private Margins m_Margins; // Margins, in hundreths of an inch.
        private Rectangle m_Bounds; // Dimensions of paper, in hundredths of an inch.
        private bool m_isLandscape;

        public PageSettingsPrintingUnavailable(PrintError reason) : this(reason, string.Empty)
        {
            
        }

        public PageSettingsPrintingUnavailable(PrintError reason, string message)
        {
            // Goes through the property setter rather than the field so that m_Bounds gets its
            // portrait size. Without this, Bounds would stay an empty rectangle.
            this.Landscape = false;
            this.m_Margins = new Margins();
            this.reason = reason;
            this.message = message;
        }

        public string ReasonMessage
        {
            get
            {
                // Any reason not matched below leaves this empty string as the result.
                string msg = string.Empty;
                if (this.reason == PrintError.NoPrintersInstalled)
                {
                    msg = LocalizedString.ERROR_PRINT_NO_PRINTERFormat(Constants.PRODUCTNAME);
                }
                else if (this.reason == PrintError.ExceptionThrown)
                {
                    msg = LocalizedString.ERROR_PRINT_EXCEPTION_THROWNFormat(Constants.PRODUCTNAME, this.message);
                }
                else if (this.reason == PrintError.InvalidPageDimensions)
                {
                    msg = LocalizedString.ERROR_PRINT_INVALID_PAGE_DIMENSIONS;
                }
                return msg;
            }
        }

        #region IPageSettingsWrapper Members

        public Margins Margins
        {
            get
            {
                return this.m_Margins;
            }
            set
            {
                this.m_Margins = value;
            }
        }

        public Rectangle Bounds
        {
            get
            {
                return this.m_Bounds;
            }
        }

        public bool Landscape
        {
            get
            {
                return this.m_isLandscape;
            }
            set
            {
                // Bounds is recomputed on every set, so switching orientation swaps width and
                // height.
                this.m_isLandscape = value;

                // Page size = A4
                if (this.Landscape)
                {
                    // 1169 by 826 hundredths of an inch is 11.69 by 8.26 inches.
                    this.m_Bounds = new Rectangle(0, 0, 1169, 826);
                }
                else
                {
                    this.m_Bounds = new Rectangle(0, 0, 826, 1169);
                }
            }
        }

        public PageSettings RawPageSettings
        {
            get
            {
                // No underlying PageSettings object exists, so both accessors throw.
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public Rectangle MarginBounds
        {
            get
            {
                // Computed on every read, so it follows later changes to Margins or Landscape.
                return CalculateMarginBoundsFromBounds();
            }
        }

        private Rectangle CalculateMarginBoundsFromBounds()
        {
            // For example, portrait bounds of 826 by 1169 with margins of 100 on each side give a
            // rectangle of (100, 100, 626, 969).
            Rectangle bounds = this.Bounds;
            Margins margins = this.Margins;

            // Bounds, slightly reduced by the amount contained in the margins.
            return new Rectangle(
                bounds.X + margins.Left,
                bounds.Y + margins.Top,
                bounds.Width - (margins.Left + margins.Right),
                bounds.Height - (margins.Top + margins.Bottom));
        }

        public void Refresh()
        {
            // There is no printer to re-read settings from, so refreshing is unsupported.
            throw new NotSupportedException();
        }

        #endregion
    }
}
