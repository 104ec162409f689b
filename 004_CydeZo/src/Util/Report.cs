namespace CydeZo.Util
{
    #region

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using CydeZo.Memento;
    using CydeZo.Serialization;
    using CydeZo.Settings;

    #endregion

    /// <summary>
    /// Represents the report setting. Provides methods to load and save the settings
    /// from/to the file.
    /// </summary>
    [Serializable]
    public class Report : IXmlSerializable
    {
        #region Constants and Fields

        /// <summary>
        /// Subclasses choose another format by overriding RetrivalFormat. This static default
        /// applies otherwise.
        /// </summary>
        private static Enums.EnmRetrivalFormat _defaultFormat = Enums.EnmRetrivalFormat.XML;

        /// <summary>
        /// This is shared by every Report. LoadXmlFormat writes it and the constructor reads it, so
        /// the last load decides what later new instances start with.
        /// </summary>
        [XmlIgnore]
        public static ReportDesignerAdapter _designerStatic  = null;


        /// <summary>
        /// BinaryFormatter skips this field, and Designer carries XmlIgnore, so the designer is
        /// never written to a saved report.
        /// </summary>
        [NonSerialized]
        private ReportDesignerAdapter _designer = null;

        private HeaderFooterDesigner _footerDesigner = new HeaderFooterDesigner();

        private HeaderFooterDesigner _headerDesigner = new HeaderFooterDesigner();

        private bool _isFirstTimeToSaveSetting = false;

        private AllSettings _settings = new AllSettings();

        private string description;

        private string fileName;

        private string name;

        private string title;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Report"/> class.
        /// </summary>
        public Report()
        {
            // XmlSerializer builds Report through this constructor, so an instance made during
            // LoadXmlFormat picks up the designer that LoadXmlFormat stored in _designerStatic
            // just before deserializing.
            _designer = _designerStatic;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the retrival format. let child decide its format.
        /// </summary>
        protected virtual Enums.EnmRetrivalFormat RetrivalFormat
        {
            get { return _defaultFormat; }
        }

        /// <summary>
        /// Gets or sets the _designer of the report.
        /// </summary>
        [XmlIgnore]
        public ReportDesignerAdapter Designer
        {
            // Besides storing the designer, the setter pushes it into both current header and
            // footer designers. Replacing FooterDesigner or HeaderDesigner does not, so set
            // Designer again afterwards.
            get { return _designer; }
            set
            {
                _designer = value;
                _footerDesigner.Designer = _designer;
                _headerDesigner.Designer = _designer;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Gets or sets the footer designer memento.
        /// </summary>
        [CustomNestedSerializationAttribut(true)]
        public Memento.DesignHeaderFooterMemento FooterDesignerMemento
        {
            // Each read builds a new memento from the current footer designer, and each write
            // applies one to it; the serializers go through these.
            get { return _footerDesigner.CreateMemento(); }

            set { _footerDesigner.SetMemento(value); }
        }

        /// <summary>
        /// Gets or sets the header designer memento.
        /// </summary>
        [CustomNestedSerializationAttribut(true)]
        public Memento.DesignHeaderFooterMemento HeaderDesignerMemento
        {
            get { return _headerDesigner.CreateMemento(); }

            set { _headerDesigner.SetMemento(value); }
        }

        /// <summary>
        /// Gets or sets the footer designer.
        /// </summary>
        [XmlIgnore]
        [CustomNestedSerializationAttribut(true)]
        public HeaderFooterDesigner FooterDesigner
        {
            get { return _footerDesigner; }
            set { _footerDesigner = value; }
        }

        /// <summary>
        /// Gets or sets the header designer.
        /// </summary>
        [XmlIgnore]
        [CustomNestedSerializationAttribut(true)]
        public HeaderFooterDesigner HeaderDesigner
        {
            get { return _headerDesigner; }
            set { _headerDesigner = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        [CustomNestedSerializationAttribut(true)]
        public AllSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is first time to save setting.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is first time to save setting; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsFirstTimeToSaveSetting
        {
            get
            {
                // This is derived from whether FileName exists on disk, not from the value last
                // assigned.
                if (System.IO.File.Exists(FileName))
                {
                    return false;
                }

                return true;
            }

            set { _isFirstTimeToSaveSetting = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is setting modified.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is setting modified; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsSettingModified
        {
            get
            {
                // A missing file is created empty so the StreamReader below can open it; the
                // comparison then runs against an empty string.
                FileStream fileStreamCreate = null;
                if (!System.IO.File.Exists(FileName))
                {
                    IsFirstTimeToSaveSetting = true;
                    try
                    {
                        fileStreamCreate = new FileStream(FileName, FileMode.Create);
                    }
                    finally
                    {
                        if (fileStreamCreate != null)
                        {
                            fileStreamCreate.Close();
                            fileStreamCreate.Dispose();
                            fileStreamCreate = null;
                        }
                    }
                }
                else
                    IsFirstTimeToSaveSetting = false;

                StreamReader fileStream = new StreamReader(FileName);
                MemoryStream memoryStream = new MemoryStream();

                StreamReader memoryStreamReader = new StreamReader(memoryStream);

                try
                {
                    // Both texts are lowercased and the compare also ignores case, so differing
                    // only in letter case never counts as a modification.
                    string fileContent = fileStream.ReadToEnd().ToLower();

                    // The current state is always written as XML here, whatever RetrivalFormat
                    // says.
                    SaveXmlFormat(memoryStreamReader.BaseStream);
                    // Serialize leaves the position at the end, so rewind before reading the
                    // result back.
                    memoryStreamReader.BaseStream.Position = 0;

                    string memoryStreamContent = memoryStreamReader.ReadToEnd().ToLower();

                    if (string.Compare(memoryStreamContent, fileContent, true) == 0)
                        return false;
                    else
                        return true;
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();

                    memoryStreamReader.Close();
                    memoryStreamReader.Dispose();

                    memoryStream.Close();
                    memoryStream.Dispose();

                    // The empty file made for the comparison is removed again, so a later first
                    // save still sees no file and nothing loads an empty one.
                    if (IsFirstTimeToSaveSetting)
                        System.IO.File.Delete(FileName);
                }
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Loads the report settings from the binary file
        /// </summary>
        /// <param name="stream">
        /// The file stream.
        /// </param>
        protected virtual void LoadBinaryFormat(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // Only the types a saved report holds may be built from the file.
            formatter.Binder = new ReportTypesBinder();

            // The list layout is fixed at index 0 settings, 1 header memento, 2 footer memento,
            // and must match the order SaveBinaryFormat adds them.
            ArrayList obj = (ArrayList)formatter.Deserialize(stream);
            try
            {
                // Reset keeps the existing AllSettings instance, so references already held to
                // Settings see the loaded values.
                Settings.Reset((AllSettings)obj[0]);

                //we need to set the panels before actually setting the memento.
                Memento.DesignHeaderFooterMemento headerMem = (Memento.DesignHeaderFooterMemento)obj[1];

                //only in case when setting things from Designer we will have panels defined.
                if (_designer.HeaderPanels != null)
                    HeaderDesigner.MyUserPanels = _designer.HeaderPanels;

                HeaderDesigner.SetMemento(headerMem);

                Memento.DesignHeaderFooterMemento footerMem = (Memento.DesignHeaderFooterMemento)obj[2];

                //only in case when setting things from Designer we will have panels defined.
                if (_designer.FooterPanels != null)
                    FooterDesigner.MyUserPanels = _designer.FooterPanels;

                FooterDesigner.SetMemento(footerMem);
            }
            finally
            {
                // The caller's stream is closed here. LoadSettingsFromXML closes it again, which a
                // FileStream tolerates.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// Saves the report settings to the binary File
        /// </summary>
        /// <param name="stream">
        /// The file stream.
        /// </param>
        protected virtual void SaveBinaryFormat(Stream stream)
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                ArrayList obj = new ArrayList();
                obj.Add(Settings);
                obj.Add(HeaderDesignerMemento);
                obj.Add(FooterDesignerMemento);
                formatter.Serialize(stream, obj);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Loads the report settings from the Xml file.
        /// </summary>
        /// <param name="stream">
        /// The file stream.
        /// </param>
        protected virtual void LoadXmlFormat(Stream stream)
        {
            XmlSerializer formatter = new XmlSerializer(typeof(Report));
            // This must come before Deserialize so the Report the serializer constructs gets the
            // same designer as this one.
            _designerStatic = _designer;

            Report setting = (Report)formatter.Deserialize(stream);
            try
            {
                // The XML path replaces the AllSettings instance, unlike the binary path, so
                // references held to the old instance keep the old values.
                Settings = setting.Settings;

                HeaderDesignerMemento = setting.HeaderDesignerMemento;
                FooterDesignerMemento = setting.FooterDesignerMemento;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Saves the report settings to the Xml File.
        /// </summary>
        /// <param name="stream">
        /// The file stream.
        /// </param>
        protected virtual void SaveXmlFormat(Stream stream)
        {
            try
            {
                XmlSerializer formatter = new XmlSerializer(typeof(Report));
                formatter.Serialize(stream, this);
            }
            finally
            {
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Restores the report settings from file.
        /// </summary>
        /// <param name="fileName">
        /// Name of the file.
        /// </param>
        public void LoadSettingsFromXML(string fileName)
        {
            FileName = fileName;
            FileStream stream = null;
            try
            {
                // FileMode.Open throws if the file is missing; that failure is wrapped below like
                // any other.
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (RetrivalFormat == Enums.EnmRetrivalFormat.XML)
                    LoadXmlFormat(stream);
                else if (RetrivalFormat == Enums.EnmRetrivalFormat.Binary)
                    LoadBinaryFormat(stream);

                // This runs after either format has loaded, so a printer name saved on another
                // machine falls back to one that exists here.
                SetPrinterNameToDefaultPrinterNameWhenPrinterSpecifiedInFileNotFound();
            }
            catch (Exception ex)
            {
                // Any failure while opening, parsing or fixing the printer is rethrown with this
                // message, and the original is kept as the inner exception.
                string message = string.Format(Regional.DisplayNames.NotExistsAnyReportFile, fileName);
                throw new Exception(message, ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
        }

        /// <summary>
        /// Saves the report settings to file.
        /// </summary>
        /// <param name="fileName">
        /// Name of the file.
        /// </param>
        public void SaveSettingsToXML(string fileName)
        {
            // A null name saves nothing and raises no error.
            if (fileName != null)
            {
                FileName = fileName;
                // FileMode.Create truncates an existing file. A file already marked read-only
                // below makes this constructor throw, before the try.
                FileStream stream = new FileStream(fileName, FileMode.Create);
                try
                {
                    if (RetrivalFormat == Enums.EnmRetrivalFormat.XML)
                        SaveXmlFormat(stream);
                    else if (RetrivalFormat == Enums.EnmRetrivalFormat.Binary)
                        SaveBinaryFormat(stream);
                }
                finally
                {
                    // The stream is closed before the read-only flag is set, so the file is no
                    // longer open when its attributes change.
                    stream.Close();
                    stream.Dispose();

                    //make it readonly so user wont accidentally save the file.
                    if (FileName.Contains(ReportConst.TheBestSettingFileName))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                        fileInfo.IsReadOnly = true;
                    }
                }
            }
        }
        /// <summary>
        /// set default selected printer name if file saved printer name not exists in list of installed printers.
        /// while loading from xml file.
        /// </summary>
        private void SetPrinterNameToDefaultPrinterNameWhenPrinterSpecifiedInFileNotFound()
        {
            // InstalledPrinters is a non-generic collection, so it is copied to a list to use
            // Contains. That match is exact and case-sensitive.
            List<string> installedPrinters = new List<string>();
            foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                installedPrinters.Add(printerName);
            }

            if (!installedPrinters.Contains(Settings.MyPrinterPageSettings.PrinterSettings.PrinterName))
            {
                // A freshly built CydeZo PrinterSettings supplies the replacement name.
                CydeZo.Settings.PrinterSettings printerSettings = new CydeZo.Settings.PrinterSettings();
                Settings.MyPrinterPageSettings.PrinterSettings.PrinterName = printerSettings.PrinterName;
            }
        }

        /// <summary>
        /// Gets the footer designer.
        /// </summary>
        /// <param name="userPanels">
        /// The _user panels.
        /// </param>
        /// <returns>
        /// </returns>
        public HeaderFooterDesigner GetFooterDesigner(List<System.Windows.Forms.Panel> userPanels)
        {
            // This returns a separate designer holding a copy of the footer state. Edits to it
            // reach this report only when its memento is assigned back.
            HeaderFooterDesigner retVal = new HeaderFooterDesigner();
            retVal.Designer = _designer;
            // The panels must be set before SetMemento, as in LoadBinaryFormat.
            retVal.MyUserPanels = userPanels;
            retVal.SetMemento(FooterDesignerMemento);

            return retVal;
        }

        /// <summary>
        /// Gets the header designer.
        /// </summary>
        /// <param name="userPanels">
        /// The _user panels.
        /// </param>
        /// <returns>
        /// </returns>
        public HeaderFooterDesigner GetHeaderDesigner(List<System.Windows.Forms.Panel> userPanels)
        {
            // This is a separate designer, like GetFooterDesigner, so this report's header
            // designer is left unchanged.
            HeaderFooterDesigner retVal = new HeaderFooterDesigner();
            retVal.Designer = _designer;
            retVal.MyUserPanels = userPanels;
            retVal.SetMemento(HeaderDesignerMemento);

            return retVal;
        }

        /// <summary>
        /// This method is reserved and should not be used. When implementing the 
        /// <see cref="T:System.Xml.Serialization.IXmlSerializable"/> interface, you should return 
        /// null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema 
        /// is required, apply the <see cref="T:System.Xml.Serialization.XmlSchemaProviderAttribute"/> 
        /// to the class.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the 
        /// object that is produced by the 
        /// <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/>
        /// method and consumed by the 
        /// <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/>
        /// method.
        /// </returns>
        public XmlSchema GetSchema()
        {
            // Null is returned because the IXmlSerializable contract requires it.
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.
        /// </param>
        public void ReadXml(XmlReader reader)
        {
            // Since Report implements IXmlSerializable, XmlSerializer reads every Report through
            // here, including the one built in LoadXmlFormat.
            CustomSerializerUtil.Deserilize(reader, this);
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is 
        /// serialized.
        /// </param>
        public void WriteXml(XmlWriter writer)
        {
            // Serializing a Report with XmlSerializer, as SaveXmlFormat and IsSettingModified do,
            // writes through here.
            CustomSerializerUtil.Serialize(writer, this);
        }

        #endregion
    }
}
