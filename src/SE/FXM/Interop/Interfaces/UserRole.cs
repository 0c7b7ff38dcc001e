namespace SE.FXM.Interop.Interfaces
{
    /// <summary>
    /// FDT user levels as given by the userLevel attribute of DTMInfo.
    /// </summary>
    public enum UserRole
    {
        Observer,
        Operator,
        Maintenance,
        PlanningEngineer,
        Administrator,
        OemService
    }
}
