// Stand-in for the outside parameter framework MmSoftware.DtmManager: a text that is either
// translated by its token or given as a constant.
namespace MmSoftware.DtmManager.Globalization
{
    public class ResourceToken
    {
        /// <summary>
        /// A token to translate.
        /// </summary>
        public ResourceToken(string token)
        {
            Token = token;
        }

        /// <summary>
        /// A constant text that is shown as it is.
        /// </summary>
        public static ResourceToken Constant(string value)
        {
            return new ResourceToken(null) { IsConstant = true, ConstantValue = value };
        }

        public string Token { get; private set; }

        public bool IsConstant { get; private set; }

        public string ConstantValue { get; private set; }
    }
}
