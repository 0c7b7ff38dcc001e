/*
 * Collects audit trail events in memory and sends them in one batch. The Add methods append
 * function, device status and variable change entries in call order. SignalAuditTrailEvent
 * serializes the whole list under an FDT root, passes the XML string to the injected service and
 * empties the list. Initialize must be called before the first signal, since the service field
 * stays null until then.
 */
using System.Xml.Serialization;

using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib.AuditTrail.DataTypes;

namespace SE.FXM.UtilityLib.AuditTrail
{
    /// <summary>
    /// This class handles the AuditTrail writing into the devices.
    /// </summary>
    public class AuditTrailHandler
    {
        /// <summary>
        /// Single buffer reused across signals: the reference is readonly, but its event list is
        /// cleared after each signal.
        /// </summary>
        private readonly Fdt _auditTrailInfo;
        /// <summary>
        /// Prefix mapping handed to FxmXmlSerializer on every signal.
        /// </summary>
        private XmlSerializerNamespaces _auditTrailNameSpaces;
        private IAuditTrailService _auditTrailService;

        /// <summary>
        /// Constructor
        /// </summary>
        public AuditTrailHandler()
        {
            _auditTrailInfo = new Fdt();
            InitializeNameSpace();
        }

        public void Initialize(IAuditTrailService auditTrailService)
        {
            _auditTrailService = auditTrailService;
        }

        /// <summary>
        /// This method signals the Device App to trigger the Audit Trail write event, and after that
        /// the Audit Trail info entities are cleared
        /// </summary>
        public void SignalAuditTrailEvent()
        {
            // Serialization happens before the service call. If either throws, the list is not
            // cleared, and the same events are sent again with the next signal.
            var auditTrailContent = FxmXmlSerializer.Serialize(
                _auditTrailInfo, _auditTrailNameSpaces);

            _auditTrailService.SignalAuditTrailEvent(auditTrailContent);

            _auditTrailInfo.AuditTrailEvents.Clear();
        }

        /// <summary>
        /// This method add a new Function Event entry into the audit trail info
        /// entities.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        public void AddFunctionEvent(string functionName)
        {
            var auditTrailFunctionEvent = new AuditTrailFunctionEvent {FunctionName = functionName};

            // The runtime type of EventDetail decides which element name the event is written
            // under.
            _auditTrailInfo.AuditTrailEvents.Add(new AuditTrailEvent {EventDetail = auditTrailFunctionEvent});
        }

        /// <summary>
        /// This method adds a new Device Status event entry into the audit trail info.
        /// </summary>
        /// <param name="statusFlag">Status flag, like Online, Offline.</param>
        public void AddDeviceStatusEvent(string statusFlag)
        {
            var auditTrailDeviceStatusEvent = 
                new AuditTrailDeviceStatusEvent { DeviceStatus = statusFlag };

            _auditTrailInfo.AuditTrailEvents.Add(new AuditTrailEvent { EventDetail = auditTrailDeviceStatusEvent });
        }

        /// <summary>
        /// This method add a new Variable change event into the audit trail info entities.
        /// </summary>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="changedFrom">The old value.</param>
        /// <param name="changedTo">The new value.</param>
        public void AddVariableEvent(string variableName, string changedFrom, string changedTo)
        {
            // Both values get the same nested wrapper shape. The values are not compared, so an
            // unchanged value is still recorded as an event.
            var auditTrailVariableEvent = new AuditTrailVariableEvent
            {
                VariableName = variableName,
                ChangedFrom = new AuditTrailVariableDataInformation
                {
                    AuditTrailVariable = new AuditTrailVariable { VariableValue = changedFrom }
                },
                ChangedTo = new AuditTrailVariableDataInformation
                {
                    AuditTrailVariable = new AuditTrailVariable { VariableValue = changedTo }
                }
            };

            _auditTrailInfo.AuditTrailEvents.Add(new AuditTrailEvent { EventDetail = auditTrailVariableEvent });
        }

        private void InitializeNameSpace()
        {
            _auditTrailNameSpaces = new XmlSerializerNamespaces();
            _auditTrailNameSpaces.Add("fdt", "x-schema:FDTDataTypesSchema.xml");
        }
    }
}
