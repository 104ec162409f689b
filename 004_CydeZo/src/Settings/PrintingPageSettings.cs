/*
 * Page settings that start in colour and portrait orientation and read and write themselves as XML
 * through CustomSerializerUtil, which fills or writes out this object. GetSchema returns null, as
 * IXmlSerializable permits.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using CydeZo.Serialization;
using System.Drawing.Printing;

namespace CydeZo.Settings
{
    [Serializable()]
    [CustomNestedSerializationAttribut(true)]

    public class PrintingPageSettings : PageSettings, IXmlSerializable
    {
        public PrintingPageSettings()
        {
            Color = true;
            Landscape = false;
        }

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            CustomSerializerUtil.Deserilize(reader, this);
        }

        public void WriteXml(XmlWriter writer)
        {
            CustomSerializerUtil.Serialize(writer, this);
        }
        #endregion
    }

}
