// Stand-in for the outside parameter framework MmSoftware.DtmManager: the common behaviour of
// the offline parameters. Value is the one property; setting it marks the parameter dirty and
// validates it.
using System;
using MmSoftware.DtmManager.Globalization;
using MmSoftware.DtmManager.Parameter.Interfaces.Base;

namespace MmSoftware.DtmManager.Parameter.Types
{
    public abstract class OfflineParameter<T> : IParameter, IBaseProperties, IValueProperties, IAliasProperty
    {
        private T _value;

        protected OfflineParameter(T initialValue)
        {
            _value = initialValue;
            IsEditable = true;
            Visible = true;
        }

        public string Id { get; internal set; }

        public bool IsDirty { get; private set; }

        public ResourceToken Label { get; set; }

        public ResourceToken Unit { get; set; }

        public ResourceToken Description { get; set; }

        public ResourceToken ValidationError { get; protected set; }

        public bool IsEditable { get; set; }

        public bool Visible { get; set; }

        public string Alias { get; set; }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                IsDirty = true;
                Validate();
            }
        }

        public object GetValue()
        {
            return Value;
        }

        public bool HasProperty(ushort propertyId)
        {
            return propertyId == (ushort)PropertyId.Value;
        }

        public Type GetPropertyType(ushort propertyId)
        {
            CheckProperty(propertyId);
            return typeof(T);
        }

        public TProperty GetProperty<TProperty>(ushort propertyId)
        {
            CheckProperty(propertyId);
            return (TProperty)(object)Value;
        }

        public void SetProperty(ushort propertyId, object value)
        {
            CheckProperty(propertyId);
            Value = (T)value;
        }

        protected virtual void Validate()
        {
        }

        private void CheckProperty(ushort propertyId)
        {
            if (!HasProperty(propertyId))
            {
                throw new ArgumentOutOfRangeException("propertyId", propertyId, "Unknown property of parameter " + Id);
            }
        }
    }

    /// <summary>
    /// A value outside MinimumValue..MaximumValue sets ValidationError to Validation_ValueOutOfRange.
    /// </summary>
    public abstract class MinMaxOfflineParameter<T> : OfflineParameter<T>, IMinMaxProperties<T>
        where T : IComparable<T>
    {
        private const string ValueOutOfRangeToken = "Validation_ValueOutOfRange";

        protected MinMaxOfflineParameter()
            : base(default(T))
        {
        }

        public T MinimumValue { get; set; }

        public T MaximumValue { get; set; }

        protected override void Validate()
        {
            var outOfRange = Value.CompareTo(MinimumValue) < 0 || Value.CompareTo(MaximumValue) > 0;
            ValidationError = outOfRange ? new ResourceToken(ValueOutOfRangeToken) : null;
        }
    }
}
