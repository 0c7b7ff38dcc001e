/*
 * Loads a configuration XML file through DtmSettingsReader and extracts two XML fragments from it
 * for callers, and resolves image file paths on demand. Initialize must run first. It registers
 * the namespace prefixes the XPath queries use and reads the document. It then rewrites the
 * DeviceIcon and DeviceBitmap path attributes to absolute paths under this assembly's directory.
 * Finally it stores the DtmInfo:FDT element as DtmInfoXml and the optional
 * DeviceTypeInformation/FDT element as DevIdentInfoXml. GetImagePath looks up an Image entry by
 * device type id and name in the same loaded document and resolves its file against that
 * directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

using SE.FXM.Exceptions;

namespace SE.FXM.UtilityLib
{
    public class DtmInfoBuilder
    {
        #region public properties

        /// <summary>
        /// Set true only once Initialize has read the file and built the fragments without
        /// throwing; GetImagePath refuses to run until then.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Null before the first Initialize, empty if that call throws before the fragment is
        /// built, otherwise the element's XML text with absolute icon and bitmap paths.
        /// </summary>
        public string DtmInfoXml { get; private set; }

        /// <summary>
        /// Stays empty after Initialize when the configuration has no DeviceTypeInformation/FDT
        /// element, because that section is optional.
        /// </summary>
        public string DevIdentInfoXml { get; private set; }

        #endregion public properties

        #region constuctors
        public DtmInfoBuilder()
        {
            IsInitialized = false;
        }
        #endregion constuctors

        #region public methods

        public void Initialize(string dtmConfigFilePath)
        {
            // Both fragments are cleared first so that a failed build leaves them empty rather
            // than holding text from an earlier configuration.
            DtmInfoXml = "";
            DevIdentInfoXml = "";

            // The prefixes must be registered before any XPath query, since the DtmInfo and fdt
            // prefixes used while building resolve through this manager.
            SetupXmlNameSpaceManager();

            DtmSettingsReader dtmSettingsReader = new DtmSettingsReader(dtmConfigFilePath);
            _dtmConfigXDoc = dtmSettingsReader.ConfigFileXDocument;

            // Throws FxmException if the DtmInfo:FDT element or the icon or bitmap path is
            // missing, in which case this call does not set IsInitialized.
            BuildDtmInfo();

            IsInitialized = true;
        }

        public string GetImagePath(string deviceTypeId, string imageName)
        {
            CheckIfInitialized();

            // The query has no prefix, so Configuration and Images match only elements in no
            // namespace; a configuration without an Images section yields an empty string rather
            // than an exception.
            XElement imagesXEle
                = _dtmConfigXDoc.XPathSelectElement("/Configuration/Images", _xmlNameSpaceManager);
            if (null == imagesXEle)
            {
                return "";
            }

            // Null arguments are compared as empty strings, and an Image lacking either attribute
            // casts to null and never matches; if several entries share an id and name, the first
            // wins.
            XElement imageXEle = imagesXEle.Elements("Image").FirstOrDefault(
                x => (string)x.Attribute("deviceTypeId") == (deviceTypeId ?? "")
                  && (string)x.Attribute("name") == (imageName ?? ""));

            if (null == imageXEle)
            {
                return "";
            }

            XAttribute imageXAttr = imageXEle.Attribute("file");
            if (null == imageXAttr)
            {
                return "";
            }

            // The file attribute is taken relative to this assembly's directory; Path.Combine
            // returns it unchanged if it is already rooted.
            return Path.Combine(_currentDirectory, imageXAttr.Value);
        }

        #endregion public methods

        #region private methods

        private void CheckIfInitialized()
        {
            if (false == IsInitialized)
            {
                throw new FxmException("DtmInfoBuilder instance has NOT been initialized yet!");
            }
        }

        private void SetupXmlNameSpaceManager()
        {
            // Maps each prefix to its x-schema URI so that prefixed names in XPath queries match
            // elements in those namespaces.
            _xmlNameSpaceManager.AddNamespace("DtmInfo", "x-schema:DTMInformationSchema.xml");              // /Configuration/DTMInformation/DtmInfo
            _xmlNameSpaceManager.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");                    // /Configuration/DTMInformation/DtmInfo:FDT/fdt
            _xmlNameSpaceManager.AddNamespace("DevId", "x-schema:FDTCIPDeviceTypeIdentSchema.xml");         // /Configuration/DeviceTypeInformation
            _xmlNameSpaceManager.AddNamespace("cipident", "x-schema:FDTCIPIdentSchema.xml");                // /Configuration/DeviceTypeInformation
            _xmlNameSpaceManager.AddNamespace("ident", "x-schema:DTMIdentSchema.xml");                      // /Configuration/DeviceTypeInformation
            _xmlNameSpaceManager.AddNamespace("cip", "x-schema:DTMCIPDataTypeSchema.xml");                  // /Configuration/DeviceTypeInformation
        }

        private void BuildDtmInfo()
        {
            // Order matters on failure: if BuildDtmInfoXml throws, BuildDevIdentInfoXml never runs
            // and DevIdentInfoXml stays empty.
            BuildDtmInfoXml();
            BuildDevIdentInfoXml();
        }

        private void BuildDtmInfoXml()
        {
            XElement dtmInfoXEle
                = _dtmConfigXDoc.XPathSelectElement("/Configuration/DTMInformation/DtmInfo:FDT", _xmlNameSpaceManager);

            if (null == dtmInfoXEle)
            {
                throw new FxmException("DTM information XML not found in the configuration file!");
            }

            // The leading // starts the search at the document root, not at dtmInfoXEle, so the
            // first DeviceIcon in document order is taken; DeviceBitmap below is found the same
            // way.
            XElement iconXEle = dtmInfoXEle.XPathSelectElement("//fdt:DeviceIcon", _xmlNameSpaceManager);
            if (null == iconXEle)
            {
                throw new FxmException("<fdt:DeviceIcon> not found in the DTM information XML!");
            }

            XAttribute iconPathXAttr = iconXEle.Attribute("path");
            if (null == iconPathXAttr)
            {
                throw new FxmException("@path of <fdt:DeviceIcon> not found in the DTM information XML!");
            }

            string iconFullPath = Path.Combine(_currentDirectory, iconPathXAttr.Value);
            // Rewrites the attribute inside the loaded document, so a relative value such as
            // icon.ico becomes the assembly directory joined with icon.ico in the stored XML.
            iconXEle.SetAttributeValue("path", iconFullPath);

            XElement bitmapXEle = dtmInfoXEle.XPathSelectElement("//fdt:DeviceBitmap", _xmlNameSpaceManager);
            if (null == bitmapXEle)
            {
                throw new FxmException("<fdt:DeviceBitmap> not found in the DTM information XML!");
            }

            XAttribute bitmapPathXAttr = bitmapXEle.Attribute("path");
            if (null == bitmapPathXAttr)
            {
                throw new FxmException("@path of <fdt:DeviceBitmap> not found in the DTM information XML!");
            }

            string bitmapFullPath = Path.Combine(_currentDirectory, bitmapPathXAttr.Value);
            bitmapXEle.SetAttributeValue("path", bitmapFullPath);

            // Serialized only after both path rewrites, so DtmInfoXml carries the absolute paths.
            DtmInfoXml = dtmInfoXEle.ToString();
        }

        private void BuildDevIdentInfoXml()
        {
            // Unprefixed path, so these elements must be in no namespace; a missing element is not
            // an error and leaves the fragment empty.
            XElement fdtXEle
                = _dtmConfigXDoc.XPathSelectElement("/Configuration/DeviceTypeInformation/FDT", _xmlNameSpaceManager);
            if (null != fdtXEle)
            {
                DevIdentInfoXml = fdtXEle.ToString();
            }
        }

        #endregion private methods

        #region fields

        /// <summary>
        /// Loaded by Initialize and read again by GetImagePath, after the icon and bitmap paths in
        /// it have been rewritten.
        /// </summary>
        private XDocument _dtmConfigXDoc;

        private readonly XmlNamespaceManager _xmlNameSpaceManager = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Directory of the assembly that contains this class, not the process working directory;
        /// every relative image path is resolved against it.
        /// </summary>
        private readonly string _currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        #endregion fields

    }   // class DtmInfoBuilder

}
