// Stand-in for the outside parameter framework MmSoftware.DtmManager: the offline parameter
// types, one for each type name that a parameter access creates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MmSoftware.DtmManager.Globalization;
using MmSoftware.DtmManager.Parameter.Interfaces.Base;

namespace MmSoftware.DtmManager.Parameter.Types
{
    public class IntOfflineParameter : MinMaxOfflineParameter<int> { }

    public class UIntOfflineParameter : MinMaxOfflineParameter<uint> { }

    public class LongOfflineParameter : MinMaxOfflineParameter<long> { }

    public class ULongOfflineParameter : MinMaxOfflineParameter<ulong> { }

    public class ByteOfflineParameter : MinMaxOfflineParameter<byte> { }

    public class FloatOfflineParameter : MinMaxOfflineParameter<float> { }

    public class DoubleOfflineParameter : MinMaxOfflineParameter<double> { }

    public class DateTimeOfflineParameter : MinMaxOfflineParameter<DateTime> { }

    public class TimeSpanOfflineParameter : MinMaxOfflineParameter<TimeSpan> { }

    public class BoolOfflineParameter : OfflineParameter<bool>
    {
        public BoolOfflineParameter() : base(false) { }
    }

    public class StringOfflineParameter : OfflineParameter<string>
    {
        public StringOfflineParameter() : base(string.Empty) { }

        public uint MinimumLength { get; set; }

        public uint MaximumLength { get; set; }
    }

    public class BinaryBitArrayOfflineParameter : OfflineParameter<BitArray>
    {
        public BinaryBitArrayOfflineParameter() : base(new BitArray(0)) { }
    }

    public class BinaryByteArrayOfflineParameter : OfflineParameter<byte[]>
    {
        public BinaryByteArrayOfflineParameter() : base(new byte[0]) { }
    }

    public class EnumerationEntry
    {
        public ResourceToken Caption { get; set; }

        public int Value { get; set; }
    }

    /// <summary>
    /// Value is the Value of the selected entry.
    /// </summary>
    public class EnumerationOfflineParameter : OfflineParameter<int>, IEnumerationProperties
    {
        public EnumerationOfflineParameter() : base(0)
        {
            Entries = new List<EnumerationEntry>();
        }

        public IList<EnumerationEntry> Entries { get; private set; }

        public EnumerationEntry SelectedEntry
        {
            get { return Entries.FirstOrDefault(entry => entry.Value == Value); }
        }
    }
}
