namespace SE.FXM.Interop.Interfaces
{
    /// <summary>
    /// Implemented by the caller: gives the current DTMInfo XML.
    /// </summary>
    public interface IDtmInfoProvider
    {
        string GetDtmInfo();
    }
}
