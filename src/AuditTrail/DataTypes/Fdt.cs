/*
 * Root FDT element of an audit trail document in the x-schema:DTMAuditTrailSchema.xml namespace,
 * listing AuditTrailEvent elements in order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SE.FXM.UtilityLib.AuditTrail.DataTypes
{
    [Serializable]
    [XmlRoot(ElementName = "FDT", Namespace = "x-schema:DTMAuditTrailSchema.xml", IsNullable = false)]
    public class Fdt
    {
        [XmlElement("AuditTrailEvent", IsNullable = false)]
        public List<AuditTrailEvent> AuditTrailEvents { get; set; }

        public Fdt()
        {
            // Created here so AuditTrailHandler can add events without a null check.
            AuditTrailEvents = new List<AuditTrailEvent>();
        }
    }
}
