/*
 * Declares an empty abstract subclass of the framework XmlSerializationReader, with warning 1591
 * suppressed around it.
 */
#pragma warning disable 1591

namespace CydeZo.XML.Serialization {
    using System.Xml;
    using System.Xml.Serialization;
    
    public abstract class XmlSerializationReader : System.Xml.Serialization.XmlSerializationReader {
    }
}

#pragma warning restore 1591
