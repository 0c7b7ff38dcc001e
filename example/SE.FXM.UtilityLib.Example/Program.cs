// Uses the library as a caller does and prints each result.
using System;
using System.Collections.Generic;
using MmSoftware.DtmManager.Globalization;
using MmSoftware.DtmManager.Parameter.ParameterAccess;
using MmSoftware.DtmManager.Parameter.Types;
using SE.FXM.Interop.Interfaces;
using SE.FXM.UtilityLib.AuditTrail;

namespace SE.FXM.UtilityLib.Example
{
    /// <summary>
    /// Gives the English text for each token below. A token with no entry comes back unchanged, so
    /// a missing text shows the raw token instead of failing.
    /// </summary>
    internal class EnglishLanguageSupport : ILanguageSupport
    {
        /// <summary>
        /// The {0} and {1} in the range message are left for the view data builder to fill with the
        /// minimum and maximum. ParameterTests expects "between 0 and 10" for a byte whose maximum
        /// is 10.
        /// </summary>
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>
        {
            { "Label_Speed", "Speed" },
            { "Label_Mode", "Mode" },
            { "Mode_Auto", "Automatic" },
            { "Mode_Manual", "Manual" },
            { "Validation_ValueOutOfRange", "The value must lie between {0} and {1}." }
        };

        public string GetNlsString(string token)
        {
            string text;
            return _texts.TryGetValue(token, out text) ? text : token;
        }
    }

    internal class ConsoleAuditTrailService : IAuditTrailService
    {
        public void SignalAuditTrailEvent(string auditTrailContent)
        {
            Console.WriteLine("Audit trail:");
            Console.WriteLine(auditTrailContent);
        }
    }

    internal static class Program
    {
        private static void Main()
        {
            // The settings reader and the DTM info builder both read the same Settings.xml.
            var settings = new DtmSettingsReader("Settings.xml");
            var identity = settings.GetDeviceIdentityInfo();
            Console.WriteLine("Device: {0}, vendor {1}, type {2}, serial number {3}",
                identity.ProductName, identity.VendorId, identity.DeviceType, identity.SerialNumber);

            var dtmInfo = new DtmInfoBuilder();
            dtmInfo.Initialize("Settings.xml");
            Console.WriteLine("DTM information:");
            Console.WriteLine(dtmInfo.DtmInfoXml);

            var layout = new LayoutDescriptionBuilder();
            layout.BeginNavigationArea(false);
            // The navigation entry and the generic view share ViewIds.ViewGeneral, and that shared
            // id is what links the entry to the view. The layout test reads it back as
            // assignedApplicationViewId.
            layout.AddNavigationAreaEntry("General", ViewIds.ViewGeneral);
            layout.BeginApplicationArea();
            var view = layout.BeginGenericView(ViewIds.ViewGeneral, "General", LayoutManager.SingleColumnLayout);
            // Each control is added to the view by ref. The last two numbers are the x and y of
            // its Location, so these three controls stack in column 0, rows 0 to 2.
            layout.AddFdtCaptionControl(ref view, "Drive", "caption", 0, 0);
            layout.AddSeNumericUpDownControl(ref view, "Speed", "speed", "rpm", 0, 1);
            layout.AddSeComboBoxControl(ref view, "Mode", "mode", 0, 2);
            Console.WriteLine("Layout description:");
            Console.WriteLine(layout);

            var languageSupport = new EnglishLanguageSupport();
            // The provider is a shared singleton, and the parameters it adds are kept by id in
            // this access.
            IParameterAccess access = new OfflineParameterAccess();
            // "Int" makes an IntOfflineParameter, but the result is typed IParameter, hence the
            // casts. The label is a token to translate, while the unit is a constant that is shown
            // as it is.
            var speed = ParameterProvider.Instance.AddParameter(ref access, "speed", "Int");
            ((IntOfflineParameter)speed).Label = new ResourceToken("Label_Speed");
            ((IntOfflineParameter)speed).Unit = ResourceToken.Constant("rpm");
            ParameterProvider.Instance.SetValue(ref speed, 1500);
            // The enumeration value is never set, so it stays 0 and selects the Mode_Auto entry.
            // The printed value should then be "Automatic".
            var mode = (EnumerationOfflineParameter)ParameterProvider.Instance.AddParameter(ref access, "mode", "Enumeration");
            mode.Label = new ResourceToken("Label_Mode");
            mode.Entries.Add(new EnumerationEntry { Caption = new ResourceToken("Mode_Auto"), Value = 0 });
            mode.Entries.Add(new EnumerationEntry { Caption = new ResourceToken("Mode_Manual"), Value = 1 });
            Console.WriteLine("View data:");
            // Gives one ControlData per parameter, in the array's order.
            Console.WriteLine(new ViewDataBuilder(languageSupport).GetViewData(new[] { speed, mode }, true));

            // Initialize must get the service before signalling. Signalling sends every collected
            // event as one FDT XML and empties the list, as the audit trail test shows.
            var auditTrail = new AuditTrailHandler();
            auditTrail.Initialize(new ConsoleAuditTrailService());
            auditTrail.AddVariableEvent("speed", "0", "1500");
            auditTrail.SignalAuditTrailEvent();
        }
    }
}
