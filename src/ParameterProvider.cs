/*
 * Wraps IParameterAccess and IParameter calls behind one shared instance, converting between plain
 * object values and the typed calls those interfaces take. AddParameter creates a parameter and,
 * for most numeric, date and time-span types, widens its value limits to the whole range of the
 * matching .NET type; string-like types get widened length limits instead. GetProperty and
 * SetProperty ask the parameter for the property's Type and use it to pick the typed call, while
 * GetValue and SetValue are those calls fixed to PropertyId.Value. GetResourceToken turns a token
 * into text and uses LanguageSupport for non-constant tokens, so that property must be set first.
 */
using System;

using MmSoftware.DtmManager.Parameter.Types;
using MmSoftware.DtmManager.Parameter.SEFXMParameters;
using MmSoftware.DtmManager.Parameter.ParameterAccess;
using MmSoftware.DtmManager.Globalization;

using SE.FXM.Interop.Interfaces;

namespace SE.FXM.UtilityLib
{
    /// <summary>
    /// The constructor is private, so callers outside the class can only use Instance, and
    /// LanguageSupport is shared by all of them.
    /// </summary>
    public class ParameterProvider
    {
        public static readonly ParameterProvider Instance = new ParameterProvider();

        /// <summary>
        /// Read only by GetResourceToken, and only for non-constant tokens; it stays null until
        /// assigned.
        /// </summary>
        public ILanguageSupport LanguageSupport { get; set; }

        private ParameterProvider() { }

        /// <summary>
        /// Translate the MetaResourceToken into the corresponding string and return it.
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        public string GetResourceToken(ResourceToken resource)
        {
            // A null token returns null; a constant token returns its ConstantValue directly
            // without touching LanguageSupport.
            if (null != resource)
            {
                if (resource.IsConstant)
                {
                    return resource.ConstantValue;
                }
                else
                {
                    // Non-constant tokens are looked up by their Token key, so LanguageSupport
                    // must already be set or this line throws NullReferenceException.
                    return LanguageSupport.GetNlsString(resource.Token);
                }
            }
            return null;
        }
        /// <summary>
        /// Adds a parameter to the ParameterAccess and returns the added IParameter instance.
        /// </summary>
        /// <param name="parameterAccess">The IParameterAccess instance on which the parameter to be added.</param>
        /// <param name="parameterId">The ID of the parameter to be added.</param>
        /// <param name="parameterType">The Type of the parameter to be added.</param>
        /// <returns>The added IParameter instance.</returns>
        public IParameter AddParameter(ref IParameterAccess parameterAccess, string parameterId, string parameterType)
        {
            // Returns null when parameterAccess is null or when the access object's AddParameter
            // returns null.
            if (null != parameterAccess)
            {
                IParameter param = parameterAccess.AddParameter(parameterId, parameterType);
                if (null != param)
                {
                    // Types are compared with GetType() ==, an exact match, so a subclass of any
                    // listed type skips its branch and reaches the final else with its limits
                    // unchanged.
                    if (param.GetType() == typeof(EnumerationOfflineParameter))
                    {
                        // Enumeration and bool parameters have no range to widen and are returned
                        // as created.
                        return param;
                    }
                    else if (param.GetType() == typeof(BoolOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(IntOfflineParameter))
                    {
                        IntOfflineParameter intParam = param as IntOfflineParameter;
                        if (null != intParam)
                        {
                            // Widens the limits to the full int range, -2147483648 to 2147483647,
                            // so they no longer narrow the value; the double, float, long, uint,
                            // ulong, DateTime and TimeSpan branches below do the same for their
                            // own types.
                            intParam.MaximumValue = int.MaxValue;
                            intParam.MinimumValue = int.MinValue;
                        }
                        return intParam;
                    }
                    else if (param.GetType() == typeof(DoubleOfflineParameter))
                    {
                        DoubleOfflineParameter doubleParam = param as DoubleOfflineParameter;
                        if (null != doubleParam)
                        {
                            doubleParam.MaximumValue = double.MaxValue;
                            doubleParam.MinimumValue = double.MinValue;
                        }
                        return doubleParam;
                    }
                    else if (param.GetType() == typeof(StringOfflineParameter))
                    {
                        StringOfflineParameter stringParam = param as StringOfflineParameter;
                        if (null != stringParam)
                        {
                            // Length limits rather than value limits, set to 0 through
                            // uint.MaxValue; the CetControlOfflineParameter branch below gets the
                            // same bounds.
                            stringParam.MaximumLength = uint.MaxValue;
                            stringParam.MinimumLength = 0;
                        }
                        return stringParam;
                    }
                    else if (param.GetType() == typeof(FloatOfflineParameter))
                    {
                        FloatOfflineParameter floatParam = param as FloatOfflineParameter;
                        if (null != floatParam)
                        {
                            floatParam.MaximumValue = float.MaxValue;
                            floatParam.MinimumValue = float.MinValue;
                        }
                        return floatParam;
                    }
                    else if (param.GetType() == typeof(ByteOfflineParameter))
                    {
                        ByteOfflineParameter byteParam = param as ByteOfflineParameter;
                        if (null != byteParam)
                        {
                            // For bytes the widened range is 0 to 255.
                            byteParam.MaximumValue = byte.MaxValue;
                            byteParam.MinimumValue = byte.MinValue;
                        }
                        return byteParam;
                    }
                    else if (param.GetType() == typeof(LongOfflineParameter))
                    {
                        LongOfflineParameter longParam = param as LongOfflineParameter;
                        if (null != longParam)
                        {
                            longParam.MaximumValue = long.MaxValue;
                            longParam.MinimumValue = long.MinValue;
                        }
                        return longParam;
                    }
                    else if (param.GetType() == typeof(UIntOfflineParameter))
                    {
                        UIntOfflineParameter uIntParam = param as UIntOfflineParameter;
                        if (null != uIntParam)
                        {
                            uIntParam.MaximumValue = uint.MaxValue;
                            uIntParam.MinimumValue = uint.MinValue;
                        }
                        return uIntParam;
                    }
                    else if (param.GetType() == typeof(ULongOfflineParameter))
                    {
                        ULongOfflineParameter uLongParam = param as ULongOfflineParameter;
                        if (null != uLongParam)
                        {
                            uLongParam.MaximumValue = ulong.MaxValue;
                            uLongParam.MinimumValue = ulong.MinValue;
                        }
                        return uLongParam;
                    }
                    else if (param.GetType() == typeof(DateTimeOfflineParameter))
                    {
                        DateTimeOfflineParameter dateTimeParam = param as DateTimeOfflineParameter;
                        if (null != dateTimeParam)
                        {
                            dateTimeParam.MaximumValue = DateTime.MaxValue;
                            dateTimeParam.MinimumValue = DateTime.MinValue;
                        }
                        return dateTimeParam;
                    }
                    else if (param.GetType() == typeof(TimeSpanOfflineParameter))
                    {
                        TimeSpanOfflineParameter timeSpanParam = param as TimeSpanOfflineParameter;
                        if (null != timeSpanParam)
                        {
                            timeSpanParam.MaximumValue = TimeSpan.MaxValue;
                            timeSpanParam.MinimumValue = TimeSpan.MinValue;
                        }
                        return timeSpanParam;
                    }
                    else if (param.GetType() == typeof(BinaryBitArrayOfflineParameter))
                    {
                        // Bit and byte array parameters, like config-variable ones, are returned
                        // as created with no limits changed.
                        return param;
                    }
                    else if (param.GetType() == typeof(BinaryByteArrayOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(ConfigVariableOfflineParameter))
                    {
                        return param;   // No need to set any properties.
                    }
                    else if (param.GetType() == typeof(CetControlOfflineParameter))
                    {
                        CetControlOfflineParameter cetControlParam = param as CetControlOfflineParameter;
                        if (null != cetControlParam)
                        {
                            cetControlParam.MaximumLength = uint.MaxValue;
                            cetControlParam.MinimumLength = 0;
                        }
                        return cetControlParam;
                    }
                    else
                    {
                        // Any type not listed, including subclasses of listed types, is returned
                        // untouched.
                        return param;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Gets the value of a specific parameter of a given ParameterAccess object.
        /// </summary>
        /// <param name="parameterAccess"></param>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        public object GetValue(IParameterAccess parameterAccess, string parameterId)
        {
            // Calls through the shared Instance, the only object this class creates, with
            // PropertyId.Value cast to ushort because GetProperty takes the raw property number.
            return ParameterProvider.Instance.GetProperty(parameterAccess, parameterId, (ushort)PropertyId.Value);
        }
        /// <summary>
        /// Gets the value of a specific parameter property of a given ParameterAccess object.
        /// </summary>
        /// <param name="parameterAccess"></param>
        /// <param name="parameterId"></param>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        public object GetProperty(IParameterAccess parameterAccess, string parameterId, ushort propertyId)
        {
            // Returns null for a null access object, a null or empty id, a parameter that is not
            // found or lacks the property, and any property Type other than the eleven listed
            // below.
            if ((null != parameterAccess) && (!string.IsNullOrEmpty(parameterId)))
            {
                IParameter parameter = parameterAccess.GetParameter(parameterId);
                if ((null != parameter) && (parameter.HasProperty(propertyId)))
                {
                    // The property's declared Type picks which GetProperty<T> runs; the result is
                    // boxed, so a caller must unbox to that exact type, for example (uint) for a
                    // uint property, or an InvalidCastException follows.
                    Type propertyType = parameter.GetPropertyType(propertyId);
                    if (propertyType == typeof(bool))
                    {
                        return parameter.GetProperty<bool>(propertyId);
                    }
                    else if (propertyType == typeof(int))
                    {
                        return parameter.GetProperty<int>(propertyId);
                    }
                    else if (propertyType == typeof(double))
                    {
                        return parameter.GetProperty<double>(propertyId);
                    }
                    else if (propertyType == typeof(string))
                    {
                        return parameter.GetProperty<string>(propertyId);
                    }
                    else if (propertyType == typeof(float))
                    {
                        return parameter.GetProperty<float>(propertyId);
                    }
                    else if (propertyType == typeof(byte))
                    {
                        return parameter.GetProperty<byte>(propertyId);
                    }
                    else if (propertyType == typeof(long))
                    {
                        return parameter.GetProperty<long>(propertyId);
                    }
                    else if (propertyType == typeof(uint))
                    {
                        return parameter.GetProperty<uint>(propertyId);
                    }
                    else if (propertyType == typeof(ulong))
                    {
                        return parameter.GetProperty<ulong>(propertyId);
                    }
                    else if (propertyType == typeof(DateTime))
                    {
                        return parameter.GetProperty<DateTime>(propertyId);
                    }
                    else if (propertyType == typeof(TimeSpan))
                    {
                        return parameter.GetProperty<TimeSpan>(propertyId);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets the value of a specific parameter property of a given IParameter object.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="propertyId"></param>
        /// <param name="value"></param>
        public void SetProperty(ref IParameter parameter, ushort propertyId, object value)
        {
            // Does nothing, without error, when parameter is null or lacks propertyId; otherwise
            // value is converted with System.Convert to the property's declared Type before the
            // typed call.
            if ((null != parameter) && (parameter.HasProperty(propertyId)))
            {
                Type propertyType = parameter.GetPropertyType(propertyId);
                if (propertyType == typeof(bool))
                {
                    // Convert applies its usual rules: a string "true" gives true, a null value
                    // gives false or 0, and unparsable or out-of-range input throws, for example
                    // Convert.ToByte(300) raises OverflowException.
                    parameter.SetProperty(propertyId, Convert.ToBoolean(value));
                }
                else if (propertyType == typeof(int))
                {
                    parameter.SetProperty(propertyId, Convert.ToInt32(value));
                }
                else if (propertyType == typeof(double))
                {
                    parameter.SetProperty(propertyId, Convert.ToDouble(value));
                }
                else if (propertyType == typeof(string))
                {
                    // Convert.ToString turns a null value into an empty string rather than null.
                    parameter.SetProperty(propertyId, Convert.ToString(value));
                }
                else if (propertyType == typeof(float))
                {
                    parameter.SetProperty(propertyId, Convert.ToSingle(value));
                }
                else if (propertyType == typeof(byte))
                {
                    parameter.SetProperty(propertyId, Convert.ToByte(value));
                }
                else if (propertyType == typeof(long))
                {
                    parameter.SetProperty(propertyId, Convert.ToInt64(value));
                }
                else if (propertyType == typeof(uint))
                {
                    parameter.SetProperty(propertyId, Convert.ToUInt32(value));
                }
                else if (propertyType == typeof(ulong))
                {
                    parameter.SetProperty(propertyId, Convert.ToUInt64(value));
                }
                else if (propertyType == typeof(DateTime))
                {
                    parameter.SetProperty(propertyId, Convert.ToDateTime(value));
                }
                else if (propertyType == typeof(TimeSpan))
                {
                    // A value that is not already a TimeSpan is read as a tick count, so 10000000
                    // becomes one second and a null value becomes TimeSpan.Zero.
                    TimeSpan tvalue = value is TimeSpan ? (TimeSpan)value : new TimeSpan(Convert.ToInt64(value));
                    parameter.SetProperty(propertyId, tvalue);
                }
                else
                {
                    // Any other property type is handed value as given, with no conversion.
                    parameter.SetProperty(propertyId, value);
                }
            }
        }
        /// <summary>
        /// Sets the value of a specific parameter of a given IParameter object.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        public void SetValue(ref IParameter parameter, object value)
        {
            // Mirrors GetValue by routing through Instance with PropertyId.Value as the property
            // number.
            ParameterProvider.Instance.SetProperty(ref parameter, (ushort)PropertyId.Value, value);
        }
    }
}
