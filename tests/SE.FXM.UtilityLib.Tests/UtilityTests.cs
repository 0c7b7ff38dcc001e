/*
 * Tests small helpers. UserRoleProvider reads the user role from DTM info supplied through
 * IDtmInfoProvider, and Crc32Calculator is checked against known values. FxmXmlSerializer round
 * trips are tested with and without namespace declarations, and a nested Sizes type checks that
 * OptionalAttribute tells a value apart from a nil element.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SE.FXM.ConfigurationModel.Utilities;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib.ConfigModel;
using SE.FXM.UtilityLib.DiagonosisInteractionModel;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;
using Xunit;

namespace SE.FXM.UtilityLib.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Stub that returns the same XML on every call, so the role depends only on the text given
        /// to the constructor.
        /// </summary>
        private class FixedDtmInfoProvider : IDtmInfoProvider
        {
            private readonly string _dtmInfo;

            public FixedDtmInfoProvider(string dtmInfo)
            {
                _dtmInfo = dtmInfo;
            }

            public string GetDtmInfo()
            {
                return _dtmInfo;
            }
        }

        [Fact]
        public void UserRoleComesFromUserLevelIgnoringCase()
        {
            // userLevel starts with a lowercase letter while the enum member does not, which shows
            // the match ignores case.
            var provider = new UserRoleProvider(new FixedDtmInfoProvider("<DTMInfo userLevel=\"planningEngineer\"/>"));

            Assert.Equal(UserRole.PlanningEngineer, provider.GetUserRole());
        }

        [Fact]
        public void Crc32GivesTheStandardCheckValue()
        {
            var calculator = new Crc32Calculator();

            // A zero polynomial is rejected, and Initialize reports this with false.
            Assert.False(calculator.Initialize(0));
            Assert.True(calculator.Initialize(Crc32Calculator.Crc32PolyWinzip));
            // 0xCBF43926 is the standard CRC-32 check value for the ASCII bytes "123456789".
            Assert.Equal(0xCBF43926u, calculator.GetCrc32(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(0u, calculator.GetCrc32(new byte[0]));
            // Reflect mirrors the low 32 bits: bit 0 of the value 1 moves to bit 31, giving
            // 0x80000000.
            Assert.Equal(0x80000000u, calculator.Reflect(1, 32));
        }

        [Fact]
        public void SerializerRoundTripsDataTypesWithAndWithoutNamespaces()
        {
            var list = new SlaveDeviceList();
            list.SlaveDevices.Add(new SlaveDevice { Address = 7, DeviceName = "Drive", Vendor = "V", DeviceType = "T", Version = "1.0" });
            var listBack = (SlaveDeviceList)FxmXmlSerializer.Deserialize(typeof(SlaveDeviceList), FxmXmlSerializer.Serialize(list));
            Assert.Equal(7u, listBack.SlaveDevices[0].Address);
            Assert.Equal("Drive", listBack.SlaveDevices[0].DeviceName);

            var state = new DeviceStateInformation { Id = 2, DeviceState = DeviceStateInformation.DeviceStates.Fault, DeviceTooptip = "Broken" };
            var namespaces = new XmlSerializerNamespaces();
            // Registering an empty prefix for the empty namespace stops XmlSerializer from writing
            // its default xsi and xsd declarations.
            namespaces.Add("", "");
            var xml = FxmXmlSerializer.Serialize(state, namespaces);
            Assert.DoesNotContain("xmlns:xsi", xml);
            var stateBack = (DeviceStateInformation)FxmXmlSerializer.Deserialize(typeof(DeviceStateInformation), xml);
            Assert.Equal(DeviceStateInformation.DeviceStates.Fault, stateBack.DeviceState);
            Assert.Equal("Broken", stateBack.DeviceTooptip);
        }

        /// <summary>
        /// XmlSerializer needs a public type, and by default it maps each public field to a child
        /// element of the same name.
        /// </summary>
        public class Sizes
        {
            public OptionalAttribute<int> Width;
            public OptionalAttribute<int> Height;
            public string Unit;
        }

        [Fact]
        public void OptionalAttributeReadsValueOrNil()
        {
            var sizes = (Sizes)FxmXmlSerializer.Deserialize(typeof(Sizes),
                "<Sizes><Width>12</Width><Height nil=\"true\"/><Unit>mm</Unit></Sizes>");

            Assert.True(sizes.Width.HasValue);
            Assert.Equal(12, sizes.Width.Value);
            Assert.False(sizes.Height.HasValue);
            Assert.Equal("mm", sizes.Unit);
        }
    }
}
