/*
 * Stores one object of type T in an XML file with XmlSerializer and reads it back. The constructor
 * fixes the path, Load fills CustomizeViews from it, and Save writes CustomizeViews back, so call
 * Load or set CustomizeViews before Save.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CydeZo.Serialization
{
    public class CustomizationViewManager<T>
        where T: new()
    {
        private string _fileName;

        #region constructors

        /// <summary>
        /// Example: "views" and "views.txt" become "views.xml" and "views.txt.xml", while
        /// "views.XML" is kept because the check ignores case.
        /// </summary>
        public CustomizationViewManager(string fileName)
        {
            _fileName = fileName;
            if (!Path.GetExtension(_fileName).Equals(".xml", StringComparison.OrdinalIgnoreCase))
                _fileName = _fileName + ".xml";
        }

        #endregion constructors


        #region properties

        private T _customizeViews;
        public T CustomizeViews
        {
            get { return _customizeViews; }
            set { _customizeViews = value; }
        }

        private String _name;

        public String Name
        {
            set { _name = value; }
            protected get { return _name; }
        }
        /// <summary>
        /// Load and Save both go through this property, so an override moves both to another path.
        /// </summary>
        protected virtual String FileName
        {
            get
            {
                return _fileName;
            }

        }
        #endregion properties

        #region methods
        /// <summary>
        /// If the file exists but does not deserialize, Deserialize throws to the caller and
        /// CustomizeViews keeps its earlier value.
        /// </summary>
        public void Load()
        {
            if (File.Exists(FileName))
            {
                FileStream fs = new FileStream(FileName, FileMode.Open);
                XmlSerializer xser = new XmlSerializer(typeof(T));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are skipped and no resolver is set, so parsing fetches no external
                // entities.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                // The reader closes the file when it is disposed, also after a malformed file
                // throws.
                readerSettings.CloseInput = true;
                using (XmlReader reader = XmlReader.Create(fs, readerSettings))
                {
                    this.CustomizeViews = (T)xser.Deserialize(reader);
                }
                fs.Close();
            }
            else
            {
                // A missing file is not an error; a new T from the new() constraint takes its
                // place.
                this.CustomizeViews = new T();
            }
        }

        public void Save()
        {
            try
            {
                // FileMode.Create replaces an existing file completely. The file is closed even
                // when serializing throws.
                using (FileStream fs = new FileStream(FileName, FileMode.Create))
                {
                    XmlSerializer xser = new XmlSerializer(typeof(T));
                    xser.Serialize(fs, CustomizeViews);
                    fs.Close();
                }
            }
            catch (System.IO.IOException)
            {
                // A write that fails with an IOException is dropped without notice, but other
                // serializer exceptions still reach the caller.
                return;
            }

        }
    }
    #endregion methods
}
