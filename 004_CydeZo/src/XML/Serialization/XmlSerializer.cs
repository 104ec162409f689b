/*
 * Subclass of the framework XmlSerializer in which every override just calls the base class, so it
 * behaves like the base type. It declares no constructor, so only the parameterless one exists,
 * and it can be used wherever this type is named.
 */
using System.Xml.Serialization;
using System.Xml;

namespace CydeZo.XML.Serialization
{
    public class XmlSerializer : System.Xml.Serialization.XmlSerializer
    {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return base.CreateReader();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return base.CreateWriter();
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return base.Deserialize(reader);
        }

        protected override void Serialize(object o, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            base.Serialize(o, writer);
        }

        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return base.CanDeserialize(xmlReader);
        }

        /// <summary>
        /// Defers to the base class, so hashing works as it does for the framework serializer.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
