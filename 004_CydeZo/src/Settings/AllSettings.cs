/*
 * Groups the settings parts: grid rows, printing page, printer and general settings. Each part is
 * created on the first read of its property, so the getters never return null, even after null was
 * assigned. XML serialization reaches the grid rows through an array property instead of the list.
 * Reset either replaces every part with a new one or takes over another AllSettings' parts by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CydeZo.Settings
{
    [Serializable()]
    [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
    public class AllSettings
    {
        #region members

        private List<GridRowSettings> _myGridRowSettings;
        private PrintingPageSettings _myPageSettings;
        private PrinterSettings _myPrinterSettings;
        private GeneralSettings _myCulture;


        #endregion members
		
        #region properties

        [XmlIgnore()]
        public virtual List<GridRowSettings> MyGridRowSettings
        {

            set { this._myGridRowSettings = value; }
            get
            {
                if (_myGridRowSettings == null)
                {
                    _myGridRowSettings = new List<GridRowSettings>();
                }
                return _myGridRowSettings;
            }
        }
        /// <summary>
        /// XmlSerializer reads and writes the grid rows through this array because the list is
        /// XmlIgnore'd. The getter returns a copy of the items. The setter clears and refills the
        /// existing list, so references to that list stay valid. A null array makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        [Browsable(false)]
        [XmlArray]
        [ReadOnly(true)]
        [DesignOnly(false)]
        
        public GridRowSettings[] MyGridRowSettingsMementos
        {
            get
            {
                return this.MyGridRowSettings.ToArray();
            }

            set
            {
                this.MyGridRowSettings.Clear();
                this.MyGridRowSettings.AddRange(value);
            }
        }
        [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
        public virtual PrintingPageSettings MyPrinterPageSettings
        {

            protected set { this._myPageSettings = value; }
            get
            {
                if (_myPageSettings == null)
                {
                    _myPageSettings = new PrintingPageSettings();
                }
                return _myPageSettings;
            }
        }

        [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
        public virtual PrinterSettings MyPrinterSettings
        {

            protected set { this._myPrinterSettings = value; }
            get
            {
                if (_myPrinterSettings == null)
                {
                    _myPrinterSettings = new PrinterSettings();
                }
                return _myPrinterSettings;
            }
        }

        [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
        public virtual GeneralSettings MyGeneralSettings
        {

            set { this._myCulture = value; }
            get
            {
                if (_myCulture == null)
                {
                    // The general settings are constructed with a reference to this object.
                    _myCulture = new GeneralSettings(this);
                }
                return _myCulture;
            }
        }
 
        #endregion properties

        #region methods
        public virtual void Reset()
        {
            MyGeneralSettings           = new GeneralSettings(this);
            MyPrinterPageSettings       = new PrintingPageSettings();
            MyPrinterSettings           = new PrinterSettings();
            MyGridRowSettings           = new List<GridRowSettings>();
        }
		
        /// <summary>
        /// Copies references, not contents: afterwards both objects hold the same part instances,
        /// so a change through one shows in the other.
        /// </summary>
        public virtual void Reset(AllSettings allSettings)
        {
            MyPrinterPageSettings = allSettings.MyPrinterPageSettings;
            MyGeneralSettings = allSettings.MyGeneralSettings;
            // The shared general settings then point back to allSettings, the source, and not to
            // this object.
            MyGeneralSettings._allSettings = allSettings;
            MyPrinterSettings = allSettings.MyPrinterSettings;
            MyGridRowSettings = allSettings.MyGridRowSettings; 
        }

        /// <summary>
        /// Compares the parts through their properties, which create any part not read yet.
        /// </summary>
        public override bool Equals(object obj)
        {
            // null or any other type gives false.
            if (!(obj is AllSettings)) return false;
            AllSettings allSettings = (AllSettings)obj;
            Boolean retVal = this.MyGeneralSettings.Equals(allSettings.MyGeneralSettings);
            // List<T>.Equals compares references, so this is true only when both hold the same
            // list instance, as after Reset(AllSettings).
            retVal = retVal && this.MyGridRowSettings.Equals(allSettings.MyGridRowSettings);
            retVal = retVal && this.MyPrinterPageSettings.Equals(allSettings.MyPrinterPageSettings);
            retVal = retVal && this.MyPrinterSettings.Equals(allSettings.MyPrinterSettings);
            return retVal;
        }
 
        #endregion methods
    }
}
