using System;

using MmSoftware.DtmManager.Parameter.Types;
using MmSoftware.DtmManager.Parameter.ParameterAccess;
using MmSoftware.DtmManager.Globalization;

using SE.FXM.Interop.Interfaces;

namespace SE.FXM.UtilityLib
{
    public class ParameterProvider
    {
        public static readonly ParameterProvider Instance = new ParameterProvider();

        public ILanguageSupport LanguageSupport { get; set; }

        private ParameterProvider() { }

        /// <summary>
        /// Translate the MetaResourceToken into the corresponding string and return it.
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        public string GetResourceToken(ResourceToken resource)
        {
            if (null != resource)
            {
                if (resource.IsConstant)
                {
                    return resource.ConstantValue;
                }
                else
                {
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
            if (null != parameterAccess)
            {
                IParameter param = parameterAccess.AddParameter(parameterId, parameterType);
                if (null != param)
                {
                    if (param.GetType() == typeof(EnumerationOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(BoolOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(IntOfflineParameter))
                    {
                        IntOfflineParameter param2 = param as IntOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = int.MaxValue;
                            param2.MinimumValue = int.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(DoubleOfflineParameter))
                    {
                        DoubleOfflineParameter param2 = param as DoubleOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = double.MaxValue;
                            param2.MinimumValue = double.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(StringOfflineParameter))
                    {
                        StringOfflineParameter param2 = param as StringOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumLength = uint.MaxValue;
                            param2.MinimumLength = 0;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(FloatOfflineParameter))
                    {
                        FloatOfflineParameter param2 = param as FloatOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = float.MaxValue;
                            param2.MinimumValue = float.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(ByteOfflineParameter))
                    {
                        ByteOfflineParameter param2 = param as ByteOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = byte.MaxValue;
                            param2.MinimumValue = byte.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(LongOfflineParameter))
                    {
                        LongOfflineParameter param2 = param as LongOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = long.MaxValue;
                            param2.MinimumValue = long.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(UIntOfflineParameter))
                    {
                        UIntOfflineParameter param2 = param as UIntOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = uint.MaxValue;
                            param2.MinimumValue = uint.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(ULongOfflineParameter))
                    {
                        ULongOfflineParameter param2 = param as ULongOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = ulong.MaxValue;
                            param2.MinimumValue = ulong.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(DateTimeOfflineParameter))
                    {
                        DateTimeOfflineParameter param2 = param as DateTimeOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = DateTime.MaxValue;
                            param2.MinimumValue = DateTime.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(TimeSpanOfflineParameter))
                    {
                        TimeSpanOfflineParameter param2 = param as TimeSpanOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumValue = TimeSpan.MaxValue;
                            param2.MinimumValue = TimeSpan.MinValue;
                        }
                        return param2;
                    }
                    else if (param.GetType() == typeof(BinaryBitArrayOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(BinaryByteArrayOfflineParameter))
                    {
                        return param;
                    }
                    else if (param.GetType() == typeof(MmSoftware.DtmManager.Parameter.SEFXMParameters.ConfigVariableOfflineParameter))
                    {
                        return param;   // No need to set any properties.
                    }
                    else if (param.GetType() == typeof(MmSoftware.DtmManager.Parameter.SEFXMParameters.CetControlOfflineParameter))
                    {
                        MmSoftware.DtmManager.Parameter.SEFXMParameters.CetControlOfflineParameter param2 = param as MmSoftware.DtmManager.Parameter.SEFXMParameters.CetControlOfflineParameter;
                        if (null != param2)
                        {
                            param2.MaximumLength = uint.MaxValue;
                            param2.MinimumLength = 0;
                        }
                        return param2;
                    }
                    else
                    {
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
            return ParameterProvider.Instance.GetProperty(parameterAccess, parameterId, (ushort)MmSoftware.DtmManager.Parameter.Types.PropertyId.Value);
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
            if ((null != parameterAccess) && (!string.IsNullOrEmpty(parameterId)))
            {
                IParameter parameter = parameterAccess.GetParameter(parameterId);
                if ((null != parameter) && (parameter.HasProperty(propertyId)))
                {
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
            if ((null != parameter) && (parameter.HasProperty(propertyId)))
            {
                Type propertyType = parameter.GetPropertyType(propertyId);
                if (propertyType == typeof(bool))
                {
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
                    TimeSpan tvalue = value is TimeSpan ? (TimeSpan)value : new TimeSpan(Convert.ToInt64(value));
                    parameter.SetProperty(propertyId, tvalue);
                }
                else
                {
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
            ParameterProvider.Instance.SetProperty(ref parameter, (ushort)MmSoftware.DtmManager.Parameter.Types.PropertyId.Value, value);
        }
    }
}
