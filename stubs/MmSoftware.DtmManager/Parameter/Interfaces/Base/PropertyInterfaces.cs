// Stand-in for the outside parameter framework MmSoftware.DtmManager: the property groups a
// parameter can offer.
using System.Collections.Generic;
using MmSoftware.DtmManager.Globalization;
using MmSoftware.DtmManager.Parameter.Types;

namespace MmSoftware.DtmManager.Parameter.Interfaces.Base
{
    public interface IBaseProperties
    {
        ResourceToken Label { get; }

        ResourceToken Unit { get; }

        ResourceToken Description { get; }

        ResourceToken ValidationError { get; }

        bool IsEditable { get; }

        bool Visible { get; }
    }

    public interface IValueProperties
    {
        object GetValue();
    }

    public interface IMinMaxProperties<T>
    {
        T MinimumValue { get; }

        T MaximumValue { get; }
    }

    public interface IEnumerationProperties
    {
        IList<EnumerationEntry> Entries { get; }

        int Value { get; }
    }

    public interface IAliasProperty
    {
        string Alias { get; }
    }

    /// <summary>
    /// Offered by parameters read from a device; no offline parameter has it.
    /// </summary>
    public interface IOnlineProperties
    {
        bool IsInsecure { get; }

        bool IsDynamic { get; }
    }
}
