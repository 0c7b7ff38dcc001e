/*
 * Wraps one AuditTrailVariable in a child element; AuditTrailHandler uses this shape for both old
 * and new values.
 */
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    public class AuditTrailVariableDataInformation
    {
        [XmlElement]
        public AuditTrailVariable AuditTrailVariable { get; set; }
    }
}
