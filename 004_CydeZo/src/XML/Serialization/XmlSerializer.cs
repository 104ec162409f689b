using System.Xml.Serialization;
using System.Xml;

namespace CydeZo.XML.Serialization
{
    /// <summary>
    /// Passes every override straight through to the base XmlSerializer, so it behaves like the
    /// base class.
    /// </summary>
    public class XmlSerializer : System.Xml.Serialization.XmlSerializer
    {
        protected override XmlSerializationReader CreateReader()
        {
            return base.CreateReader();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return base.CreateWriter();
        }

        protected override object Deserialize(XmlSerializationReader reader)
        {
            return base.Deserialize(reader);
        }

        protected override void Serialize(object o, XmlSerializationWriter writer)
        {
            base.Serialize(o, writer);
        }

        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return base.CanDeserialize(xmlReader);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
