/*
 * Extends the framework's printer settings with an ImageFormat choice, by default Jpg. The class
 * implements IXmlSerializable, so XmlSerializer calls ReadXml and WriteXml, which hand all the
 * work to CustomSerializerUtil. GetSchema returns null, as that interface allows.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Xml;
using Serialization = CydeZo.Serialization;

using System.Drawing.Printing;

using CydeZo.Util;


namespace CydeZo.Settings
{
    [Serializable]
    [Serialization.CustomNestedSerializationAttribut(true)]
    public class PrinterSettings : System.Drawing.Printing.PrinterSettings,IXmlSerializable
    {
        /// <summary>
        /// DefaultValue does not assign a value, so the constructor sets Jpg itself to match it.
        /// </summary>
        public PrinterSettings()
        {
            ImageFormat = Enums.EnmImageFormatType.Jpg;
        }

        [Util.Browsable(true), DefaultValue(Enums.EnmImageFormatType.Jpg), ReadOnly(false)]
        public Enums.EnmImageFormatType ImageFormat { get; set; }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            Serialization.CustomSerializerUtil.Deserilize(reader, this);
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Serialization.CustomSerializerUtil.Serialize(writer, this);
        }

        #endregion
    }
}
