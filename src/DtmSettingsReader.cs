/*
 * Loads a device settings XML file once, at construction, and answers queries against that
 * in-memory copy. It returns Property values from Properties sections, a logger configuration
 * rebuilt as a Configuration XML string, the log folder, the raw CetControlSetting markup and the
 * CIP device identity. Later edits to the file are not seen. Failures reach callers as
 * FxmException, with the original error as the inner exception where there is one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

using SE.FXM.Exceptions;

namespace SE.FXM.UtilityLib
{
    /// <summary>
    /// Filled by GetDeviceIdentityInfo; each field keeps zero or empty when its attribute is
    /// missing or empty.
    /// </summary>
    public class DeviceIdentInfo
    {
        public ushort    VendorId      = 0;
        public ushort    DeviceType    = 0;
        public ushort    ProductCode   = 0;
        public byte      MajorRevision = 0;
        public byte      MinorRevision = 0;
        public UInt32    SerialNumber  = 0;
        public String    ProductName   = String.Empty;
    }
    public class DtmSettingsReader
    {
        public string ConfigFilePath { get; private set; }
        public XDocument ConfigFileXDocument { get; private set; }

        public DtmSettingsReader(string dtmConfigFilePath)
        {
            // Path.Combine returns dtmConfigFilePath unchanged when it is rooted. A relative name
            // such as Settings.xml resolves next to this assembly, not the current directory.
            ConfigFilePath = Path.Combine(GetAssemblyDirectory(), dtmConfigFilePath);
            // Must follow the assignment above, since loading reads ConfigFilePath; a missing or
            // malformed file makes construction fail.
            ConfigFileXDocument = LoadDtmConfigXDocument();
        }

        public string GetProperty(string section, string name)
        {
            try
            {
                string xPathQuery = "//Properties/" + section + "/Property[@name='" + name + "']";
                var property = ConfigFileXDocument.XPathSelectElement(xPathQuery);

                return (property == null) ? "" : ((property.Attribute("value") == null) ? "" : property.Attribute("value").Value);
            }
            catch (Exception ex)
            {
                throw new FxmException("Error fetching property from settings file!", ex);
            }
        }

        /// <summary>
        /// Copies six Logger properties into attributes of one Configuration element; outFile is
        /// the log folder joined with logFile. Missing properties become empty attributes, not
        /// errors. Example: logDirectoryName Dtm\Logs and logFile dtm.log give outFile &lt;common
        /// application data&gt;\Dtm\Logs\dtm.log.
        /// </summary>
        public string GetLoggerConfigurationXml()
        {
            try
            {
                var logLevel = ExtractProperty(ConfigFileXDocument, "Logger", "logLevel");
                var logLevelCommunication = ExtractProperty(ConfigFileXDocument, "Logger", "logLevelCommunication");
                var logFile = ExtractProperty(ConfigFileXDocument, "Logger", "logFile");
                var logTruncate = ExtractProperty(ConfigFileXDocument, "Logger", "logTruncate");
                var maxSizeInBytes = ExtractProperty(ConfigFileXDocument, "Logger", "maxSizeInBytes");
                var numberOfMaxLogFiles = ExtractProperty(ConfigFileXDocument, "Logger", "numberOfMaxLogFiles");
                var logOutputFolder = GetLogOutputFolder();

                // Creating the folder is a side effect of this getter; CreateDirectory also
                // creates missing parent folders.
                if (!Directory.Exists(logOutputFolder))
                {
                    Directory.CreateDirectory(logOutputFolder);
                }

                // With an empty logFile, Path.Combine returns the folder itself, so outFile names
                // the directory.
                logOutputFolder = Path.Combine(logOutputFolder, logFile);

                var xDoc = new XDocument();
                var xmlConfigElem = new XElement("Configuration");

                xmlConfigElem.Add(new XAttribute("outFile", logOutputFolder));
                xmlConfigElem.Add(new XAttribute("logLevel", logLevel));
                xmlConfigElem.Add(new XAttribute("logLevelCommunication", logLevelCommunication));
                xmlConfigElem.Add(new XAttribute("truncate", logTruncate));
                xmlConfigElem.Add(new XAttribute("maxSizeInBytes", maxSizeInBytes));
                xmlConfigElem.Add(new XAttribute("numberOfMaxLogFiles", numberOfMaxLogFiles));

                xDoc.Add(xmlConfigElem);

                // XDocument.ToString gives indented markup without an XML declaration.
                return xDoc.ToString();
            }
            catch (Exception ex)
            {
                throw new FxmException("Error fetching Logger settings from settings file!", ex);
            }
        }

        /// <summary>
        /// Joins the common application data folder with logDirectoryName; an empty name yields
        /// that folder itself. There is no try block here, but ExtractProperty wraps its own
        /// failures.
        /// </summary>
        public string GetLogOutputFolder()
        {
            var logDirectoryName = ExtractProperty(ConfigFileXDocument, "Logger", "logDirectoryName");
            var targetFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(targetFolder, logDirectoryName);
        }

        /// <summary>
        /// Returns the first child node of CetControlSetting as markup, typically a whole nested
        /// element, or its text when the first child is text. The FxmException for a missing
        /// element is caught by the handler below and wrapped once more, so callers see it as the
        /// inner exception.
        /// </summary>
        public string GetCetControlDescription()
        {
            try
            {
                var cetCtrlSetting = ConfigFileXDocument.XPathSelectElement("//Properties/CetControlSetting");

                if (null == cetCtrlSetting)
                {
                    throw new FxmException("Error fetching CetControlDescription from settings file!");
                }

                return cetCtrlSetting.FirstNode.ToString();
            }
            catch (Exception ex)
            {
                throw new FxmException("Error fetching CetControlDescription from settings file!", ex);
            }
        }
        /// <summary>
        /// Reads the first CIPDeviceIdentity under FDT/DeviceIdentifications/DeviceIdentification.
        /// Elements are matched by namespace URI, so the file may use any prefixes as long as the
        /// URIs match. Empty or absent attributes default to zero or empty. Text that does not
        /// parse or is out of range, such as vendorID 70000, makes Parse throw and is wrapped as
        /// FxmException.
        /// </summary>
        public DeviceIdentInfo GetDeviceIdentityInfo()
        {
            try
            {
                XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(new NameTable());
                xmlNamespaceManager.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
                xmlNamespaceManager.AddNamespace("DevId", "x-schema:FDTCIPDeviceTypeIdentSchema.xml");
                xmlNamespaceManager.AddNamespace("cipident", "x-schema:FDTCIPIdentSchema.xml");
                xmlNamespaceManager.AddNamespace("ident", "x-schema:DTMIdentSchema.xml");
                xmlNamespaceManager.AddNamespace("cip", "x-schema:DTMCIPDataTypeSchema.xml");

                // The unprefixed FDT step only matches an FDT element in no namespace.
                XElement cipDevIdent = ConfigFileXDocument.XPathSelectElement("//FDT/DevId:DeviceIdentifications/DevId:DeviceIdentification/cip:CIPDeviceIdentity", xmlNamespaceManager);

                if (cipDevIdent == null)
                {
                    throw new FxmException("Error fetching CIPDeviceIdentity from settings file!");
                }

                XAttribute vendorID      = cipDevIdent.Attribute("vendorID");
                XAttribute deviceType    = cipDevIdent.Attribute("deviceType");
                XAttribute productCode   = cipDevIdent.Attribute("productCode");
                XAttribute majorRevision = cipDevIdent.Attribute("majorRevision");
                XAttribute minorRevision = cipDevIdent.Attribute("minorRevision");
                XAttribute serialNumber  = cipDevIdent.Attribute("serialNumber");
                XAttribute productName   = cipDevIdent.Attribute("productName");
                
                // Decimal fields parse with the current culture. SerialNumber alone is hexadecimal
                // without a 0x prefix, e.g. 1A2B becomes 6699.
                return new DeviceIdentInfo
                {
                    VendorId        = (vendorID != null && vendorID.Value.Length > 0)           ? UInt16.Parse(vendorID.Value) : (UInt16)0,
                    DeviceType      = (deviceType != null && deviceType.Value.Length > 0)       ? UInt16.Parse(deviceType.Value) : (UInt16)0,
                    ProductCode     = (productCode != null && productCode.Value.Length > 0)     ? UInt16.Parse(productCode.Value) : (UInt16)0,
                    MajorRevision   = (majorRevision != null && majorRevision.Value.Length > 0) ? Byte.Parse(majorRevision.Value)  : (byte)0,
                    MinorRevision   = (minorRevision != null && minorRevision.Value.Length > 0) ? Byte.Parse(minorRevision.Value)  : (byte)0,
                    SerialNumber    = (serialNumber != null && serialNumber.Value.Length > 0)   ? UInt32.Parse(serialNumber.Value, System.Globalization.NumberStyles.HexNumber) : (UInt32)0,
                    ProductName     = (productName != null && productName.Value.Length > 0)     ? productName.Value            : String.Empty
                };
            }
            catch (Exception ex)
            {
                throw new FxmException("Error fetching DeviceIdentityInfo from settings file!", ex);
            }
        }

        /// <summary>
        /// The existence check gives a missing file its own inner exception message; parse errors
        /// are wrapped the same way.
        /// </summary>
        private XDocument LoadDtmConfigXDocument()
        {
            try
            {
                CheckIfDtmConfigFileExists();

                return XDocument.Load(ConfigFilePath);
            }
            catch (Exception ex)
            {
                throw new FxmException("Failed to load the DTM configuration file!", ex);
            }
        }

        /// <summary>
        /// CodeBase is an escaped file URI. UriBuilder extracts its path, and UnescapeDataString
        /// turns sequences such as %20 back into spaces before the file name is dropped.
        /// </summary>
        private string GetAssemblyDirectory()
        {
            var codeBasePathUri = Assembly.GetExecutingAssembly().CodeBase;

            var uriBuilder = new UriBuilder(codeBasePathUri);
            var codeBaseUnescapedPath = Uri.UnescapeDataString(uriBuilder.Path);

            return Path.GetDirectoryName(codeBaseUnescapedPath);
        }

        private void CheckIfDtmConfigFileExists()
        {
            if (!File.Exists(ConfigFilePath))
            {
                throw new FxmException("The specified DTM configuration file was not found!", ConfigFilePath);
            }
        }

        /// <summary>
        /// Same lookup and empty-string results as GetProperty, but against the document passed in;
        /// every caller here passes ConfigFileXDocument.
        /// </summary>
        private string ExtractProperty(XDocument dtmConfigXDoc, string section, string name)
        {
            try
            {
                string xPathQuery = "//Properties/" + section + "/Property[@name='" + name + "']";
                var property = dtmConfigXDoc.XPathSelectElement(xPathQuery);

                return (property == null) ? "" : ((property.Attribute("value") == null) ? "" : property.Attribute("value").Value);
            }
            catch (Exception ex)
            {
                throw new FxmException("Error fetching property from settings file", ex);
            }
        }
    }
}
