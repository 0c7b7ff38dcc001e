/*
 * Tests DtmSettingsReader and DtmInfoBuilder, both against the Settings.xml shipped beside the
 * assembly and against small settings files written for a single test. xUnit creates a new
 * instance of the class for each test. The constructor gives that instance its own empty temporary
 * folder, and Dispose deletes the folder recursively. WriteSettings always writes to the same file
 * name in that folder, so each call within a test replaces the previous file. The failure test
 * checks which message each error carries and which inner exception type it wraps.
 */
using System;
using System.IO;
using System.Xml.Linq;
using SE.FXM.Exceptions;
using Xunit;

namespace SE.FXM.UtilityLib.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Format template whose only placeholder, {0}, fills the vendorID attribute; a non-numeric
        /// value there lets a test trigger a parse failure.
        /// </summary>
        private const string Identity =
            "<DeviceTypeInformation><FDT xmlns:DevId='x-schema:FDTCIPDeviceTypeIdentSchema.xml' xmlns:cip='x-schema:DTMCIPDataTypeSchema.xml'>" +
            "<DevId:DeviceIdentifications><DevId:DeviceIdentification><cip:CIPDeviceIdentity vendorID='{0}'/>" +
            "</DevId:DeviceIdentification></DevId:DeviceIdentifications></FDT></DeviceTypeInformation>";

        /// <summary>
        /// The "N" Guid format is 32 hex digits without hyphens, so each test instance gets a
        /// distinct folder name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "SettingsTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Relative settings names are expected to resolve against this folder, the one holding the
        /// assembly that defines DtmSettingsReader.
        /// </summary>
        private readonly string _assemblyFolder = Path.GetDirectoryName(typeof(DtmSettingsReader).Assembly.Location);

        public SettingsTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteSettings(string content)
        {
            var path = Path.Combine(_folder, "Settings.xml");
            File.WriteAllText(path, "<Configuration>" + content + "</Configuration>");
            return path;
        }

        [Fact]
        public void ReaderAnswersFromTheShippedSettings()
        {
            // Only a bare file name is passed; the next assertion shows it is resolved next to the
            // assembly, not against the current directory.
            var reader = new DtmSettingsReader("Settings.xml");

            Assert.Equal(Path.Combine(_assemblyFolder, "Settings.xml"), reader.ConfigFilePath);
            Assert.Equal("Dtm.log", reader.GetProperty("Logger", "logFile"));
            // An unknown property name yields an empty string, not null or an exception.
            Assert.Equal("", reader.GetProperty("Logger", "missing"));
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DtmLogs"), reader.GetLogOutputFolder());
            Assert.Equal("CetControl", XElement.Parse(reader.GetCetControlDescription()).Name.LocalName);
            var identity = reader.GetDeviceIdentityInfo();
            Assert.Equal(1, identity.VendorId);
            Assert.Equal(12, identity.DeviceType);
            Assert.Equal(0x1A2Bu, identity.SerialNumber);
            Assert.Equal("Gateway", identity.ProductName);
        }

        [Fact]
        public void LoggerConfigurationJoinsOutFileAndCreatesTheLogFolder()
        {
            // The folder does not exist yet, so the assertion below proves that building the
            // logger configuration creates it.
            var logFolder = Path.Combine(_folder, "Logs");
            var path = WriteSettings("<Properties><Logger><Property name='logFile' value='dtm.log'/><Property name='logLevel' value='Debug'/>" +
                                     "<Property name='logDirectoryName' value='" + logFolder + "'/></Logger></Properties>");

            var configuration = XElement.Parse(new DtmSettingsReader(path).GetLoggerConfigurationXml());

            Assert.True(Directory.Exists(logFolder));
            // outFile is logDirectoryName joined with logFile.
            Assert.Equal(Path.Combine(logFolder, "dtm.log"), (string)configuration.Attribute("outFile"));
            Assert.Equal("Debug", (string)configuration.Attribute("logLevel"));
            // Casting a missing attribute gives null, so this checks that truncate is present with
            // an empty value even though the settings never set it.
            Assert.Equal("", (string)configuration.Attribute("truncate"));
        }

        [Fact]
        public void DtmInfoBuilderMakesPathsAbsoluteNextToTheAssembly()
        {
            var builder = new DtmInfoBuilder();
            builder.Initialize("Settings.xml");

            XNamespace fdt = "x-schema:FDTDataTypesSchema.xml";
            var dtmInfo = XElement.Parse(builder.DtmInfoXml);
            // Path.Combine keeps the forward slash inside the relative part, so the expected value
            // contains "Images/Device.ico" as written.
            Assert.Equal(Path.Combine(_assemblyFolder, "Images/Device.ico"), (string)dtmInfo.Element(fdt + "DeviceIcon").Attribute("path"));
            Assert.Equal(Path.Combine(_assemblyFolder, "Images/Device.bmp"), (string)dtmInfo.Element(fdt + "DeviceBitmap").Attribute("path"));
            Assert.Contains("CIPDeviceIdentity", builder.DevIdentInfoXml);
            Assert.Equal(Path.Combine(_assemblyFolder, "Images/Device.bmp"), builder.GetImagePath("12", "Device"));
            // An image kind with no match gives an empty string rather than an error.
            Assert.Equal("", builder.GetImagePath("12", "Other"));
        }

        [Fact]
        public void FailuresSurfaceAsFxmExceptionWithTheirCause()
        {
            var missingFile = Path.Combine(_folder, "Missing.xml");
            var error = Assert.Throws<FxmException>(() => new DtmSettingsReader(missingFile));
            // The outer exception wraps a second FxmException whose message names the missing file
            // path.
            Assert.Contains(missingFile, Assert.IsType<FxmException>(error.InnerException).Message);

            // An empty Properties element has no identity or CetControl data, so both getters fail
            // with a wrapped FxmException.
            var reader = new DtmSettingsReader(WriteSettings("<Properties/>"));
            Assert.IsType<FxmException>(Assert.Throws<FxmException>(() => reader.GetDeviceIdentityInfo()).InnerException);
            Assert.IsType<FxmException>(Assert.Throws<FxmException>(() => reader.GetCetControlDescription()).InnerException);

            // "x1" cannot be parsed as a vendor number, so the inner exception is a
            // FormatException under a fixed message.
            reader = new DtmSettingsReader(WriteSettings(string.Format(Identity, "x1")));
            error = Assert.Throws<FxmException>(() => reader.GetDeviceIdentityInfo());
            Assert.Equal("Error fetching DeviceIdentityInfo from settings file!", error.Message);
            Assert.IsType<FormatException>(error.InnerException);

            // GetImagePath before Initialize throws.
            Assert.Throws<FxmException>(() => new DtmInfoBuilder().GetImagePath("12", "Device"));
            // The FDT element has no DeviceIcon child, and the error message from Initialize names
            // that element.
            var noIcon = WriteSettings("<DTMInformation><FDT xmlns='x-schema:DTMInformationSchema.xml'/></DTMInformation>");
            Assert.Contains("DeviceIcon", Assert.Throws<FxmException>(() => new DtmInfoBuilder().Initialize(noIcon)).Message);
        }
    }
}
