/*
 * Marks an IP address parameter control; it adds no members and serializes exactly like
 * FdtParameterControlInfo.
 */
using System.Runtime.InteropServices;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtIpAddressControlInfo : FdtParameterControlInfo
    {
    }
}
