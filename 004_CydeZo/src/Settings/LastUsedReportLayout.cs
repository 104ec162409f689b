using CydeZo.Serialization;

namespace CydeZo.Settings
{
    public class LastUsedReportLayout
    {
        #region Fields

        private string _LastLayoutReportFileName;
        /// <summary>
        /// The path is static, so every instance and every Load call share one path; the most
        /// recent Load or path constructor decides where Save writes.
        /// </summary>
        private static string fileName;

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

        protected static string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Records the path before loading, so that a later Save on the returned object writes back
        /// to the same file.
        /// </summary>
        public static LastUsedReportLayout Load(string fileName)
        {
            FileName = fileName;
            CustomizationViewManager<LastUsedReportLayout> manager;

            manager = new CustomizationViewManager<LastUsedReportLayout>(fileName);
            manager.Load();

            LastUsedReportLayout lastUsedReportLayout = manager.CustomizeViews;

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
