/*
 * Holds Rule, one field/op/data condition deserialized from JSON as part of a grid Filter, and
 * StringValueAttribute, which attaches a fixed string to whatever it decorates.
 */
using System;
using System.Runtime.Serialization;

namespace BrineRia.Model
{
    [DataContract]
    public class Rule
    {
        [DataMember]
        public string field { get; set; }

        [DataMember]
        public string op { get; set; }

        [DataMember]
        public string data { get; set; }
    }

    public class StringValueAttribute : Attribute
    {
        private string _value;

        public StringValueAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
