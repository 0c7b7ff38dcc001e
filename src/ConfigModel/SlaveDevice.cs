/*
 * Serializable record describing one slave device: its numeric address plus name, vendor, type and
 * version strings.
 */
using System;

namespace SE.FXM.UtilityLib.ConfigModel
{
    /// <summary>
    /// Devices type
    /// </summary>
    [Serializable]
    public class SlaveDevice
    {
        /// <summary>
        /// Unsigned, so a negative address cannot be stored.
        /// </summary>
        public uint Address { get; set; }
        public string DeviceName { get; set; }
        public string Vendor { get; set; }
        public string DeviceType { get; set; }
        public string Version { get; set; }
    }
}
