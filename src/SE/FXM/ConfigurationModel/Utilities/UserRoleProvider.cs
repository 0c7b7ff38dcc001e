using System;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib;

namespace SE.FXM.ConfigurationModel.Utilities
{
    public class UserRoleProvider
    {
        private readonly IDtmInfoProvider _dtmInfoProvider;

        public UserRoleProvider(IDtmInfoProvider dtmInfoProvider)
        {
            _dtmInfoProvider = dtmInfoProvider;
        }

        public UserRole GetUserRole()
        {
            var gatewayDtmInfo = (GatewayDtmInfo) FxmXmlSerializer.Deserialize(typeof (GatewayDtmInfo), _dtmInfoProvider.GetDtmInfo());
            var userRole = (UserRole)Enum.Parse(typeof(UserRole), gatewayDtmInfo.UserLevel,true);
            return userRole;
        }
    }
}
