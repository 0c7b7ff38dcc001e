/*
 * Adds nothing to the text control but gives it a distinct type.
 */
using System.Runtime.InteropServices;

namespace SE.FXM.UtilityLib.XmlEntities.FdtControls
{
    [ComVisible(false)]
    public class FdtPackedAsciiControlInfo : FdtTextControlInfo
    {
    }
}
