/*
 * Gets the current user's role by deserializing the DtmInfo XML returned by the injected provider
 * into DtmInfo, then parsing its UserLevel text into the UserRole enum.
 */
using System;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;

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
            var gatewayDtmInfo = (DtmInfo) FxmXmlSerializer.Deserialize(typeof (DtmInfo), _dtmInfoProvider.GetDtmInfo());
            // The parse ignores case, so "admin" matches a member named Admin. A null or
            // unrecognised level throws instead of falling back to a default role.
            return (UserRole)Enum.Parse(typeof(UserRole), gatewayDtmInfo.UserLevel,true);
        }
    }
}
