/*
 * Numbers the control actions with fixed, distinct integer ids from 0 to 3.
 */
using System;

namespace SE.FXM.UtilityLib
{
    public class ControlActionIds
    {
        public const Int32 ActionDefaultVariableName = 0;

        public const Int32 ActionEnforeSecurity = 1;

        public const Int32 ActionUnlockSecurity = 2;

        public const Int32 ActionReset = 3;
    }
}
