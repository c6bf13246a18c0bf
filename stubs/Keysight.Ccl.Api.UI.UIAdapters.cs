// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;

namespace Keysight.Ccl.Api.UI.UIAdapters
{
    /// <summary>
    /// A value that a SCPI parameter reads into or writes out of.
    /// </summary>
    public class DataElement
    {
        public DataElement(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class EnumDataElement : DataElement
    {
        public EnumDataElement(Enum value) : base(value)
        {
        }
    }
}
