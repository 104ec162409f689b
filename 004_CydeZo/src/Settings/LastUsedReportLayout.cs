using CydeZo.Serialization;

namespace CydeZo.Settings
{
    public class LastUsedReportLayout
    {
        #region Fields

        private string _LastLayoutReportFileName;
        /// <summary>
        /// Each instance keeps the path it was loaded from or made for, so Save writes back there.
        /// </summary>
        private string fileName;

        #endregion

        #region Constructors

        public LastUsedReportLayout() { }

        public LastUsedReportLayout(string path)
            : this()
        {
            FileName = path;
        }

        #endregion

        #region Properties

        protected string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Records the path on the loaded object, so that a later Save on it writes back to the
        /// same file.
        /// </summary>
        public static LastUsedReportLayout Load(string fileName)
        {
            CustomizationViewManager<LastUsedReportLayout> manager;

            manager = new CustomizationViewManager<LastUsedReportLayout>(fileName);
            manager.Load();

            LastUsedReportLayout lastUsedReportLayout = manager.CustomizeViews;
            lastUsedReportLayout.FileName = fileName;

            return lastUsedReportLayout;
        }

        public void Save()
        {
            CustomizationViewManager<LastUsedReportLayout> manager =
                new CustomizationViewManager<LastUsedReportLayout>(FileName);
            // The manager stores this instance itself, including LastReportLayoutFileName.
            manager.CustomizeViews = this;
            manager.Save();
        }

        #endregion

        #region DataBinding Properties

        public string LastReportLayoutFileName
        {
            get
            {
                return _LastLayoutReportFileName;
            }
            set
            {
                if (_LastLayoutReportFileName != value)
                {
                    _LastLayoutReportFileName = value;
                }
            }
        }
        #endregion
    }
}
