/*
 * Two integer-backed enums; LayoutValidator members after numericRange take implicit values 1 to
 * 3.
 */
namespace SE.FXM.UtilityLib
{
    public enum LayoutManager : int
    {
        SingleColumnLayout = 0,
        DummyLayout = 1
    }

    public enum LayoutValidator : int
    {
        numericRange = 0,
        numericRange_double,
        numericRange_bin,
        numericRange_hex
    }
}
