/*
 * Checks that the audit trail handler collects events and hands them to the caller's service as
 * FDT audit trail XML. A recording service keeps each string it receives. The test adds a
 * function, a device status and a variable event, then signals twice. It parses the first signal
 * to check the root, the order of the events and their attributes, and the second to show that the
 * list was emptied by the first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib.AuditTrail;
using Xunit;

namespace SE.FXM.UtilityLib.Tests
{
    public class AuditTrailTests
    {
        /// <summary>
        /// Keeps every XML string the handler signals, in call order, so both signals can be
        /// inspected.
        /// </summary>
        private class RecordingAuditTrailService : IAuditTrailService
        {
            public readonly List<string> Signals = new List<string>();

            public void SignalAuditTrailEvent(string auditTrailContent)
            {
                Signals.Add(auditTrailContent);
            }
        }

        [Fact]
        public void SignalSendsEventsInOrderAndEmptiesTheList()
        {
            var service = new RecordingAuditTrailService();
            var handler = new AuditTrailHandler();
            handler.Initialize(service);
            handler.AddFunctionEvent("Download");
            handler.AddDeviceStatusEvent("Online");
            handler.AddVariableEvent("Speed", "1", "2");

            handler.SignalAuditTrailEvent();
            // Nothing is added between the two signals, so the second must give an FDT root with
            // no children.
            handler.SignalAuditTrailEvent();

            // Elements are named in the audit trail schema namespace, while their attributes are
            // in the FDT data types namespace.
            XNamespace audit = "x-schema:DTMAuditTrailSchema.xml";
            XNamespace fdt = "x-schema:FDTDataTypesSchema.xml";
            var root = XDocument.Parse(service.Signals[0]).Root;
            Assert.Equal(audit + "FDT", root.Name);
            // Each AuditTrailEvent must hold exactly one detail element; Single throws and fails
            // the test otherwise.
            var details = root.Elements(audit + "AuditTrailEvent").Select(e => e.Elements().Single()).ToList();
            Assert.Equal("Download", (string)details[0].Attribute(fdt + "display"));
            Assert.Equal("Online", (string)details[1].Attribute(fdt + "statusFlag"));
            Assert.Equal("Speed", (string)details[2].Attribute(fdt + "name"));
            // The old value sits under ChangedFrom and the new one under ChangedTo, each in the
            // display attribute of an AuditTrailVariable.
            Assert.Equal("1", (string)details[2].Element(audit + "ChangedFrom").Element(audit + "AuditTrailVariable").Attribute(fdt + "display"));
            Assert.Equal("2", (string)details[2].Element(audit + "ChangedTo").Element(audit + "AuditTrailVariable").Attribute(fdt + "display"));
            Assert.Empty(XDocument.Parse(service.Signals[1]).Root.Elements());
        }
    }
}
