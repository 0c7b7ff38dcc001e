/*
 * Wraps a list of slave devices; the list is created once with the object and the property always
 * returns that same instance.
 */
using System;
using System.Collections.Generic;

namespace SE.FXM.UtilityLib.ConfigModel
{
    [Serializable]
    public class SlaveDeviceList
    {
        private readonly List<SlaveDevice> _slaveDevices = new List<SlaveDevice>();

        public List<SlaveDevice> SlaveDevices
        {
            get { return _slaveDevices; }
        }
    }
}
