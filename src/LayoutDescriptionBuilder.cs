using System;
using System.Collections.Generic;
using System.Text;
using SE.FXM.UtilityLib.XmlEntities.FdtControls;
using System.Xml.Serialization;
using SE.FXM.UtilityLib.XmlEntities.SeControls;
namespace SE.FXM.UtilityLib
{
    public class LayoutDescriptionBuilder
    {

        readonly UiLayoutDescriptionInfo _layoutDescriptionInfo = new UiLayoutDescriptionInfo();

        #region Navigation Area


        /// <summary>
        /// In dieser Methode wird der Navigationsbereich mit einer leeren Eintragsliste angelegt.
        /// </summary>
        /// <param name="hide">In bestimmten Zeitpunkt Navigation Area in Startcenter auszublenden.</param>
        public void BeginNavigationArea(bool hide)
        {
            _layoutDescriptionInfo.NavigationArea = new NavigationAreaInfo { Hide = hide.ToString(), Entries = new List<EntryInfo>() };
        }
        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu Navigations-Widget (NavigationArea-Schema).
        /// </summary>
        /// <param name="label">Label als Name des Widgets wird hier eingetragen. </param>
        /// <param name="assignedApplicationViewId">Zugeordnete Application View ID </param>
        public EntryInfo AddNavigationAreaEntry(string label, string assignedApplicationViewId)
        {
            var entryInfo = new EntryInfo
            {
                Label = label,
                AssignedApplicationViewId = assignedApplicationViewId
            };
            _layoutDescriptionInfo.NavigationArea.Entries.Add(entryInfo);
            return entryInfo;
        }
        
        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu Navigations-Widget (NavigationArea-Schema).
        /// </summary>
        /// <param name="parentEntryInfo">Übergeordnet Item </param>
        /// <param name="label">Label als Name des Widgets wird hier eingetragen. </param>
        /// <param name="assignedApplicationViewId">Zugeordnete Application View ID </param>
        public EntryInfo AddNavigationAreaSlaveEntry(ref EntryInfo parentEntryInfo, string label, string assignedApplicationViewId)
        {
            var entryInfo = new EntryInfo
            {
                Label = label,
                AssignedApplicationViewId = assignedApplicationViewId
            };
            if (parentEntryInfo.Entries == null)
            {
                parentEntryInfo.Entries = new List<EntryInfo>();
            }
            parentEntryInfo.Entries.Add(entryInfo);

            return entryInfo;
        }

        #endregion

        #region Application Area

        /// <summary>
        /// In dieser Methode wird der Anwendungsbereich mit aktivierten Icon-Tooltips angelegt.
        /// </summary>
        public void BeginApplicationArea()
        {

            var applicationAreaInfo = new ApplicationAreaInfo { EnableIconTooltip = true };
            _layoutDescriptionInfo.ApplicationArea = applicationAreaInfo;

        }

        /// <summary>
        /// In dieser Methode wird ein Tab-Container angelegt und dem Anwendungsbereich hinzugefügt.
        /// </summary>
        /// <param name="viewId">Das Attribut id ist der eindeutige Bezeichner, der einer Ansicht innerhalb des Anwendungsbereichs zugewiesen wird.</param>
        /// <param name="label">Label ist der Titel der Registerkarte innerhalb der UI</param>
        public TabbedViewInfo BeginTabbedContainer(string viewId, string label)
        {

            var tabbedView = new TabbedViewInfo { ViewId = viewId, Label = label };

            if (_layoutDescriptionInfo.ApplicationArea.ApplicationViews == null)
            {
                _layoutDescriptionInfo.ApplicationArea.ApplicationViews = new List<ViewLayoutInfo>();
            }
            _layoutDescriptionInfo.ApplicationArea.ApplicationViews.Add(tabbedView);
            return tabbedView;
        }

        /// <summary>
        /// In dieser Methode wird ein generisches Widget angelegt und dem Anwendungsbereich hinzugefügt.
        /// ein generisches Widget stellt eine typische Bedienoberfläche wie in einem Standard parameter widget dar.
        /// </summary>
        /// <param name="viewId">Das Attribut id ist der eindeutige Bezeichner, der einer Ansicht innerhalb des Anwendungsbereichs zugewiesen wird.</param>
        /// <param name="label">der Titel der Registerkarte innerhalb der UI</param>
        /// <param name="layoutManager">Das Attribut {layoutManger=\"grid\"} muss angegeben werden, um das generische Widget korrekt anzuzeigen. </param>
        public GenericViewInfo BeginGenericView(string viewId, string label, LayoutManager layoutManager)
        {

            var genericViewInfo = new GenericViewInfo
            {
                ViewId = viewId,
                Label = label,
                LayoutManager = layoutManager.ToString()
            };


            if (_layoutDescriptionInfo.ApplicationArea.ApplicationViews == null)
            {
                _layoutDescriptionInfo.ApplicationArea.ApplicationViews = new List<ViewLayoutInfo>();
            }
            _layoutDescriptionInfo.ApplicationArea.ApplicationViews.Add(genericViewInfo);
            return genericViewInfo;
        }

        /// <summary>
        /// In dieser Methode wird ein generisches Widget angelegt und dem angegebenen Tab-Container hinzugefügt.
        /// ein generisches Widget stellt eine typische Bedienoberfläche in einem tab-Container dar
        /// </summary>
        /// <param name="tabbedView">das generische Widget soll im angegebenen tab-Container eingefügt werden.</param>
        /// <param name="viewId">Das Attribut id ist der eindeutige Bezeichner, der einer Ansicht innerhalb des Anwendungsbereichs zugewiesen wird.</param>
        /// <param name="label">der Titel der Registerkarte innerhalb der UI</param>
        /// <param name="layoutManager">Das Attribut {layoutManger=\"grid\"} muss angegeben werden, um das generische Widget korrekt anzuzeigen. </param>

        public GenericViewInfo AddGenericView(ref TabbedViewInfo tabbedView, string viewId, string label, LayoutManager layoutManager)
        {

            var genericViewInfo = new GenericViewInfo
            {
                ViewId = viewId,
                Label = label,
                LayoutManager = layoutManager.ToString()
            };


            if (tabbedView.TabbedViews == null)
            {
                tabbedView.TabbedViews = new List<ViewLayoutInfo>();
            }
            tabbedView.TabbedViews.Add(genericViewInfo);

            return genericViewInfo;
        }

        #region FDT- Controls

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu generischen Widget Schema
        /// FDT captioncontrol is a static text control, you can enter your text as a string without any UI-functionality
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public FdtCaptionControlInfo
            AddFdtCaptionControl(ref GenericViewInfo genericViewInfo, string label, string tag,
                                 int locationX, int locationY)
        {
            var fdtCaptionControlInfo = new FdtCaptionControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(fdtCaptionControlInfo);

            return fdtCaptionControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu generischen Widget Schema
        /// FDT StaticTextControl is not editable static text field with possibility to horizontal align the text.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public FdtStaticTextControlInfo AddFdtStaticTextControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var fdtStaticTextControlInfo = new FdtStaticTextControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(fdtStaticTextControlInfo);

            return fdtStaticTextControlInfo;

        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu generischen Widget Schema
        /// FDT IpAddress Control ist ein (IP-Adress)feld mit voreingestelltem Format und bekommt Input des Systemparameter Objekts.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public FdtIpAddressControlInfo AddFdtIpAddressControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var fdtIpAddressControlInfo = new FdtIpAddressControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };

            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }

            genericViewInfo.FdtControls.Add(fdtIpAddressControlInfo);

            return fdtIpAddressControlInfo;

        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// LedView ist die gemeinsame Basis für alle Diagnostic-Controls zur Darstellung des Status.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SELedViewXmlEntity AddSeLedViewControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seLedViewXmlEntity = new SELedViewXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seLedViewXmlEntity);

            return seLedViewXmlEntity;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SESlaveListDataGridView ist ein konfiguriertes Slave-List-DataGridView
        /// seitenaufgaben: Stellt die Adresse, Device Name, Vendor, Device Type, version
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SESlaveListDataGridViewXmlEntity AddSeSlaveListDataGridView(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seSlaveListDataGridViewXmlEntity = new SESlaveListDataGridViewXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seSlaveListDataGridViewXmlEntity);

            return seSlaveListDataGridViewXmlEntity;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// ein Property Grid Widget ist ein Steuerelement, in dem Sie Eigenschaftsdaten bearbeiten können. 
        /// </summary>
        /// <param name="genericViewInfo">register </param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SEDiagnosisPropertyGridXmlEntity AddSeDiagnosisPropertyGrid(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seDiagnosisPropertyGridXmlEntity = new SEDiagnosisPropertyGridXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seDiagnosisPropertyGridXmlEntity);

            return seDiagnosisPropertyGridXmlEntity;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// Slave List Legend Widget bietet eine einfache Möglichkeit, Statussymbol, Text oder Locales Fehlercode dem Standard für fehlerhafte Geräte hinzuzufügen.
        /// </summary>
        /// <param name="genericViewInfo">register </param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        /// <param name="dataSource">Datenquelle des Legend-Widgets.</param>
        public SeSlaveListLegendControlXmlEntity AddSeSlaveListLegendControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY, string dataSource)
        {
            var seSlaveListLegendControlXmlEntity = new SeSlaveListLegendControlXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY },
                DataSource = dataSource
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seSlaveListLegendControlXmlEntity);

            return seSlaveListLegendControlXmlEntity;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SENumericUpDown ist ein konfiguriertes Widget zur Anzeige und Bearbeitung von Numeric-parametern.
        /// </summary>
        /// <param name="genericViewInfo">register </param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="unit">Einheit-Name; wird derzeit nicht übernommen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeNumericUpDownControlInfo AddSeNumericUpDownControl(ref GenericViewInfo genericViewInfo, string label, string tag, string unit, int locationX, int locationY)
        {
            var seNumericUpDownControlInfo = new SeNumericUpDownControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seNumericUpDownControlInfo);

            return seNumericUpDownControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// FDT ComboBox Control ist ein Aufklappmenu, das an den Parametern anhängt, die die Werte haben. 
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public FdtComboBoxControlInfo AddFdtComboBoxControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var fdtComboBoxControlInfo = new FdtComboBoxControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(fdtComboBoxControlInfo);

            return fdtComboBoxControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SE Text Control stellt den Input hat String Parameters näher. 
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeTextControlInfo AddSeTextControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seTextControlInfo = new SeTextControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seTextControlInfo);

            return seTextControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// FDT ButtonControl stellt einen Button, wenn sein Aktion-ID gültig ist.
        /// </summary>
        /// <param name="genericViewInfo"> register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="actionId">Zahl </param>
        /// <param name="tooltip">Ergänzung der angesagten Information</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public FdtButtonControlInfo AddFdtButtonControl(
            ref GenericViewInfo genericViewInfo, string label, string tag, int actionId, string tooltip, int locationX, int locationY)
        {
            var fdtButtonControlInfo = new FdtButtonControlInfo
            {
                Label = label,
                Tag = tag,
                ActionId = actionId,
                Tooltip = tooltip,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(fdtButtonControlInfo);

            return fdtButtonControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SE Combobox Control stellt das Aufklappmenu für Prozess-Input oder Ereignis parameters dar.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeComboBoxControlInfo AddSeComboBoxControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seComboBoxControlInfo = new SeComboBoxControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seComboBoxControlInfo);

            return seComboBoxControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// EditableComboBoxControl kann Kombomenu in Textfeld aktualisieren.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeEditableComboBoxControlInfo AddSeEditableComboBoxControl(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seEditableComboBoxControlInfo = new SeEditableComboBoxControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seEditableComboBoxControlInfo);

            return seEditableComboBoxControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SE Bit Enumerated Control ist ein BitEnumerated Control, das einen Bitfehler darstellt
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeBitEnumeratedControlInfo AddSeBitEnumeratedControlInfo(ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seBitEnumeratedControlInfo = new SeBitEnumeratedControlInfo
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seBitEnumeratedControlInfo);

            return seBitEnumeratedControlInfo;
        }

        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SE Variable Control stellt den Variablen-Editor dar.
        /// Die Ein- und Ausgangsgrößen werden als TotalSize im Format "Input:..,InputBit:..,Output:..,OutputBit:.." abgelegt.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="inputByteSize">Byte Größe</param>
        /// <param name="inputBitSize">Bit Größe</param>
        /// <param name="outputByteSize">Byte Größe</param>
        /// <param name="outputBitSize">Bit Größe</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeVariableEditorXmlEntity AddSeIoListControl(ref GenericViewInfo genericViewInfo, string label, string tag, uint inputByteSize, uint inputBitSize, uint outputByteSize, uint outputBitSize, int locationX, int locationY)
        {
            var seIoListControlInfo = new SeVariableEditorXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };
            var strBuilder = new StringBuilder();
            strBuilder.AppendFormat("Input:{0},InputBit:{1},Output:{2},OutputBit:{3}", inputByteSize, inputBitSize, outputByteSize, outputBitSize);
            seIoListControlInfo.TotalSize = strBuilder.ToString();


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seIoListControlInfo);

            return seIoListControlInfo;
        }


        /// <summary>
        /// Diese Methode dient zum Hinzufügen zu der generischen Widget Schema
        /// SE Device List Control stellt die ADR, Device Name, Device Type, vendor Name dar.
        /// </summary>
        /// <param name="genericViewInfo">register</param>
        /// <param name="label">Label ist der Name des konfigurierbaren Parameters</param>
        /// <param name="tag">Tag als textliche oder numerische Bezeichnung eines Elements wird hier eingetragen.</param>
        /// <param name="locationX">Lage als X-Achse des Layouts wird hier eingetragen </param>
        /// <param name="locationY">Lage als Y-Achse des Layouts wird hier eingetragen </param>
        public SeDeviceListXmlEntity AddSeDeviceListControl(
            ref GenericViewInfo genericViewInfo, string label, string tag, int locationX, int locationY)
        {
            var seDeviceListXmlEntity = new SeDeviceListXmlEntity
            {
                Label = label,
                Tag = tag,
                Location = new LocationInfo { LocationX = locationX, LocationY = locationY }
            };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }

            genericViewInfo.FdtControls.Add(seDeviceListXmlEntity);
            return seDeviceListXmlEntity;
        }

        public SeAuthedAddressListXmlEntity AddSeAuthedAddressListControl(ref GenericViewInfo genericViewInfo, string label, string tag,
                                                                           int locationX, int locationY)
        {
            var seAuthedAddressListXmlEntity = new SeAuthedAddressListXmlEntity
                {
                    Label = label,
                    Tag = tag,
                    Location = new LocationInfo {LocationX = locationX, LocationY = locationY}
                };


            if (genericViewInfo.FdtControls == null)
            {
                genericViewInfo.FdtControls = new List<FdtControlInfo>();
            }
            genericViewInfo.FdtControls.Add(seAuthedAddressListXmlEntity);

            return seAuthedAddressListXmlEntity;
        }

        #endregion

        #endregion


        public override string ToString()
        {
            return FxmXmlSerializer.Serialize(_layoutDescriptionInfo);
        }
    }
}
