/*
 * Writes an object's public writable properties to XML by reflection and reads them back.
 * Serialize emits one element per property, named after it, with no wrapper for the object itself.
 * XmlArray properties become an element with Type and Length attributes and one child per item.
 * Nested types become an element holding their own property elements, through
 * SerializeAllProperties, and everything else becomes text from GetSerializeValue. Deserilize
 * mirrors these three paths, with DeserializeAllProperties and DeserializeArrayListObject handling
 * the deeper levels, and a failing property is logged and skipped rather than stopping the pass.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CydeZo.Serialization
{
    public static class CustomSerializerUtil
    {
        /// <summary>
        /// Fills o from the direct child elements of masterNode, one per property and carrying its
        /// name; tagName only labels log messages. Unlike the top level, array and list properties
        /// are recognised here by the Type attribute the writer adds, not by XmlArrayAttribute.
        /// </summary>
        private static void DeserializeAllProperties(XmlNode masterNode, object o, string tagName)
        {
            Type type = o.GetType();
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo info in properties)
            {
                try
                {
                    if (IgnorableProperty(info))
                        continue;
                    XmlNode infoNode = masterNode.SelectSingleNode(string.Format("{0}", info.Name));
                    // A missing element leaves infoNode null, so this line throws, and the
                    // property is logged and left unchanged.
                    if (infoNode.Attributes.Count > 0 && (infoNode.Attributes["Type", ""].Value == "Array" || infoNode.Attributes["Type", ""].Value == "List"))
                    {
                        int length = Convert.ToInt32(infoNode.Attributes["Length"].Value);
                        ArrayList itemList = new ArrayList();
                        Type infoType = info.PropertyType;
                        // Arrays give their element type, but for a List<T> GetElementType is
                        // null, so the first generic argument is used instead.
                        Type itemType = infoType.GetElementType();
                        if (itemType == null)
                            itemType = infoType.GetGenericArguments()[0];


                        for (int i = 0; i < length; i++)
                        {
                            try
                            {
                                // Including NonPublic lets element types with a non-public
                                // parameterless constructor be created; a type with no
                                // parameterless constructor throws.
                                object item = itemType.InvokeMember(null, BindingFlags.DeclaredOnly |
                                   BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                                   null, null, null);
                                // Items are matched by position, ChildNodes[i], so the element
                                // names SerializeArrayListObject gave them are not checked.
                                DeserializeAllProperties(infoNode.ChildNodes[i], item, info.Name);
                                itemList.Add(item);
                            }
                            catch (Exception ex)
                            {
                                // One failing item aborts the whole property: the exception
                                // reaches the per-property catch below and the property keeps its
                                // current value.
                                throw new System.Runtime.Serialization.SerializationException(ex.Message);
                            }
                        }

                        if (info.PropertyType.IsArray)
                        {
                            // ToArray(itemType) gives a typed array, for example Item[] rather than
                            // object[], so SetValue accepts it.
                            info.SetValue(o, itemList.ToArray(itemType), null);
                        }
                        else if (info.PropertyType.IsGenericType)
                        {
                            // A List<T> is built from the typed array through its IEnumerable<T>
                            // constructor, so SetValue accepts it.
                            info.SetValue(o, Activator.CreateInstance(info.PropertyType, itemList.ToArray(itemType)), null);
                        }

                    }
                    else if (HasNestedSerializationAttribute(info))
                    {
                        Type propertyType = info.PropertyType;
                        // A fresh instance replaces the current value rather than being filled in
                        // place, so properties absent from the XML take the type's constructor
                        // defaults.
                        object item = propertyType.InvokeMember(null, BindingFlags.DeclaredOnly |
                                       BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                                       null, null, null);
                        DeserializeAllProperties(infoNode, item, info.Name);
                        info.SetValue(o, item, null);
                    }
                    else
                    {
                        info.SetValue(o, GetDeserializeValue(infoNode.InnerText, info.PropertyType), null);
                    }
                }
                catch (Exception ex)
                {
                    // An error stops only the current property, and the loop goes on with the next
                    // one.
                    ADDLogDes(tagName + "--" + info.Name + "--" + ex.Message);
                }

            }
        }

        /// <summary>
        /// Creates Length elements, fills each from the child node at its index and assigns them as
        /// an array or a List&lt;T&gt;.
        /// </summary>
        private static void DeserializeArrayListObject(object o, PropertyInfo info, XmlNode infoNode)
        {
            int length = Convert.ToInt32(infoNode.Attributes["Length"].Value);
            ArrayList itemList = new ArrayList();
            Type infoType = info.PropertyType;
            Type itemType = infoType.GetElementType();
            if (itemType == null)
                itemType = infoType.GetGenericArguments()[0];

            for (int i = 0; i < length; i++)
            {
                try
                {
                    try
                    {
                        object item = itemType.InvokeMember(null, BindingFlags.DeclaredOnly |
                           BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                           null, null, null);
                        // Here a failing item is logged and skipped, so the result can hold fewer
                        // than Length items. In DeserializeAllProperties, by contrast, one bad
                        // item drops the whole property.
                        DeserializeAllProperties(infoNode.ChildNodes[i], item, info.Name);
                        itemList.Add(item);
                    }
                    catch (Exception ex)
                    {
                        ADDLogDes("DeserializeAllProperties--type.InvokeMember--" + itemType.Name + "--" + ex.Message);
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    ADDLogDes("DeserializeArrayListObject --" + itemType.Name + "--" + info.Name + "--" + ex.Message);
                }

            }

            if (info.PropertyType.IsArray)
            {
                info.SetValue(o, itemList.ToArray(itemType), null);
            }
            else if (info.PropertyType.IsGenericType)
            {
                info.SetValue(o, Activator.CreateInstance(info.PropertyType, itemList.ToArray(itemType)), null);
            }
        }

        /// <summary>
        /// Reads the "SolidBrush,&lt;ARGB&gt;" form that GetStringFromBrush writes. For example,
        /// "SolidBrush,-16777216" gives a black SolidBrush, because Color.Black.ToArgb() is
        /// -16777216. Any other brush type name, or a parse failure, falls through to a new black
        /// SolidBrush.
        /// </summary>
        private static Brush GetBrushFromString(string text)
        {
            try
            {
                string[] fragments = text.Split(',');
                // Parsing is case-sensitive, with ignoreCase false, so "solidbrush" throws and
                // yields the black default.
                Enums.EnmBrushType brushType = (Enums.EnmBrushType)Enum.Parse(typeof(Enums.EnmBrushType), fragments[0], false);
                switch (brushType)
                {
                    case Enums.EnmBrushType.SolidBrush:
                        return new SolidBrush(Color.FromArgb(Convert.ToInt32(fragments[1])));
                }
            }
            catch (Exception ex)
            {
                ADDLogDes(" GetBrushFromString -- --" + ex.Message);
            }

            return new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Types are matched by simple name, so any type named "Size" or "Font" from any namespace
        /// takes these branches. A parse failure is logged and thrown again.
        /// </summary>
        private static object GetDeserializeValue(string text, Type type)
        {
            try
            {
                if (type.Name == "Image")
                {
                    return GetImageFromString(text);
                }
                else if (type.Name == "Rectangle")
                {
                    string[] fragments = text.Split(',');
                    // Rectangle text is "X,Y,Width,Height", for example "10,20,300,40", parsed
                    // with the current culture just as GetSerializeValue writes it.
                    return new Rectangle(Convert.ToInt32(fragments[0]), Convert.ToInt32(fragments[1]), Convert.ToInt32(fragments[2]), Convert.ToInt32(fragments[3]));
                }
                else if (type.Name == "RectangleF")
                {
                    string[] fragments = text.Split(',');
                    // RectangleF uses the invariant culture on both sides, so "1.5,2,10.25,4"
                    // reads the same under any culture.
                    return new RectangleF(Convert.ToSingle(fragments[0], CultureInfo.InvariantCulture), Convert.ToSingle(fragments[1], CultureInfo.InvariantCulture), Convert.ToSingle(fragments[2], CultureInfo.InvariantCulture), Convert.ToSingle(fragments[3], CultureInfo.InvariantCulture));
                }
                else if (type.Name == "Size")
                {
                    string[] fragments = text.Split(',');
                    return new Size(Convert.ToInt32(fragments[0]), Convert.ToInt32(fragments[1]));
                }
                else if (type.Name == "Margins")
                {
                    string[] fragments = text.Split(',');
                    // The order Left, Right, Top, Bottom matches both the Margins constructor and
                    // the order GetSerializeValue writes.
                    return new Margins(Convert.ToInt32(fragments[0]), Convert.ToInt32(fragments[1]), Convert.ToInt32(fragments[2]), Convert.ToInt32(fragments[3]));
                }
                else if (type.Name == "Pen")
                {
                    // A Pen is rebuilt from its brush alone, because its width and other pen
                    // settings are not stored.
                    return new Pen(GetBrushFromString(text));
                }
                else if (type.Name == "Brush")
                {
                    return GetBrushFromString(text);
                }
                else if (type.Name == "Font")
                {
                    // Six fields are the form GetSerializeValue writes: name, size, style, unit,
                    // charset, vertical, the size with a decimal point. Seven fields come from a
                    // size once written with a decimal comma, "9,75": both parts make the size.
                    string[] fragments = text.Split(',');
                    if (fragments.Length == 6)
                        return new Font(fragments[0], Convert.ToSingle(fragments[1], CultureInfo.InvariantCulture), (System.Drawing.FontStyle)Convert.ToInt32(fragments[2]), (System.Drawing.GraphicsUnit)Convert.ToInt32(fragments[3]), Convert.ToByte(fragments[4]), Convert.ToBoolean(fragments[5]));
                    else
                        return new Font(fragments[0], Convert.ToSingle(fragments[1] + "." + fragments[2], CultureInfo.InvariantCulture), (System.Drawing.FontStyle)Convert.ToInt32(fragments[3]), (System.Drawing.GraphicsUnit)Convert.ToInt32(fragments[4]), Convert.ToByte(fragments[5]), Convert.ToBoolean(fragments[6]));
                }
                else if (type.Name == "Color")
                {
                    // Colors are stored as one signed ARGB integer.
                    return Color.FromArgb(Convert.ToInt32(text));
                }
                else if (type.IsEnum)
                {
                    // Enums come back as their integer value, the form GetSerializeValue writes.
                    return Convert.ToInt32(text);
                }
                else if (type.Name == "Panel")
                {
                    // Panel properties receive the raw text itself.
                    return text;
                }
                else
                {
                    // Everything else, such as strings, numbers and bools, goes through
                    // ChangeType, which formats numbers by the current culture.
                    return System.Convert.ChangeType(text, type);
                }
            }
            catch (Exception ex)
            {
                ADDLogDes(" GetDeserializeValue -- " + ex.Message);
                Console.WriteLine(ex);
                // The caller logs it too and leaves the property as it was.
                throw;
            }
        }

        /// <summary>
        /// Reverses GetStringFromImage by reading two hex digits per byte, so "ff00" becomes [255,
        /// 0], and an odd final character is dropped by the integer division. Null or empty text
        /// means no image.
        /// </summary>
        private static Image GetImageFromString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            byte[] content = new byte[text.Length / 2];
            for (int i = 0; i < content.Length; i++)
            {
                string s = text.Substring(i * 2, 2);
                content[i] = byte.Parse(s, System.Globalization.NumberStyles.HexNumber);
            }
            // The stream is left open because GDI+ needs it for as long as the returned Image is
            // in use.
            MemoryStream stream = new MemoryStream(content);
            return Image.FromStream(stream);
        }

        /// <summary>
        /// Produces the text GetDeserializeValue reads back, branch for branch, matching on the
        /// same simple type names. On any failure it logs and returns null.
        /// </summary>
        private static string GetSerializeValue(object value, Type type)
        {
            try
            {
                if (type.Name == "Image")
                {
                    return GetStringFromImage(value);
                }
                else if (type.Name == "Rectangle")
                {
                    Rectangle rect = (Rectangle)value;
                    // The integers use the current culture here, matching the current-culture
                    // parsing on the way back.
                    return string.Join(",", rect.X.ToString(), rect.Y.ToString(), rect.Width.ToString(), rect.Height.ToString());
                }
                else if (type.Name == "RectangleF")
                {
                    RectangleF rect = (RectangleF)value;
                    return string.Join(",", rect.X.ToString(CultureInfo.InvariantCulture), rect.Y.ToString(CultureInfo.InvariantCulture), rect.Width.ToString(CultureInfo.InvariantCulture), rect.Height.ToString(CultureInfo.InvariantCulture));
                }
                else if (type.Name == "Size")
                {
                    Size size = (Size)value;
                    return string.Join(",", size.Width.ToString(), size.Height.ToString());
                }
                else if (type.Name == "Margins")
                {
                    Margins margin = (Margins)value;
                    return string.Join(",", margin.Left.ToString(), margin.Right.ToString(), margin.Top.ToString(), margin.Bottom.ToString());
                }
                else if (type.Name == "Pen")
                {
                    // Only the pen's brush is kept, in the brush format.
                    return GetStringFromBrush(((Pen)value).Brush);
                }
                else if (type.Name == "Brush")
                {
                    return GetStringFromBrush((Brush)value);
                }
                else if (type.Name == "Font")
                {
                    Font font = (Font)value;
                    // The size is written with a decimal point whatever the culture, so it never
                    // adds a comma field.
                    return string.Join(",", font.Name, font.Size.ToString(CultureInfo.InvariantCulture), ((int)font.Style).ToString(), ((int)font.Unit).ToString(), font.GdiCharSet.ToString(), font.GdiVerticalFont.ToString());
                }
                else if (type.Name == "Color")
                {
                    // For example, Color.Black becomes "-16777216".
                    return ((Color)value).ToArgb().ToString();
                }
                else if (type.IsEnum)
                {
                    // The cast unboxes to int, which works for enums whose underlying type is int;
                    // other underlying types throw and end in the catch.
                    return ((int)value).ToString();
                }
                else
                {
                    // A null value becomes empty element text.
                    if (value == null)
                        return "";
                    else
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                ADDLog(" GetSerializeValue -- " + type.FullName + "--" + ex.Message);
                Console.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// Writes "SolidBrush,&lt;ARGB&gt;", the format GetBrushFromString parses.
        /// </summary>
        private static string GetStringFromBrush(Brush brush)
        {
            if (brush is SolidBrush)
            {
                return string.Join(",", (Enums.EnmBrushType.SolidBrush).ToString(), ((SolidBrush)brush).Color.ToArgb().ToString());
            }
            else
            {
                return string.Join(",", (Enums.EnmBrushType.SolidBrush).ToString(), ((SolidBrush)brush).Color.ToArgb().ToString());
            }
        }

        /// <summary>
        /// Saves the image in its own RawFormat, so a JPEG stays a JPEG, and turns the bytes into
        /// lowercase hex with two digits per byte. A null image gives the empty string, which
        /// GetImageFromString reads back as null.
        /// </summary>
        private static string GetStringFromImage(object value)
        {
            if (value == null)
                return string.Empty;

            Image image = (Image)value;
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            image.Save(memoryStream, image.RawFormat);
            byte[] dataValue = memoryStream.GetBuffer();
            StringBuilder sb = new StringBuilder();
            foreach (byte b in dataValue)
            {
                string str = b.ToString("x");
                // b.ToString("x") gives a single digit for values below 16, so 10 becomes "a". It
                // is padded to "0a" to keep every byte at two characters.
                sb.Append(str.Length == 1 ? "0" + str : str);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A property is nested when it carries CustomNestedSerializationAttribut itself, when its
        /// declared type carries it, or when that type is one of the printing types in
        /// IsCustomTypeNested.
        /// </summary>
        private static bool HasNestedSerializationAttribute(PropertyInfo info)
        {
            Type infoType = info.GetType();
            Type propertyType = info.PropertyType;
            bool hasAttribute = info.GetCustomAttributes(typeof(CustomNestedSerializationAttribut), true).Length > 0;
            return HasNestedSerializationAttribute(infoType) || hasAttribute || HasNestedSerializationAttribute(propertyType) || IsCustomTypeNested(propertyType);
        }

        private static bool HasNestedSerializationAttribute(Type infoType)
        {
            // For a type, inherit true also finds the attribute on a base class, since the
            // attribute's AttributeUsage leaves Inherited at its default of true.
            return infoType.GetCustomAttributes(typeof(CustomNestedSerializationAttribut), true).Length > 0;
        }

        private static bool HasXmlArrayAttribute(PropertyInfo info)
        {
            return info.GetCustomAttributes(typeof(XmlArrayAttribute), true).Length > 0;
        }

        [Serializable]
        static class ErrorReporter
        {
            public static string ErrorMessage { get; set; }

            public static string ReportName { get; set; }

            public static string InfoTypeName { get; set; }

            public static string PropertyName { get; set; }
        }

        private static string ReportName;
        private static string segment;

        /// <summary>
        /// Read-only properties are skipped on both sides, so what Serialize writes and what
        /// Deserilize reads cover the same properties.
        /// </summary>
        private static bool IgnorableProperty(PropertyInfo info)
        {
            return info.GetCustomAttributes(typeof(CustomIgnoreSerializationAttribute), true).Length > 0
                || info.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).Length > 0
                || !info.CanWrite;
        }

        /// <summary>
        /// Only exact type matches count, so a subclass of one of these types is not treated as
        /// nested unless it carries the attribute.
        /// </summary>
        private static bool IsCustomTypeNested(Type type)
        {
            return type.Equals(typeof(PaperSize))
                || type.Equals(typeof(PaperSource))
                || type.Equals(typeof(PrinterSettings))
                || type.Equals(typeof(PageSettings))
                || type.Equals(typeof(PrinterResolution))
                || type.Equals(typeof(PrinterSettings.PaperSizeCollection))
                || type.Equals(typeof(PrinterSettings.PaperSourceCollection));
        }

        /// <summary>
        /// Writes each property of o as a child of whatever element the writer has open. A null
        /// object writes nothing, which leaves that element empty.
        /// </summary>
        private static void SerializeAllProperties(XmlWriter writer, object o)
        {
            if (o == null)
                return;

            Type type = o.GetType();
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo info in properties)
            {
                try
                {
                    if (IgnorableProperty(info))
                        continue;

                    object value = info.GetValue(o, null);
                    if (HasXmlArrayAttribute(info))
                    {
                        SerializeArrayListObject(info, writer, value);
                    }
                    else if (HasNestedSerializationAttribute(info))
                    {
                        writer.WriteStartElement(info.Name);
                        SerializeAllProperties(writer, info.GetValue(o, null));
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteElementString(info.Name, "", GetSerializeValue(info.GetValue(o, null), info.PropertyType));
                    }
                }
                catch (Exception ex)
                {
                    // Unlike Serialize at the top level, a failed property here still leaves an
                    // empty element of its name.
                    writer.WriteElementString(info.Name, "", "");
                    ADDLog(" serializeallproperty -- --" + info.Name + "--" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes &lt;Name Type="Array|List" Length="n"&gt; with one child per item, named after
        /// the item's runtime type and holding the item's properties. A value that is neither an
        /// array nor an IList, including null, yields an empty element with no attributes.
        /// </summary>
        private static void SerializeArrayListObject(PropertyInfo info, XmlWriter writer, object value)
        {
            writer.WriteStartElement(info.Name);
            // The element is closed even when an item throws, so the caller's empty element and
            // the later properties don't nest inside it.
            try
            {
                Type infoType = info.GetType();
                if (value is Array)
                {
                    Array items = value as Array;
                    // The reader only checks that Type is Array or List; the kind it rebuilds
                    // follows the property's declared type.
                    writer.WriteAttributeString("Type", "Array");
                    writer.WriteAttributeString("Length", items.Length.ToString());
                    foreach (var item in items)
                    {
                        writer.WriteStartElement(item.GetType().Name);
                        SerializeAllProperties(writer, item);
                        writer.WriteEndElement();
                    }
                }
                else if (value is IList)
                {
                    IList items = value as IList;
                    writer.WriteAttributeString("Type", "List");
                    writer.WriteAttributeString("Length", items.Count.ToString());
                    foreach (var item in items)
                    {
                        writer.WriteStartElement(item.GetType().Name);
                        SerializeAllProperties(writer, item);
                        writer.WriteEndElement();
                    }
                }
            }
            finally
            {
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Consumes the whole current element with ReadOuterXml and loads it as a document of its
        /// own. Each property is read from TypeName/PropertyName, so the root element must be named
        /// after o's runtime type. A failure before the property loop, such as malformed XML, is
        /// logged and leaves o untouched.
        /// </summary>
        public static void Deserilize(XmlReader reader, object o)
        {
            try
            {
                string outerXml = reader.ReadOuterXml();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(outerXml);

                Type type = o.GetType();
                PropertyInfo[] properties = type.GetProperties();

                foreach (PropertyInfo info in properties)
                {
                    try
                    {
                        if (IgnorableProperty(info))
                            continue;

                        // A wrong root name gives null for every property, and each of them then
                        // fails and is logged.
                        XmlNode infoNode = xmlDoc.SelectSingleNode(string.Format("{0}/{1}", type.Name, info.Name));
                        // Top-level array or list properties are read back the way Serialize
                        // writes them, through SerializeArrayListObject's layout.
                        if (HasXmlArrayAttribute(info))
                            DeserializeArrayListObject(o, info, infoNode);
                        else if (HasNestedSerializationAttribute(info))
                        {

                            Type propertyType = info.PropertyType;
                            object item = propertyType.InvokeMember(null, BindingFlags.DeclaredOnly |
                                           BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                                           null, null, null);
                            DeserializeAllProperties(infoNode, item, info.Name);
                            info.SetValue(o, item, null);
                        }
                        else
                        {
                            // A leaf value that fails to parse leaves the property as it was.
                            info.SetValue(o, GetDeserializeValue(infoNode.InnerText, info.PropertyType), null);
                        }
                    }
                    catch (Exception ex)
                    {
                        ADDLogDes(" ... --" + info.Name + "--" + ex.Message);
                    }

                }

            }
            catch (Exception ex)
            {
                ADDLogDes("...--...--" + ex.Message);
            }
        }

        /// <summary>
        /// Writes o's properties straight into the element the caller has open, so pairing with
        /// Deserilize needs that element to be named after o's type. Errors on a property are
        /// logged, and errors outside the loop, such as from a null o, are swallowed.
        /// </summary>
        public static void Serialize(XmlWriter writer, object o)
        {
            try
            {
                Type type = o.GetType();
                PropertyInfo[] properties = type.GetProperties();


                foreach (PropertyInfo info in properties)
                {
                    try
                    {
                        if (IgnorableProperty(info))
                            continue;

                        object value = info.GetValue(o, null);
                        bool b = (HasNestedSerializationAttribute(info));

                        if (HasXmlArrayAttribute(info))
                        {
                            SerializeArrayListObject(info, writer, value);
                        }
                        else if (b)
                        {
                            writer.WriteStartElement(info.Name);
                            SerializeAllProperties(writer, value);
                            writer.WriteEndElement();
                        }
                        else
                        {
                            writer.WriteElementString(info.Name, "", GetSerializeValue(info.GetValue(o, null), info.PropertyType));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike SerializeAllProperties, no placeholder element is written here.
                        // On reading, the missing element makes that property fail, and it keeps
                        // its value.
                        ADDLog(" Serialize -- --" + info.Name + "--" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void ADDLog(string value)
        {

        }

        public static void ADDLogDes(string value)
        {
        }

        public static bool Equal(object obj1, object obj2)
        {
            return false;
        }
    }
}
