/*
 * Holds one device's display state: an integer Id, one of eight DeviceStates with fixed values 0
 * to 7, and tooltip text.
 */
namespace SE.FXM.UtilityLib.DiagonosisInteractionModel
{
    public class DeviceStateInformation
    {
        public enum DeviceStates
        {
            NotUsed = 0,
            Run = 1,
            Ready = 2,
            Err = 3,
            Fault = 4,
            Disable = 5,
            Stop = 6,
            Disconnect = 7
        }

        public int Id { get; set; }


        public DeviceStates DeviceState { get; set; }

        public string DeviceTooptip { get; set; }
    }

}
