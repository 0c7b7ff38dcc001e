// Stand-in for the outside parameter framework MmSoftware.DtmManager: the device specific
// parameter types.
using MmSoftware.DtmManager.Parameter.Types;

namespace MmSoftware.DtmManager.Parameter.SEFXMParameters
{
    public interface ICetControlParaProperty
    {
        bool LockedForChange { get; }
    }

    public class ConfigVariableOfflineParameter : OfflineParameter<string>
    {
        public ConfigVariableOfflineParameter() : base(string.Empty) { }
    }

    /// <summary>
    /// A CET control parameter that is locked for change shows disabled.
    /// </summary>
    public class CetControlOfflineParameter : StringOfflineParameter, ICetControlParaProperty
    {
        public bool LockedForChange { get; set; }
    }
}
