/*
 * Holds print state: whether the report header and footer were printed, and a running row count
 * across all grids. Reset clears all three.
 */
namespace CydeZo.Util
{
    class Page
    {
        /// <summary>
        /// This field has no initializer; the constructor's call to Reset sets it to 0.
        /// </summary>
        private int _NoRowsPrintedFromAllGrids;
        private bool _printedReportHeader = false;
        private bool _printedReportFooter = false;

        public Page()
        {
            Reset();
        }

        public bool PrintedReportHeader
        {
            set
            {
                _printedReportHeader = value;
            }
            get
            {
                return _printedReportHeader;
            }
        }

        public bool PrintedReportFooter
        {
            set
            {
                _printedReportFooter = value;
            }
            get
            {
                return _printedReportFooter;
            }
        }

        public int NoRowsPrintedFromAllGrids
        {
            set
            {
                _NoRowsPrintedFromAllGrids = value;
            }
            get
            {
                return _NoRowsPrintedFromAllGrids;
            }
        }


        /// <summary>
        /// Returns the object to its starting state of zero rows, no header and no footer. The
        /// constructor also uses this.
        /// </summary>
        public void Reset()
        {
            _NoRowsPrintedFromAllGrids = 0;
            _printedReportFooter = false;
            _printedReportHeader = false;
        }

    }
}
