/*
 * Checks the parameter provider and the view data builder against the offline parameters. It
 * covers creating a parameter by type name, reading and writing values with conversion, and
 * turning parameters into ControlData XML with tag, label, value, range, choices, enabled,
 * modified and error state. Each test shares the provider singleton but gets its own access,
 * because xUnit makes a new class instance for every test. The Translator wraps tokens in
 * brackets, so translated text can be told apart from constants. For the range error it returns a
 * fixed pattern.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using MmSoftware.DtmManager.Globalization;
using MmSoftware.DtmManager.Parameter.Interfaces.Base;
using MmSoftware.DtmManager.Parameter.ParameterAccess;
using MmSoftware.DtmManager.Parameter.SEFXMParameters;
using MmSoftware.DtmManager.Parameter.Types;
using SE.FXM.Interop.Interfaces;
using Xunit;

namespace SE.FXM.UtilityLib.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Value is the only property id the offline parameters know; id 1 is used below as an
        /// unknown one.
        /// </summary>
        private const ushort ValueId = (ushort)PropertyId.Value;

        /// <summary>
        /// The brackets show that a token went through translation. The range pattern keeps {0} and
        /// {1} for the builder to fill.
        /// </summary>
        private class Translator : ILanguageSupport
        {
            public string GetNlsString(string token)
            {
                return token == "Validation_ValueOutOfRange" ? "Value must lie between {0} and {1}" : "[" + token + "]";
            }
        }

        /// <summary>
        /// An int parameter that also offers the online flags, both fixed to true. It is made
        /// without an access, only to check the available and refreshing attributes.
        /// </summary>
        private class OnlineIntParameter : IntOfflineParameter, IOnlineProperties
        {
            public bool IsInsecure { get { return true; } }

            public bool IsDynamic { get { return true; } }
        }

        private readonly ParameterProvider _provider = ParameterProvider.Instance;
        /// <summary>
        /// A field, not a local, so the Add helper and the provider calls all use the same access
        /// passed by ref.
        /// </summary>
        private IParameterAccess _access = new OfflineParameterAccess();

        private IParameter Add(string id, string type)
        {
            return _provider.AddParameter(ref _access, id, type);
        }

        /// <summary>
        /// The ref goes to this method's own copy of the variable, so a reassignment by the
        /// provider would not reach the caller.
        /// </summary>
        private void SetValue(IParameter parameter, object value)
        {
            _provider.SetValue(ref parameter, value);
        }

        /// <summary>
        /// Builds view data for one parameter and returns its first ControlData. isEnabled defaults
        /// to true, as most checks want.
        /// </summary>
        private static XElement ControlData(IParameter parameter, bool isEnabled = true)
        {
            var xml = new ViewDataBuilder(new Translator()).GetViewData(parameter, isEnabled);
            return XDocument.Parse(xml).Root.Element("ControlData");
        }

        [Fact]
        public void ViewDataCarriesWhatTheParametersHold()
        {
            // With an alias set, the tag is the alias. The second parameter has none, so its tag
            // falls back to its id, "name".
            var speed = (IntOfflineParameter)Add("speed", "Int");
            speed.Alias = "MotorSpeed";
            speed.Label = new ResourceToken("Label_Speed");
            speed.Unit = ResourceToken.Constant("rpm");
            speed.Description = new ResourceToken("Tooltip_Speed");
            SetValue(speed, 1500);
            var name = Add("name", "String");

            var xml = new ViewDataBuilder(new Translator()).GetViewData(new[] { speed, name }, true);

            var data = XDocument.Parse(xml).Root.Elements("ControlData").ToList();
            Assert.Equal("MotorSpeed", (string)data[0].Attribute("tag"));
            Assert.Equal("[Label_Speed]", (string)data[0].Attribute("label"));
            Assert.Equal("rpm", (string)data[0].Attribute("unit"));
            Assert.Equal("[Tooltip_Speed]", (string)data[0].Attribute("tooltip"));
            Assert.Equal("1500", (string)data[0].Attribute("value"));
            Assert.Equal("1500", (string)data[0].Attribute("printValue"));
            // No range is set here, yet the validator shows the full int range. The provider's
            // AddParameter is expected to widen the bounds, which the stub itself starts at 0.
            Assert.Equal("-2147483648", (string)data[0].Element("Validator").Attribute("min"));
            Assert.Equal("2147483647", (string)data[0].Element("Validator").Attribute("max"));
            Assert.Equal("true", (string)data[0].Attribute("enabled"));
            // SetValue marked speed as dirty, so it is modified; name was never set and is not. A
            // string gets no Validator.
            Assert.Equal("true", (string)data[0].Attribute("modified"));
            Assert.Equal("name", (string)data[1].Attribute("tag"));
            Assert.Equal("false", (string)data[1].Attribute("modified"));
            Assert.Null(data[1].Element("Validator"));
        }

        [Fact]
        public void ViewDataForOneTaggedControl()
        {
            var builder = new ViewDataBuilder(new Translator());

            // Builds view data for a tagged control that has no parameter. CreateControlData
            // returns the object itself; without an error argument its SemanticError is "" rather
            // than null.
            var xml = builder.GetViewData("ip", "deviceIp", true, true, "FdtIPAddressControl", "Invalid");
            var disabled = builder.CreateControlData("ip", "deviceIp", true, false, "FdtIPAddressControl");

            var data = XDocument.Parse(xml).Root.Element("ControlData");
            Assert.Equal("ip", (string)data.Attribute("tag"));
            Assert.Equal("deviceIp", (string)data.Attribute("dataSource"));
            Assert.Equal("FdtIPAddressControl", (string)data.Attribute("controlType"));
            Assert.Equal("Invalid", (string)data.Attribute("semanticError"));
            Assert.Equal("true", (string)data.Attribute("modified"));
            Assert.False(disabled.Enabled);
            Assert.False(disabled.Modified);
            Assert.Equal("", disabled.SemanticError);
        }

        [Fact]
        public void ProviderAddsReadsAndWritesParameters()
        {
            var speed = Add("speed", "Int");
            var name = Add("name", "String");

            // The string "42" must become the int 42, and the int 17 must become the string "17"
            // for the String parameter.
            SetValue(speed, "42");
            _provider.SetProperty(ref name, ValueId, 17);

            Assert.Equal(42, _provider.GetValue(_access, "speed"));
            Assert.Equal("17", _provider.GetProperty(_access, "name", ValueId));
            // Checks the bounds set by the provider: the int minimum, and a string's maximum
            // length of uint.MaxValue.
            Assert.Equal(int.MinValue, ((IntOfflineParameter)speed).MinimumValue);
            Assert.Equal(uint.MaxValue, ((StringOfflineParameter)name).MaximumLength);
            Assert.True(speed.IsDirty);
        }

        [Fact]
        public void EveryTypeNameGivesItsParameterWithFullRange()
        {
            // Float, Double and DateTime are expected to be formatted with the invariant culture.
            var ranges = new[]
            {
                ("Int", int.MinValue.ToString(), int.MaxValue.ToString()),
                ("UInt", "0", uint.MaxValue.ToString()),
                ("Long", long.MinValue.ToString(), long.MaxValue.ToString()),
                ("ULong", "0", ulong.MaxValue.ToString()),
                ("Byte", "0", "255"),
                ("Float", float.MinValue.ToString(CultureInfo.InvariantCulture), float.MaxValue.ToString(CultureInfo.InvariantCulture)),
                ("Double", double.MinValue.ToString(CultureInfo.InvariantCulture), double.MaxValue.ToString(CultureInfo.InvariantCulture)),
                ("DateTime", DateTime.MinValue.ToString(CultureInfo.InvariantCulture), DateTime.MaxValue.ToString(CultureInfo.InvariantCulture)),
                ("TimeSpan", TimeSpan.MinValue.ToString(), TimeSpan.MaxValue.ToString())
            };
            foreach (var (type, min, max) in ranges)
            {
                // The id equals the type name, so each pass adds a new parameter under its own id.
                var validator = ControlData(Add(type, type)).Element("Validator");
                Assert.Equal(min, (string)validator.Attribute("min"));
                Assert.Equal(max, (string)validator.Attribute("max"));
            }

            foreach (var type in new[] { "Bool", "Enumeration", "BinaryBitArray", "BinaryByteArray", "ConfigVariable", "String", "CetControl" })
            {
                Assert.Equal(type + "OfflineParameter", Add(type, type).GetType().Name);
            }
            // CetControl derives from the string parameter, so it gets the same maximum length.
            Assert.Equal(uint.MaxValue, ((CetControlOfflineParameter)_access.GetParameter("CetControl")).MaximumLength);
        }

        [Fact]
        public void ValueOutsideRangeGivesTheFormattedSemanticError()
        {
            var level = (ByteOfflineParameter)Add("level", "Byte");
            // The provider has widened the byte range to 0..255, and this lowers the maximum to
            // 10. The value 11 then gives the translated pattern filled with 0 and 10.
            level.MaximumValue = 10;

            SetValue(level, 11);
            Assert.Equal("Value must lie between 0 and 10", (string)ControlData(level).Attribute("semanticError"));

            SetValue(level, 10);
            // Setting 10, which is in range, clears the error. The attribute stays present with ""
            // rather than being left out.
            Assert.Equal("", (string)ControlData(level).Attribute("semanticError"));
        }

        [Fact]
        public void EnabledAndModifiedFollowEditableLockAndIsEnabled()
        {
            // Enabled is expected only when isEnabled is true and the parameter is editable. For a
            // CET control, LockedForChange decides instead of IsEditable, which is why "unlocked"
            // with IsEditable false still shows enabled. A disabled control reports modified as
            // false even after its value was set.
            var editable = Add("editable", "Int");
            var readOnly = (IntOfflineParameter)Add("readOnly", "Int");
            readOnly.IsEditable = false;
            var locked = (CetControlOfflineParameter)Add("locked", "CetControl");
            locked.LockedForChange = true;
            var unlocked = (CetControlOfflineParameter)Add("unlocked", "CetControl");
            unlocked.IsEditable = false;
            foreach (var parameter in new IParameter[] { editable, readOnly, locked, unlocked })
            {
                // All four get a value and so are dirty; any difference comes only from the flags.
                SetValue(parameter, 1);
            }

            Assert.Equal("true", (string)ControlData(editable).Attribute("modified"));
            Assert.Equal("false", (string)ControlData(editable, false).Attribute("enabled"));
            Assert.Equal("false", (string)ControlData(editable, false).Attribute("modified"));
            Assert.Equal("false", (string)ControlData(readOnly).Attribute("enabled"));
            Assert.Equal("false", (string)ControlData(readOnly).Attribute("modified"));
            Assert.Equal("false", (string)ControlData(locked).Attribute("enabled"));
            Assert.Equal("true", (string)ControlData(unlocked).Attribute("enabled"));
        }

        [Fact]
        public void EnumerationGivesChoicesAndTheSelectedCaption()
        {
            var mode = (EnumerationOfflineParameter)Add("mode", "Enumeration");
            mode.Entries.Add(new EnumerationEntry { Caption = new ResourceToken("Mode_Auto"), Value = 1 });
            mode.Entries.Add(new EnumerationEntry { Caption = ResourceToken.Constant("Manual"), Value = 2 });

            // "2" becomes the int 2 and selects the entry whose Value is 2. Its constant caption
            // "Manual" is then used untranslated as printValue.
            SetValue(mode, "2");

            var data = ControlData(mode);
            Assert.Equal("2", (string)data.Attribute("value"));
            Assert.Equal("Manual", (string)data.Attribute("printValue"));
            var choices = data.Element("ChoiceCollection").Elements("Choice").ToList();
            Assert.Equal(new[] { "[Mode_Auto]", "Manual" }, choices.Select(c => (string)c.Attribute("caption")));
            // Choice tags are the entry values, and captions are translated or taken as constants.
            Assert.Equal(new[] { "1", "2" }, choices.Select(c => (string)c.Attribute("tag")));
        }

        [Fact]
        public void UnknownIdsTypesAndPropertiesGiveNull()
        {
            Add("speed", "Int");

            // Unknown ids and the unknown property id 1 are expected to give null rather than the
            // ArgumentOutOfRangeException the parameter itself throws. "Complex" has no parameter
            // class, so Add gives null.
            Assert.Null(_provider.GetValue(_access, "missing"));
            Assert.Null(_provider.GetProperty(_access, "missing", ValueId));
            Assert.Null(_provider.GetProperty(_access, "speed", 1));
            Assert.Null(Add("complex", "Complex"));
        }

        [Fact]
        public void SetPropertyMakesATimeSpanFromTicksOrTakesOne()
        {
            var timeout = Add("timeout", "TimeSpan");

            // The long is taken as ticks: 50,000,000 ticks × 100 ns gives 5 seconds. A TimeSpan
            // passed as it is is kept.
            _provider.SetProperty(ref timeout, ValueId, 50000000L);

            Assert.Equal(TimeSpan.FromSeconds(5), _provider.GetValue(_access, "timeout"));

            _provider.SetValue(ref timeout, TimeSpan.FromMinutes(2));
            Assert.Equal(TimeSpan.FromMinutes(2), _provider.GetValue(_access, "timeout"));
        }

        [Fact]
        public void ResourceTokenIsConstantOrTranslated()
        {
            // This sets the language support on the shared provider instance, where it stays after
            // the test.
            _provider.LanguageSupport = new Translator();

            Assert.Equal("Fixed", _provider.GetResourceToken(ResourceToken.Constant("Fixed")));
            Assert.Equal("[Label_Speed]", _provider.GetResourceToken(new ResourceToken("Label_Speed")));
            Assert.Null(_provider.GetResourceToken(null));
        }

        [Fact]
        public void VisibilityAndOnlineStateBecomeAttributes()
        {
            // "hidden" offers no online properties, so it gets no available attribute. The online
            // parameter, with both flags true, is expected to show available false and refreshing
            // true.
            var hidden = (IntOfflineParameter)Add("hidden", "Int");
            hidden.Visible = false;
            var online = new OnlineIntParameter();

            Assert.Equal("false", (string)ControlData(hidden).Attribute("visible"));
            Assert.Null(ControlData(hidden).Attribute("available"));
            Assert.Equal("false", (string)ControlData(online).Attribute("available"));
            Assert.Equal("true", (string)ControlData(online).Attribute("refreshing"));
        }
    }
}
