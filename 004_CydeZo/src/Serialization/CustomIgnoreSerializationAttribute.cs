using System;

namespace CydeZo.Serialization
{
    /// <summary>
    /// Marks a property that the custom serializer skips in both directions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class CustomIgnoreSerializationAttribute : Attribute
    {
    }
}
