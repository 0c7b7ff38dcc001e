namespace SE.FXM.Interop.Interfaces
{
    /// <summary>
    /// Implemented by the caller: receives the FDT audit trail XML.
    /// </summary>
    public interface IAuditTrailService
    {
        void SignalAuditTrailEvent(string auditTrailContent);
    }
}
