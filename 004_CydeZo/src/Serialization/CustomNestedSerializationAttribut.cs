/*
 * Marks a property, or a class used as a property type, so that CustomSerializerUtil writes and
 * reads it as a nested element of its own properties. Only the attribute's presence is tested
 * there; DoNested is not read.
 */
using System;

namespace CydeZo.Serialization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    class CustomNestedSerializationAttribut : Attribute
    {
        public CustomNestedSerializationAttribut(bool doNested)
        {
            this._doNested = doNested;
        }

        protected bool _doNested;

        public bool DoNested
        {
            get { return this._doNested; }
            set { this._doNested = value; }
        }
    }
}
