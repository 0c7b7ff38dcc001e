/*
 * Builds the data behind GUI controls from parameter objects, or from raw values, and serializes
 * it into an XML view-data document through FxmXmlSerializer. GetControlDataInfo is the central
 * path: it seeds the tag and dirty flag, then runs a fixed sequence of setters. Each setter probes
 * the parameter for one optional interface and fills fields only when it matches. The sequence
 * matters: the validator bounds come first so the out-of-range message can include them, base
 * properties narrow Modified by Enabled, and enumeration data overwrites the plain value. Every
 * localized text goes through the injected ILanguageSupport.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using MmSoftware.DtmManager.Parameter.Interfaces.Base;
using MmSoftware.DtmManager.Parameter.SEFXMParameters;
using MmSoftware.DtmManager.Parameter.Types;
using MmSoftware.DtmManager.Globalization;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

namespace SE.FXM.UtilityLib
{
    /// <summary>
    /// Creates XML that contains data for GUI controls. 
    /// </summary>
    public class ViewDataBuilder
    {
        /// <summary>
        /// Used only for non-constant resource tokens; the constructor does not check it, so a null
        /// here fails only when such a token is resolved.
        /// </summary>
        private readonly ILanguageSupport _languageSupport;
        /// <summary>
        /// Token key of the out-of-range message, which is formatted with the validator minimum as
        /// {0} and the maximum as {1} instead of being returned as is.
        /// </summary>
        private const string OutOfRange = "Validation_ValueOutOfRange";

        public ViewDataBuilder(ILanguageSupport languageSupport)
        {
            _languageSupport = languageSupport;
        }

        /// <summary>
        /// Serialize the given parameters to an XML string.
        /// </summary>
        public string GetViewData(IEnumerable<IParameter> allParameters, bool isEnabled)
        {
            // Null entries in the sequence become null items in ControlData, because
            // GetControlDataInfo returns null for them.
            var viewDataInfo = CreateViewData(allParameters,isEnabled);
            return FxmXmlSerializer.Serialize(viewDataInfo);
        }

        public string GetViewData(IParameter parameter, bool isEnabled)
        {
            // A null parameter yields a document whose only entry is null.
            var viewDataInfo = new ViewDataInfo
            {
                ControlData = new List<ControlDataInfo>
                {
                    GetControlDataInfo(parameter, isEnabled)
                }
            };

            return FxmXmlSerializer.Serialize(viewDataInfo);
        }

        public string GetViewData(string tag, string dataSource, bool isModified, bool isEnabled,  string controlType, string semanticError)
        {
            var viewDataInfo = new ViewDataInfo
            {
                ControlData = new List<ControlDataInfo>()
            };
            
            // No parameter is involved, so the caller's values, including the semantic error text,
            // are used exactly as given.
            var controlDataInfo = CreateControlData(tag, dataSource, isModified, isEnabled, controlType, semanticError);
            viewDataInfo.ControlData.Add(controlDataInfo);

            return FxmXmlSerializer.Serialize(viewDataInfo);
        }

        public ViewDataInfo CreateViewData(IEnumerable<IParameter> allParameters, bool isEnabled)
        {
            var viewDataInfo = new ViewDataInfo
            {
                ControlData = new List<ControlDataInfo>()
            };

            // Passing a null sequence throws on enumeration; an empty one produces a document with
            // an empty control list.
            foreach (var parameter in allParameters)
            {
                viewDataInfo.ControlData.Add(GetControlDataInfo(parameter, isEnabled));
            }

            return viewDataInfo;
        }

        public ControlDataInfo CreateControlData(string tag, string dataSource, bool isModified, bool isEnabled, string controlType, string semanticError)
        {
            // Modified is forced off for a disabled control, for example isEnabled false and
            // isModified true gives Modified false. The Specified flags mark both booleans as set
            // so they are written out.
            return new ControlDataInfo
            {
                Tag = tag,
                DataSource = dataSource,
                Enabled = isEnabled,
                EnabledSpecified = true,
                Modified = isEnabled && isModified,
                ModifiedSpecified = true,
                ControlType = controlType,
                SemanticError = semanticError
            };
        }

        public ControlDataInfo CreateControlData(string tag, string dataSource, bool isModified, bool isEnabled, string controlType)
        {
            // Same as the full overload with an empty semantic error.
            return CreateControlData(tag,dataSource,isModified,isEnabled, controlType, "");
        }

        public ControlDataInfo GetControlDataInfo(IParameter parameter,bool isEnabled)
        {
            if (parameter == null)
                return null;

            // Modified starts as the dirty flag and is narrowed later by SetBaseProperty;
            // parameters without base properties keep it unchanged and leave Enabled unset.
            var result = new ControlDataInfo
            {
                Tag = parameter.Id,
                Modified = parameter.IsDirty,
                ModifiedSpecified = true
            };

            // Runs first so Validator already holds the bounds when SetBaseProperty resolves a
            // validation message.
            SetMinMaxValueProperty(parameter, ref result);
            // Runs before SetBaseProperty, so resolved texts receive the same controlDataInfo
            // whatever the tag ends up being.
            SetAliasProperty(parameter, ref result);
            SetBaseProperty(parameter, ref result, isEnabled);
            SetValueProperty(parameter, ref result);
            // Runs after SetValueProperty and replaces Value with the invariant-culture
            // enumeration value; PrintValue keeps the plain value unless the parameter is an
            // offline enumeration.
            SetEnumerationProperty(parameter, ref result);
            SetOnlineProperty(parameter, ref result);

            return result;
        }

        

        private void SetOnlineProperty(IParameter parameter, ref ControlDataInfo controlDataInfo)
        {
            // Only online parameters set these flags; for others Available and Refreshing stay at
            // their defaults with their Specified flags false, so they are not written.
            var onlineProperties = parameter as IOnlineProperties;
            if (onlineProperties != null)
            {
                // Available is the inverse of IsInsecure, while Refreshing mirrors IsDynamic
                // directly.
                controlDataInfo.Available = !onlineProperties.IsInsecure;
                controlDataInfo.AvailableSpecified = true;
                controlDataInfo.Refreshing = onlineProperties.IsDynamic;
                controlDataInfo.RefreshingSpecified = true;
            }
        }

        private void SetAliasProperty(IParameter parameter, ref ControlDataInfo controlDataInfo)
        {
            var aliasProperty = parameter as IAliasProperty;
            if (aliasProperty != null)
            {
                // A null or empty alias keeps the parameter Id as the tag.
                if(!string.IsNullOrEmpty(aliasProperty.Alias))
                {
                    controlDataInfo.Tag = aliasProperty.Alias;
                }
            }
        }

        private void SetBaseProperty(IParameter parameter, ref ControlDataInfo controlDataInfo, bool isEnabled)
        {
            var baseProperties = parameter as IBaseProperties;
            if (baseProperties != null)
            {
                if (baseProperties.Label != null)
                {
                    controlDataInfo.Label = ResolveResourceToken(baseProperties.Label,controlDataInfo);
                }
                // The lock check takes precedence: a parameter with this interface ignores
                // IsEditable entirely, and only a parameter without it falls back to IsEditable.
                var cetControlParaProperty = parameter as ICetControlParaProperty;
                if (cetControlParaProperty != null)
                {
                    controlDataInfo.Enabled = cetControlParaProperty.LockedForChange ? false : isEnabled;
                }
                else
                {
                    controlDataInfo.Enabled = baseProperties.IsEditable ? isEnabled : false;
                }
                // Applied after Enabled is final, so a disabled control never reports a change
                // even when the parameter is dirty.
                controlDataInfo.Modified = controlDataInfo.Enabled && controlDataInfo.Modified;
                controlDataInfo.EnabledSpecified = true;

                if (baseProperties.ValidationError != null)
                {
                    // If this is the out-of-range token and a numeric validator was set earlier,
                    // the message receives the bounds, for example Min "0" and Max "100".
                    controlDataInfo.SemanticError = ResolveResourceToken(baseProperties.ValidationError,controlDataInfo);
                }
                else
                {
                    // An empty string, not null, marks the absence of an error, so any earlier
                    // error text is cleared.
                    controlDataInfo.SemanticError = "";
                }
                if (baseProperties.Unit != null)
                {
                    controlDataInfo.Unit = ResolveResourceToken(baseProperties.Unit, controlDataInfo);
                }
                if (baseProperties.Description != null)
                {
                    controlDataInfo.Tooltip = ResolveResourceToken(baseProperties.Description, controlDataInfo);
                }
                controlDataInfo.Visible = baseProperties.Visible;
                controlDataInfo.VisibleSpecified = true;
            }
        }

        private void SetEnumerationProperty(IParameter parameter, ref ControlDataInfo controlDataInfo)
        {
            var enumerationProperties = parameter as IEnumerationProperties;

            if (enumerationProperties != null && enumerationProperties.Entries != null)
            {
                var choiceCollection = new ChoiceCollectionInfo
                {
                    Choices = new List<ChoiceInfo>()
                };
                // Each entry becomes one choice in entry order; an entry without a caption leaves
                // the choice caption unset, while its tag is always filled.
                foreach (var eEntry in enumerationProperties.Entries)
                {
                    var choice = new ChoiceInfo();
                    if (eEntry.Caption != null)
                    {
                        choice.Caption = ResolveResourceToken(eEntry.Caption,controlDataInfo);
                    }
                    // Formatted with the invariant culture, like Value below, so the selected
                    // value and the choice tags are comparable strings.
                    choice.Tag = eEntry.Value.ToString(CultureInfo.InvariantCulture);
                    choiceCollection.Choices.Add(choice);
                }
                controlDataInfo.ChoiceCollection = choiceCollection;
                controlDataInfo.Value = enumerationProperties.Value.ToString(CultureInfo.InvariantCulture);

                // For offline enumerations the printed value becomes the caption of the selected
                // entry instead of the raw value.
                var offlineParameter = enumerationProperties as EnumerationOfflineParameter;
                if (offlineParameter != null)
                {
                    controlDataInfo.PrintValue = ResolveResourceToken(offlineParameter.SelectedEntry.Caption,controlDataInfo);
                }
            }
        }

        private void SetValueProperty(IParameter parameter, ref ControlDataInfo controlDataInfo)
        {
            var valueProperties = parameter as IValueProperties;
            if (valueProperties != null)
            {
                // Uses the value's default ToString rather than the invariant culture used for
                // bounds and enumeration values; PrintValue starts as the same text.
                controlDataInfo.Value =  valueProperties.GetValue().ToString();
                controlDataInfo.PrintValue = controlDataInfo.Value;
            }
        }

        private void SetMinMaxValueProperty(IParameter parameter, ref ControlDataInfo controlDataInfo)
        {
            // The switch compares the simple CLR type name of the Value property. String, Boolean
            // and BitArray get no validator, and neither does any type name not listed.
            var valueType = parameter.GetPropertyType((ushort)PropertyId.Value); //Type of Value 
            switch (valueType.Name)
            {
                case ("String"):
                    break;
                case ("Boolean"):
                    break;
                case ("BitArray"):
                    break;
                case ("Int32"):
                    // Each numeric case sets a validator only if the parameter implements the
                    // matching IMinMaxProperties type; otherwise Validator stays null and no
                    // bounds appear.
                    var int32Param = parameter as IMinMaxProperties<Int32>;
                    if (int32Param != null)
                    {
                        // Invariant formatting keeps bounds culture independent, for example a
                        // double maximum of 0.5 is written "0.5" and never "0,5".
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = int32Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = int32Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("UInt32"):
                    var uInt32Param = parameter as IMinMaxProperties<uint>;
                    if (uInt32Param != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = uInt32Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = uInt32Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;

                case ("Double"):
                    var doubleParam = parameter as IMinMaxProperties<double>;
                    if (doubleParam != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = doubleParam.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = doubleParam.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("Single"):
                    var floatParam = parameter as IMinMaxProperties<float>;
                    if (floatParam != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = floatParam.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = floatParam.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("Byte"):
                    var byteParam = parameter as IMinMaxProperties<byte>;
                    if (byteParam != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = byteParam.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = byteParam.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("Int64"):
                    var int64Param = parameter as IMinMaxProperties<long>;
                    if (int64Param != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = int64Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = int64Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("UInt64"):
                    var uInt64Param = parameter as IMinMaxProperties<ulong>;
                    if (uInt64Param != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = uInt64Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = uInt64Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("DateTime"):
                    var dateTimeParam = parameter as IMinMaxProperties<DateTime>;
                    if (dateTimeParam != null)
                    {
                        // DateTime bounds use the invariant culture's date and time pattern, so
                        // the text does not depend on the machine's regional settings.
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = dateTimeParam.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = dateTimeParam.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                case ("TimeSpan"):
                    var timeSpanParam = parameter as IMinMaxProperties<TimeSpan>;
                    if (timeSpanParam != null)
                    {
                        // The parameterless TimeSpan ToString uses the culture-insensitive
                        // constant format, for example ninety minutes gives "01:30:00".
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = timeSpanParam.MaximumValue.ToString(),
                            Min = timeSpanParam.MinimumValue.ToString()
                        };
                    }
                    break;
                case ("SByte"):
                    var sByteParam = parameter as IMinMaxProperties<sbyte>;
                    if (sByteParam != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = sByteParam.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = sByteParam.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
                // Int16 and UInt16 share one branch and try both the short and the ushort
                // interface. If a parameter implements both, the ushort bounds win because they
                // are assigned second.
                case ("Int16"):
                case ("UInt16"):
                    var sint16Param = parameter as IMinMaxProperties<short>;
                    if (sint16Param != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = sint16Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = sint16Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    var uInt16Param = parameter as IMinMaxProperties<ushort>;
                    if (uInt16Param != null)
                    {
                        controlDataInfo.Validator = new ValidatorInfo
                        {
                            Max = uInt16Param.MaximumValue.ToString(CultureInfo.InvariantCulture),
                            Min = uInt16Param.MinimumValue.ToString(CultureInfo.InvariantCulture)
                        };
                    }
                    break;
            }
        }

        private string ResolveResourceToken(ResourceToken resource,ControlDataInfo controlDataInfo)
        {
            // Constant tokens are returned verbatim, without lookup or formatting, even if their
            // text happens to equal the out-of-range key.
            if (resource.IsConstant)
                return resource.ConstantValue;

            // Formatting applies only when a validator exists; for example "between {0} and {1}"
            // with Min "0" and Max "100" becomes "between 0 and 100". Without one, the looked-up
            // message comes back with its placeholders intact.
            if (string.Equals(OutOfRange, resource.Token) && controlDataInfo.Validator != null)
            {
                var stringBuilder = new StringBuilder();
                var msg = _languageSupport.GetNlsString(resource.Token);
                stringBuilder.AppendFormat(msg, controlDataInfo.Validator.Min, controlDataInfo.Validator.Max);
                return stringBuilder.ToString();
            }

            // Any other non-constant token is looked up directly and returned unformatted.
            return _languageSupport.GetNlsString(resource.Token);
        }
    }
}
