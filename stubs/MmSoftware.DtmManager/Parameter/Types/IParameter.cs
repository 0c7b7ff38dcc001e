// Stand-in for the outside parameter framework MmSoftware.DtmManager: a parameter and the ids of
// its properties.
using System;

namespace MmSoftware.DtmManager.Parameter.Types
{
    public enum PropertyId : ushort
    {
        Value = 14
    }

    public interface IParameter
    {
        string Id { get; }

        bool IsDirty { get; }

        bool HasProperty(ushort propertyId);

        Type GetPropertyType(ushort propertyId);

        T GetProperty<T>(ushort propertyId);

        void SetProperty(ushort propertyId, object value);
    }
}
