/*
 * Declares the shared enumerations in CydeZo.Enums. No member is given an explicit value, so each
 * member's number is its position from zero, and the first member is the value an unassigned field
 * of that type holds.
 */
namespace CydeZo
{
    namespace Enums
    {
        public enum EnmBorderEffects
        {
            None,
            FixedSingle,
            Fixed3D
        }

        public enum EnmBrushType
        {
            SolidBrush
        }

        public enum EnmButtonModeType
        {
            DesignAndPreview,
            PreviewWithoutDesign
        }

        public enum EnmCornerSizeTypes
        {
            TopLeft,
            TopCenter,
            TopRight,
            MiddleLeft,
            MiddleCenterMove,
            MiddleRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public enum EnmDesignButtonStyle
        {
            MaxFourButtons,
            MaxTwoButtons
        }

        public enum EnmDirections
        {
            Forward,
            Backward
        }

        /// <summary>
        /// None is zero, so it is the value of an EnmDragMode field that has not been assigned.
        /// </summary>
        public enum EnmDragMode
        {
            None,
            TopLeft,
            TopRight,
            Top,
            BottomLeft,
            BottomRight,
            Bottom,
            Left,
            Right
        }

        public enum EnmFeatureType
        {
            Allowed,
            NotAllowed
        }

        public enum EnmHeaderFooterDesignerType
        {
            Header,
            Footer,
            Free
        }

        /// <summary>
        /// ExportForm lists these member names in its file-type box and parses the chosen text back
        /// with Enum.Parse, so renaming a member changes both the text shown and the text the parse
        /// accepts.
        /// </summary>
        public enum EnmImageFormatType
        {
            Jpg,
            Png,
            Bmp,
            Tif,
            Gif
        }

        public enum EnmLanguage
        {
            Persian,
            English
        }

        public enum EnmLicenseFeatures
        {
            StandardEdition,
            ProfessionalEdition,
            EnterpriseEdition
        }

        public enum EnmLocations
        {
            TopOfPage,
            BottomOfPage,
            ScrollDown,
            ScrollUp
        }

        public enum EnmPurposeOfDesignerForm
        {
            JustPreview,
            JustSelectivePrint,
            JustPrint,
            AllFeatures
        }

        public enum EnmQualityOrSpeed
        {
            FastSpeedLowerQuality,
            LowSpeedHighQuality
        }

        /// <summary>
        /// ExportForm passes Export to PrepareReportToPreview before it copies the temp files out.
        /// </summary>
        public enum EnmReasonToCallPreview
        {
            Preview,
            Export
        }

        public enum EnmRetrivalFormat
        {
            XML,
            Binary
        }

        /// <summary>
        /// Yes is zero and therefore the default. Reordering the two members would swap their
        /// numeric values.
        /// </summary>
        public enum YesNoType
        {
            Yes,
            No
        }
    }
}
