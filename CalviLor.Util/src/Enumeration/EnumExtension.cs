using System;

namespace CalviLor.Util.Enumeration
{
    public static class EnumExtension
    {
       
        /// <summary>
        /// Returns the StringValue text of the enum member, or null when the member has none. A
        /// null value throws on GetType.
        /// </summary>
        public static string GetStringValue(this Enum value)
        {
            // Get the type
            var type = value.GetType();

            // Get fieldinfo for this type
            var fieldInfo = type.GetField(value.ToString());
            // A combined flags value or an undefined number names no field.
            if (fieldInfo == null)
                return null;

            // Get the stringvalue attributes
            var attribs = fieldInfo.GetCustomAttributes(typeof(StringValue), false) as StringValue[];

            // Only the first attribute counts, since without AttributeUsage an attribute allows a
            // single use per member.
            string stringValue = null;
            // Return the first if there was a match.
            if (attribs.Length > 0)
            {
                stringValue = attribs[0].Value;
            }
            return stringValue;

        }
    }

    /// <summary>
    /// Implementation of string associated with an enumeration
    /// </summary>
    public sealed class StringValue : System.Attribute
    {
        private string value;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">String to store</param>
        public StringValue(string value)
            : base()
        {
            this.value = value;
        }

        /// <summary>
        /// Getter for stored string
        /// </summary>
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
