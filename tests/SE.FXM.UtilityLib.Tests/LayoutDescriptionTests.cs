/*
 * Builds one layout description that uses every control the builder offers and checks it in two
 * ways. The first parses the XML directly for element names, their order and their attributes. The
 * second reads the same XML back through the XML entity deserializer into typed infos. BuildLayout
 * is shared, so both tests look at the same document. The deserializer test also reads small
 * hand-written ViewData and DTMInfo strings.
 */
using System.Linq;
using System.Xml.Linq;
using SE.FXM.UtilityLib;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;
using Xunit;

namespace SE.FXM.UtilityLib.Tests
{
    public class LayoutDescriptionTests
    {
        /// <summary>
        /// Produces a navigation entry with one slave entry, then an application area holding a
        /// tabbed container followed by a generic view with sixteen controls.
        /// </summary>
        private static string BuildLayout()
        {
            var builder = new LayoutDescriptionBuilder();
            builder.BeginNavigationArea(false);
            var general = builder.AddNavigationAreaEntry("General", ViewIds.ViewGeneral);
            // The slave entry is added to the general entry by ref and is expected as a nested
            // Entry element.
            builder.AddNavigationAreaSlaveEntry(ref general, "IP", ViewIds.ViewIpDhcp);
            builder.BeginApplicationArea();
            // The tabbed container is begun before the generic view, so it is application view 0
            // and the generic view is 1.
            var tabs = builder.BeginTabbedContainer("Tabs", "Diagnosis");
            var tabView = builder.AddGenericView(ref tabs, DiagnosisTabIds.CxmStatusTabId, "Status", LayoutManager.SingleColumnLayout);
            // The tag comes from DiagnosisControlTag and is expected to read "CxmStatus_LedView".
            builder.AddSeLedViewControl(ref tabView, "Led", DiagnosisControlTag.CxmStatusLedViewTag, 0, 1);
            var view = builder.BeginGenericView(ViewIds.ViewGeneral, "General", LayoutManager.DummyLayout);
            // x 1 and y 2 are checked later on the Location element; every other control uses 0,
            // 0.
            builder.AddFdtCaptionControl(ref view, "Caption", "caption", 1, 2);
            builder.AddFdtStaticTextControl(ref view, "Static", "static", 0, 0);
            builder.AddFdtIpAddressControl(ref view, "Ip", "ip", 0, 0);
            builder.AddSeSlaveListDataGridView(ref view, "Slaves", "slaves", 0, 0);
            builder.AddSeDiagnosisPropertyGrid(ref view, "Grid", "grid", 0, 0);
            builder.AddSeSlaveListLegendControl(ref view, "Legend", "legend", 0, 0, "legendSource");
            builder.AddSeNumericUpDownControl(ref view, "Numeric", "numeric", "ms", 0, 0);
            builder.AddFdtComboBoxControl(ref view, "Combo", "combo", 0, 0);
            builder.AddSeTextControl(ref view, "Text", "text", 0, 0);
            // ActionReset is expected as actionId "3" in the XML and as ActionReset again after
            // deserializing. "Resets" becomes the tooltip.
            builder.AddFdtButtonControl(ref view, "Reset", "button", ControlActionIds.ActionReset, "Resets", 0, 0);
            builder.AddSeComboBoxControl(ref view, "SeCombo", "secombo", 0, 0);
            builder.AddSeEditableComboBoxControl(ref view, "Editable", "editable", 0, 0);
            builder.AddSeBitEnumeratedControlInfo(ref view, "Bits", "bits", 0, 0);
            // The four numbers are expected to be joined into totalSize as Input, InputBit, Output
            // and OutputBit, in that order. The element is named SeVariableEditor, not after the
            // method.
            builder.AddSeIoListControl(ref view, "Io", "io", 1, 2, 3, 4, 0, 0);
            builder.AddSeDeviceListControl(ref view, "Devices", "devices", 0, 0);
            builder.AddSeAuthedAddressListControl(ref view, "Authed", "authed", 0, 0);
            return builder.ToString();
        }

        [Fact]
        public void LayoutDescriptionHoldsNavigationViewsAndEveryControl()
        {
            var root = XDocument.Parse(BuildLayout()).Root;

            Assert.Equal("UILayoutDescription", root.Name.LocalName);
            var entry = root.Element("NavigationArea").Element("Entry");
            Assert.Equal("ViewGeneral", (string)entry.Attribute("assignedApplicationViewId"));
            Assert.Equal("ViewIpDhcp", (string)entry.Element("Entry").Attribute("assignedApplicationViewId"));

            var area = root.Element("ApplicationArea");
            // BeginApplicationArea takes no argument here, yet the area is expected to carry
            // enableIconTooltip="true".
            Assert.Equal("true", (string)area.Attribute("enableIconTooltip"));
            var tabView = area.Element("TabbedContainer").Element("GenericView");
            Assert.Equal("CxmStatus_LedView", (string)tabView.Element("SELedView").Attribute("tag"));

            var view = area.Element("GenericView");
            Assert.Equal("DummyLayout", (string)view.Attribute("layoutManager"));
            // Element names follow the call order. Their casing differs from the method names in
            // places (SESlaveListDataGridView, SeBitEnumeratedControl), so the list has to match
            // exactly.
            Assert.Equal(new[]
            {
                "FdtCaptionControl", "FdtStaticTextControl", "FdtIPAddressControl", "SESlaveListDataGridView",
                "SEDiagnosisPropertyGrid", "SeSlaveListLegendControl", "SeNumericUpDownControl", "FdtComboBoxControl",
                "SeTextControl", "FdtButtonControl", "SeComboBoxControl", "SeEditableComboBoxControl",
                "SeBitEnumeratedControl", "SeVariableEditor", "SeDeviceList", "SeAuthedAddressList"
            }, view.Elements().Select(e => e.Name.LocalName));
            var location = view.Element("FdtCaptionControl").Element("Location");
            Assert.Equal("1", (string)location.Attribute("x"));
            Assert.Equal("2", (string)location.Attribute("y"));
            Assert.Equal("legendSource", (string)view.Element("SeSlaveListLegendControl").Attribute("dataSource"));
            Assert.Equal("3", (string)view.Element("FdtButtonControl").Attribute("actionId"));
            Assert.Equal("Resets", (string)view.Element("FdtButtonControl").Attribute("tooltip"));
            Assert.Equal("Input:1,InputBit:2,Output:3,OutputBit:4", (string)view.Element("SeVariableEditor").Attribute("totalSize"));
        }

        [Fact]
        public void DeserializerReadsLayoutViewDataAndDtmInfo()
        {
            var deserializer = new XmlEntityDeserializer();

            var layout = deserializer.ReadUiLayoutDescriptionInfo(BuildLayout());
            Assert.Equal("IP", layout.NavigationArea.Entries[0].Entries[0].Label);
            var tabs = Assert.IsType<TabbedViewInfo>(layout.ApplicationArea.ApplicationViews[0]);
            // CxmStatusTabId is expected to read "CXM_Status" as the tab view's id.
            Assert.Equal("CXM_Status", tabs.TabbedViews[0].ViewId);
            var view = Assert.IsType<GenericViewInfo>(layout.ApplicationArea.ApplicationViews[1]);
            // Sixteen matches the sixteen Add calls in BuildLayout. Index 9 is the button, the
            // tenth control added.
            Assert.Equal(16, view.FdtControls.Count);
            var button = Assert.IsType<FdtButtonControlInfo>(view.FdtControls[9]);
            Assert.Equal(ControlActionIds.ActionReset, button.ActionId);

            // The second ControlData has no enabled attribute. EnabledSpecified is what tells a
            // missing attribute apart from one that is false.
            var viewData = deserializer.ReadViewDataInfo(
                "<ViewData id=\"3\"><ControlData tag=\"a\" value=\"5\" enabled=\"true\"/><ControlData tag=\"b\"/></ViewData>");
            Assert.Equal(3, viewData.Id);
            Assert.Equal("5", viewData.ControlData[0].Value);
            Assert.True(viewData.ControlData[0].Enabled);
            Assert.True(viewData.ControlData[0].EnabledSpecified);
            Assert.False(viewData.ControlData[1].EnabledSpecified);

            var dtmInfo = deserializer.ReadDtmStatusInfo("<DTMInfo name=\"Gateway\" userLevel=\"Operator\" isCommunicating=\"true\"/>");
            Assert.Equal("Gateway", dtmInfo.DtmName);
            Assert.Equal("Operator", dtmInfo.UserLevel);
            Assert.True(dtmInfo.IsCommunicating);
        }
    }
}
