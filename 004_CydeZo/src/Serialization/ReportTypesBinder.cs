using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CydeZo.Serialization
{
    /// <summary>
    /// Lets the binary formatter build only the types a saved report holds: the component's own,
    /// primitives, strings, ArrayList, List&lt;T&gt; and arrays of them, and the drawing and printing
    /// types. Any other type named in the file stops the load.
    /// </summary>
    sealed class ReportTypesBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsReportType(type))
                throw new SerializationException(typeName);
            return type;
        }

        private static bool IsReportType(Type type)
        {
            if (type.IsArray)
                return IsReportType(type.GetElementType());
            if (type.IsGenericType)
                return type.GetGenericTypeDefinition() == typeof(List<>) && type.GetGenericArguments().All(IsReportType);
            return type.Assembly == typeof(ReportTypesBinder).Assembly || type.IsPrimitive || type == typeof(string)
                || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(ArrayList)
                || type.Namespace == "System.Drawing" || type.Namespace == "System.Drawing.Printing";
        }
    }
}
