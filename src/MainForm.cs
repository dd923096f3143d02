/*
 * Drives the main window of a time-relay parameter editor. A single DevParSet instance is the
 * shared model: event handlers write into it as the user edits, and ShowInputValues pushes it back
 * into the controls after a file open, an upload or a reset. Static tables map each operating mode
 * to the time values t1..t4 it uses, and each time unit to its value range and step; the handlers
 * use them to enable controls and set spinner limits. Files go through XmlFileParser in a 2.0 or
 * 4.0 layout, device transfers through modal DownloadUploadForm dialogs, and printing through
 * PrintClass. _disabledInputControls must be set while code fills the controls, so handlers
 * neither write back into the model nor mark the document changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;


namespace ZeitrelaisKonfigurator
{
    public partial class MainForm : Form
    {
        //********************************************************************
        //***
        //***      Private Constants
        //***
        //********************************************************************
        public const int noXmlFileCrc = -1;
        /// <summary>
        /// Time units in the same order as the items of the t1..t4 unit combos. The selected combo
        /// index picks an entry, and that entry's unitID is what gets stored in the parameter set.
        /// Each entry carries its display text plus the minimum, maximum and step that also appear
        /// in txLimits. The last entry has a zero range; t3 and t4 always list it, while t1 and t2
        /// list it only for the watchdog mode (see initializeTimeValuesforOPModes).
        /// </summary>
        static timeValueUnit[] timeValueUnits = new timeValueUnit[]
        {
            new timeValueUnit( en_timeUnits.ms50ms, "ms (Range: 50 ms ... 990 ms; Incr: +/- 10 ms)", 50, 990, 10 ),
            new timeValueUnit( en_timeUnits.ms1s,   "ms (Range: 1 s ... 9,9 s; Incr: +/- 100 ms)", 1000, 9900, 100 ),
            new timeValueUnit( en_timeUnits.s10s,   "s (Range: 10 s ... 99 s; Incr: +/- 1 s)", 10, 99, 1 ),
            new timeValueUnit( en_timeUnits.s100s,  "s (Range: 100 s ... 24 h; Incr: +/- 10 s)", 100, 86400, 10 ),
            new timeValueUnit( en_timeUnits.h1h,    "h (Range: 1 h ... 1152 h; Incr: +/- 1 h)", 1, 1152, 1 ),
            new timeValueUnit( en_timeUnits.zero,   "- (Range: 0 s ... 0 s; Incr: +/- 0 s)", 0, 0, 0 ),
        };
        /// <summary>
        /// Minimum, maximum and increment for the value spinner, one row per time unit.
        /// txUnitCB_SelectedIndexChanged indexes this table by unitID, not by combo index, so the
        /// rows must follow the numeric order of en_timeUnits. Example: the fourth row gives 100
        /// ... 86400 in steps of 10, that is 100 s up to 24 h. The last row's zero increment makes
        /// that handler disable the spinner.
        /// </summary>
        static decimal[][] txLimits = new decimal[][]
        {
            new decimal[]{ 50, 990, 10 },
            new decimal[]{ 1000, 9900, 100 },
            new decimal[]{ 10, 99, 1 },
            new decimal[]{ 100, 86400, 10 },
            new decimal[]{ 1, 1152, 1 },
            new decimal[]{ 0, 0, 0 }
        };
        /// <summary>
        /// Which of t1, t2, t3, t4 an operating mode uses. There is one row per opModeCB item, in
        /// the same order, and one column per time value. Rows are indexed by the plain combo
        /// index, so the cold-start flag (64) must be removed before a lookup. Example: row 5, the
        /// clock generator starting with an impulse, enables t1 to t3 and leaves t4 off.
        /// </summary>
        static bool[][] txEnable = new bool[][]
        {
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayOff
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayOn
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayMake
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayBreak
            new bool[]{ true,  true,  true,  true }, // en_operatingModes.timingDebouncedImpulse
            new bool[]{ true,  true,  true,  false }, // en_operatingModes.timingTimerImpulse
            new bool[]{ true,  true,  true,  false }, // en_operatingModes.timingTimerPause
            new bool[]{ false, false, false, false }, // en_operatingModes.timingImpulseSwitch
            new bool[]{ true,  true,  false, false }, // en_operatingModes.timing2StepDelay
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionRising
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionFalling
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionEither
            new bool[]{ true,  true,  true,  true }  // en_operatingModes.watchdog
        };
        //Version 1.00 - 3.00 from ZR_Konfigurator 1.5.1.2
        static bool[][] txEnableOld = new bool[][]
        {
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayOff
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayOn
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayMake
            new bool[]{ true,  false, false, false }, // en_operatingModes.timingRelayBreak
            new bool[]{ true,  true,  false, false }, // en_operatingModes.timingDebouncedImpulse
            new bool[]{ true,  true,  true,  false }, // en_operatingModes.timingTimerImpulse
            new bool[]{ true,  true,  true,  false }, // en_operatingModes.timingTimerPause
            new bool[]{ false, false, false, false }, // en_operatingModes.timingImpulseSwitch
            new bool[]{ true,  true,  false, false }, // en_operatingModes.timing2StepDelay
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionRising
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionFalling
            new bool[]{ true,  false, false, false }, // en_operatingModes.edgeDetectionEither
        };
        //********************************************************************
        //***
        //***      Interface / Properties
        //***
        //********************************************************************
        /// <summary>
        /// ... the last XML template file used
        /// </summary>
        public static int ltrTemplateVersion = 40;
        /// <summary>
        /// ... the firmware version of the TRC reported by uploading
        /// </summary>
        public static UInt16 firmwareVersion = 0000;
        /// <summary>
        /// ... opened path and file name
        /// </summary>
        public string OpenedPathName
        {
            // Empty until a file has been opened or saved under a name; the close handler empties
            // it again.
            get { return _openedPathName; }
        }
        /// <summary>
        /// ... Global notes as opened from file or typed
        /// </summary>
        public string GlobalNote
        {
            // Reads the text box directly, so the value includes unsaved typing.
            get { return globalNoteTB.Text; }
        }
        /// <summary>
        /// ... cyclic redundancy checksum of XML file
        /// </summary>
        public string XmlFileCRC
        {
            // Returns the displayed text, such as "0x1A", or an empty string when no checksum is
            // shown; it is not a number.
            get { return xmlFileCrcTB.Text; }
        }
        /// <summary>
        /// ... true, if time value txIdx is used by the given operating mode
        /// (cold start edge detection flag is ignored)
        /// </summary>
        public static bool TxEnable( int opModeIdx, int txIdx )
        {
            // Strips the cold-start flag, since codes 64 and above are a mode plus 64. Example: 73
            // becomes 9, rising-edge detection, which uses t1 only. A negative index is passed
            // through unchanged, and the array lookup then throws IndexOutOfRangeException.
            sbyte opMode = ( sbyte )( opModeIdx < 64 ? opModeIdx : opModeIdx - 64 );
            return txEnable[opMode][txIdx];
        }

        //********************************************************************
        //***
        //***      Private Data
        //***
        //********************************************************************
        private string _formTitleBase;
        /// <summary>
        /// file name opened for load/save
        /// </summary>
        private string _openedPathName;
        /// <summary>
        /// True while edit mode is on. Most enable decisions, and whether a change sets the
        /// Modified flag, depend on it.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// COM port index chosen in the last transfer dialog, -1 before any. It is handed to each
        /// new DownloadUploadForm and read back after the dialog closes.
        /// </summary>
        private int _selComPortIdx;
        /// <summary>
        /// While true, the selection handlers leave _devParSet alone, and AnyControl_ValueChanged
        /// neither marks the document changed nor clears the CRC. It is set around each
        /// programmatic filling of the controls.
        /// </summary>
        private bool _disabledInputControls;
        /// <summary>
        /// When true, any user change resets the parameter-set version to 0.00. ShowInputValues
        /// clears it while loading so that a loaded version survives.
        /// </summary>
        private bool _resetParSetVersion;
        /// <summary>
        /// The model edited by this form. Handlers write into it, ShowInputValues reads from it,
        /// and the same instance is handed to the transfer dialogs and to PrintClass.
        /// </summary>
        private DevParSet _devParSet;
        /// <summary>
        /// Parser of the currently opened file. It is null after New or Close and after a failed
        /// open; SaveDocument without a dialog writes through it.
        /// </summary>
        private XmlFileParser _xmlFile;
        /// <summary>
        /// Tooltip on the mode combo. It shows the selected mode's text, or all mode texts from
        /// _opModeTooltipStr when nothing is selected.
        /// </summary>
        private ToolTip _opModeCBTooltip;
        private String _opModeTooltipStr;
        /// <summary>
        /// True only while the upload dialog is open. ShowInputValues then leaves unselected the
        /// unit of each time value that the loaded mode does not use.
        /// </summary>
        private Boolean _uploadAktiv;



        /// <summary>
        /// Tooltip texts, one per opModeCB item and in the same order. For an index past the end of
        /// this array, opModeCB_SelectedIndexChanged falls back to the item's own text.
        /// </summary>
        private String[] opModeTooltipStrArr =
        {
            "en: Off delay time [with retriggering]; 		de: Rückfallverzögerung [mit Retriggerung]; 			fr: Retard au déclenchement [avec redéclenchement]",
            "en: On delay time[with retriggering]; 		de: Ansprechverzögerung [mit Retriggerung]; 		fr: Retard à l'enclenchement [avec redéclenchement]",
            "en: Fleeting make contact; 				de: Einschaltwischer; 					fr: Fonction retard à la mise sous tension",
            "en: Fleeting break contact; 				de: Ausschaltwischer; 					fr: Impulsion au déclenchement",
            "en: Debounced impulse switch with off delay time; 	de: Stromstoßschalter mit Rückfallverzögerung; 		fr: Télérupteur avec retardement au déclenchement",
            "en: Clock generator [starting with impulse]; 		de: Taktgeber [mit Impuls beginnend]; 			fr: Générateur d'horloge [genere à l'impulsion]",
            "en: Clock generator [starting with time out]; 		de: Taktgeber [mit Pause beginnend]; 			fr: Générateur d'horloge [genere à l'rupture]",
            "en: Instant contact; 				de: Sofortkontakt; 					fr: Contact instantané",
            "en: On/off delay time [with retriggering]; 		de: Ansprech-/Rückfallverzögerung [mit Retriggerung]; 	fr: Avance/Retard au déclenchement [avec redéclenchement]",
            "en: Edge-detection [rising edge]; 			de: Flankenerkennung [steigende Flanke]; 			fr: Détection de front [front montant]",
            "en: Edge-detection [falling edge]; 			de: Flankenerkennung [fallende Flanke]; 			fr: Détection de front [front descendant]",
            "en: Edge-detection [rising/falling edge]; 		de: Flankenerkennung [steigende/fallende Flanke]; 		fr: Détection de front [front montant/descendant]",
            "en: Watchdog; 					de: Watchdog; 						fr: Watchdog"

        };
        /// <summary>
        /// The flag fields are set before InitializeComponent wires up the handlers. The designer's
        /// title is kept in _formTitleBase as the base for later titles and dialog captions. The
        /// final call to the New handler resets the model and the controls to an empty document.
        /// </summary>
        public MainForm()
        {
            _openedPathName = String.Empty;
            _editMode = false;
            _selComPortIdx = -1;
            _disabledInputControls = false;
            _resetParSetVersion = true;
            _uploadAktiv = false;
            InitializeComponent();
            _formTitleBase = Text;
            // No CRC and version 0.00 are shown until a document is loaded.
            xmlFileCrcTB.Text = String.Empty;
            versionTB.Text = "0.00";
            _opModeCBTooltip = new ToolTip();
            // Keeps the long multi-line tooltip up for about 33 s; the zero delays make it appear
            // at once.
            _opModeCBTooltip.AutoPopDelay = 32767;
            _opModeCBTooltip.InitialDelay = 0;
            _opModeCBTooltip.ReshowDelay = 0;
            _opModeCBTooltip.ShowAlways = true;
            _opModeTooltipStr = String.Empty;

            // Joins all mode texts with CRLF between them and none after the last. The combined
            // text is the tooltip while no mode is selected.
            for ( int i = 0; i < opModeTooltipStrArr.Length; ++i )
            {
                _opModeTooltipStr += opModeTooltipStrArr[i] + ( i < opModeTooltipStrArr.Length - 1 ? "\r\n" : "" );
            }
            _opModeCBTooltip.SetToolTip( this.opModeCB, this._opModeTooltipStr );
            // Created here, before the New handler below fills the controls from it.
            _devParSet = new DevParSet();
            _xmlFile = null;
            // create new document and set initial values
            newToolStripMenuItem_Click( null, null );
        }
        //**************************************************
        // displays the CRC of the opened file
        //**************************************************
        private void ShowXmlFileCRC( int crc )
        {
            // Any value above -1 is shown as hex with at least two digits: 5 becomes "0x05" and
            // 300 becomes "0x12C". noXmlFileCrc, or anything below it, clears the box.
            xmlFileCrcTB.Text = ( crc > noXmlFileCrc ? "0x" + crc.ToString( "X2" ) : String.Empty );
        }
        //**************************************************
        // displays the version of the data set
        //**************************************************
        private void ShowVersion()
        {
            // The minor version is padded to two digits, so major 1 and minor 5 read "1.05".
            versionTB.Text = _devParSet.MajorVersion.ToString() + "." + _devParSet.MinorVersion.ToString( "D2" );
        }
        //**************************************************
        // shows the values of the parameter set within
        // the input controls
        //**************************************************
        public void ShowInputValues( bool disabledInputControls, int xmlFileCrc )
        {
            // Pushes every _devParSet value into the controls. Callers pass true so that the
            // handlers fired by these assignments do not write back into the model or mark the
            // document changed. The version reset is suppressed for the same reason. Both flags
            // are restored at the end, so a caller that still needs the guard afterwards must set
            // it again. A value outside a control's range falls back to the control's minimum, and
            // a failing index assignment falls back to no selection.
            _disabledInputControls = disabledInputControls;
            _resetParSetVersion = false;
            // operating mode
            try
            {
                // Codes 64 and above mean the cold-start flag plus a mode: 73 selects item 9 with
                // the box checked. The mode is set before the units because a changed mode fires
                // its handler, which rebuilds the t1 and t2 unit lists.
                if ( _devParSet.OpMode >= 64 )
                {
                    opModeCB.SelectedIndex = _devParSet.OpMode - 64;
                    coldStartEdgeDetectionCB.Checked = true;
                }
                else
                {
                    opModeCB.SelectedIndex = _devParSet.OpMode;
                    coldStartEdgeDetectionCB.Checked = false;
                }
            }
            catch ( Exception )
            {
                // An index past the 13 items throws ArgumentOutOfRangeException and leaves no mode
                // selected.
                opModeCB.SelectedIndex = -1;
            }
            ShowVersion();
            // t1 unit
            try
            {
                // After an upload, a unit that the mode does not use is shown unselected. With no
                // mode selected, the txEnable lookup throws, and the catch gives the same result.
                if ( _uploadAktiv )
                    t1UnitCB.SelectedIndex = ( ( !txEnable[opModeCB.SelectedIndex][0] ) ? -1 : _devParSet.T1Unit );
                else
                    t1UnitCB.SelectedIndex = _devParSet.T1Unit;
            }
            catch ( Exception )
            {
                t1UnitCB.SelectedIndex = -1;
            }
            // The spinner limits come from the unit handler. A stored value outside them, such as
            // 1000 with the 50 ... 990 ms unit, is shown as the minimum, 50.
            t1ValueUD.Value = ( _devParSet.T1Val >= t1ValueUD.Minimum && _devParSet.T1Val <= t1ValueUD.Maximum ) ? _devParSet.T1Val : t1ValueUD.Minimum;
            t1NoteTB.Text = _devParSet.T1Note;
            // t2 unit
            try
            {
                if ( _uploadAktiv )
                    t2UnitCB.SelectedIndex = ( ( !txEnable[opModeCB.SelectedIndex][1] ) ? -1 : _devParSet.T2Unit );
                else
                    t2UnitCB.SelectedIndex = _devParSet.T2Unit;
            }
            catch ( Exception )
            {
                t2UnitCB.SelectedIndex = -1;
            }
            t2ValueUD.Value = ( _devParSet.T2Val >= t2ValueUD.Minimum && _devParSet.T2Val <= t2ValueUD.Maximum ) ? _devParSet.T2Val : t2ValueUD.Minimum;
            t2NoteTB.Text = _devParSet.T2Note;
            // t3 unit           
            try
            {
                if ( _uploadAktiv )
                    t3UnitCB.SelectedIndex = ( ( !txEnable[opModeCB.SelectedIndex][2] ) ? -1 : _devParSet.T3Unit );
                else
                    t3UnitCB.SelectedIndex = _devParSet.T3Unit;
            }
            catch ( Exception )
            {
                t3UnitCB.SelectedIndex = -1;
            }
            t3ValueUD.Value = ( _devParSet.T3Val >= t3ValueUD.Minimum && _devParSet.T3Val <= t3ValueUD.Maximum ) ? _devParSet.T3Val : t3ValueUD.Minimum;
            t3NoteTB.Text = _devParSet.T3Note;
            // t4 unit           
            try
            {
                // t4 follows the same pattern as t1 to t3. GetInputValuesFromOld does not read it
                // back.
                if ( _uploadAktiv )
                    t4UnitCB.SelectedIndex = ( ( !txEnable[opModeCB.SelectedIndex][3] ) ? -1 : _devParSet.T4Unit );
                else
                    t4UnitCB.SelectedIndex = _devParSet.T4Unit;
            }
            catch ( Exception )
            {
                t4UnitCB.SelectedIndex = -1;
            }
            t4ValueUD.Value = ( _devParSet.T4Val >= t4ValueUD.Minimum && _devParSet.T4Val <= t4ValueUD.Maximum ) ? _devParSet.T4Val : t4ValueUD.Minimum;
            t4NoteTB.Text = _devParSet.T4Note;
            // product variant
            try
            {
                // Stored codes 0, 1, 3, 5 and 7 map to items 0 to 4. Any other code maps to -1,
                // which is a valid "no selection" and does not throw.
                prodVarCB.SelectedIndex = prodVarToCBIndex(_devParSet.ProdVar);
            }
            catch ( Exception )
            {
                prodVarCB.SelectedIndex = -1;
            }
            // diagnostic output
            try
            {
                // Index 0 is the 1 Hz clock and 1 is constant. Any other code ends with nothing
                // selected.
                diagOutCB.SelectedIndex = _devParSet.DiagOut;
            }
            catch ( Exception )
            {
                diagOutCB.SelectedIndex = -1;
            }
            // diagnostic delay (set to minimum if value is out of range)
            decimal startupDelay = 100 * _devParSet.DiagDelayStartup;
            // The delay is stored in 100 ms units, so 5 shows as 500 ms. A stored 0 gives 0 ms,
            // which is below the 200 ms minimum, so it shows as 200.
            startupDelayUD.Value = ( startupDelay >= startupDelayUD.Minimum && startupDelay <= startupDelayUD.Maximum ) ? startupDelay : startupDelayUD.Minimum;
            //voltage monitoring
            monitoringCB.Checked = _devParSet.VoltageMonOn;
            // The threshold is in volts, limited to 15 ... 120; values outside that range show as
            // 15.
            thresholdUD.Value = ( _devParSet.VoltageThreshold >= thresholdUD.Minimum && _devParSet.VoltageThreshold <= thresholdUD.Maximum ) ? _devParSet.VoltageThreshold : thresholdUD.Minimum;
            try
            {
                // Element 0 of the overload pair holds the channel index: 0 is "1 & 2", then 1, 2,
                // and 3 is "off". Element 0 of the underload pair is not read here.
                channelCB.SelectedIndex = _devParSet.CurrentMonChannelAndOL[0];
            }
            catch ( Exception )
            {
                channelCB.SelectedIndex = -1;
            }
            // Loads are stored in 100 mA units, so 15 gives 1500 mA. Underload accepts 0 ... 1000
            // mA and overload 500 ... 4000 mA; anything else shows the minimum.
            decimal setValIL = 100 * _devParSet.CurrentMonChannelAndUL[1];
            unterLastUD.Value = ( setValIL >= unterLastUD.Minimum && setValIL <= unterLastUD.Maximum ) ? setValIL : unterLastUD.Minimum;
            decimal setValOL = 100 * _devParSet.CurrentMonChannelAndOL[1];
            ueberLastUD.Value = ( setValOL >= ueberLastUD.Minimum && setValOL <= ueberLastUD.Maximum ) ? setValOL : ueberLastUD.Minimum;

            //Read checkbox value deact SW OL Detection
            deactSWOLDetCB.Checked = _devParSet.CurrentOLSWDetectionDeactivate;
            // Setting deactSWOLDetCB just before this line fires its handler while the model flag
            // already matches the box, so loading an active flag shows no confirmation dialog.
            // ChannelSyncCB's handler writes the same value back into the model.
            ChannelSyncCB.Checked = _devParSet.ChSyncDeact;

            _resetParSetVersion = true;
            _disabledInputControls = false;
            // The CRC is shown last so that no earlier step in this method can clear it.
            ShowXmlFileCRC( xmlFileCrc );
        }
        //**************************************************
        // gets all values from input controls and store
        // them within devParSet member
        //**************************************************
        public void GetInputValues()
        {
            // Reads every control into _devParSet for the 4.0 layout, the reverse of
            // ShowInputValues. The mode index gets 64 added when cold-start detection is on, so
            // item 9 checked stores 73. No selection stores -1, or 63 with the box checked.
            _devParSet.OpMode = ( sbyte )( ( coldStartEdgeDetectionCB.Checked ) ? opModeCB.SelectedIndex + 64 : opModeCB.SelectedIndex );
            if ( t1UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T1Unit = -1;
            }
            else
            {
                // The combo index picks a timeValueUnits entry, and that entry's unitID is stored.
                // No selection stores -1.
                _devParSet.T1Unit = ( sbyte )timeValueUnits[t1UnitCB.SelectedIndex].unitID;
            }
            // The spinner value is a whole number in the unit's own scale and is cast directly to
            // uint.
            _devParSet.T1Val = ( uint )t1ValueUD.Value;
            _devParSet.T1Note = t1NoteTB.Text;
            if ( t2UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T2Unit = -1;
            }
            else
            {
                _devParSet.T2Unit = ( sbyte )timeValueUnits[t2UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T2Val = ( uint )t2ValueUD.Value;
            _devParSet.T2Note = t2NoteTB.Text;
            if ( t3UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T3Unit = -1;
            }
            else
            {
                _devParSet.T3Unit = ( sbyte )timeValueUnits[t3UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T3Val = ( uint )t3ValueUD.Value;
            _devParSet.T3Note = t3NoteTB.Text;
            if ( t4UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T4Unit = -1;
            }
            else
            {
                _devParSet.T4Unit = ( sbyte )timeValueUnits[t4UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T4Val = ( uint )t4ValueUD.Value;
            _devParSet.T4Note = t4NoteTB.Text;
            // Inverse of prodVarToCBIndex: items 0 to 4 store codes 0, 1, 3, 5, 7. No selection
            // stores 0, the relay code.
            switch ( prodVarCB.SelectedIndex )
            {
                case 0: _devParSet.ProdVar = 0; break;
                case 1: _devParSet.ProdVar = 1; break;
                case 2: _devParSet.ProdVar = 3; break;
                case 3: _devParSet.ProdVar = 5; break;
                case 4: _devParSet.ProdVar = 7; break;

                default: _devParSet.ProdVar = 0; break;
            }
            // No selection stores -1.
            _devParSet.DiagOut = ( sbyte )diagOutCB.SelectedIndex;
            // Stored in 100 ms units. The byte cast truncates, so a typed 250 ms is stored as 2.
            decimal startupDelay = startupDelayUD.Value / 100;
            _devParSet.DiagDelayStartup = ( byte )startupDelay;
            _devParSet.VoltageMonOn = monitoringCB.Checked;
            _devParSet.VoltageThreshold = ( byte )thresholdUD.Value;
            // Uses the same 100 mA scale as loading, so 1500 mA becomes 15. In the default
            // unchecked context, an empty channel selection (-1) casts to 255 in the pairs below.
            decimal uL = unterLastUD.Value / 100;
            _devParSet.CurrentMonUL = ( byte )uL;
            // Both pairs carry the same channel index in element 0 and their own limit in element
            // 1.
            _devParSet.CurrentMonChannelAndUL = new byte[] { ( byte )channelCB.SelectedIndex, ( byte )uL };
            decimal oL = ueberLastUD.Value / 100;
            _devParSet.CurrentMonOL = ( byte )oL;
            _devParSet.CurrentMonChannelAndOL = new byte[] { ( byte )channelCB.SelectedIndex, ( byte )oL };
        }

        //**************************************************
        // is used to get all values from input controls
        // and store them within devParSet member -  for old XML Files !
        //**************************************************
        public void GetInputValuesFromOld()
        {
            // Variant of GetInputValues for the 2.0 layout. t4 is not read. ProdVar is stored as
            // the raw combo index, so item 2 stores 2 rather than the code 3 that GetInputValues
            // would store.
            _devParSet.OpMode = ( sbyte )( ( coldStartEdgeDetectionCB.Checked ) ? opModeCB.SelectedIndex + 64 : opModeCB.SelectedIndex );
            if ( t1UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T1Unit = -1;
            }
            else
            {
                _devParSet.T1Unit = ( sbyte )timeValueUnits[t1UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T1Val = ( uint )t1ValueUD.Value;
            _devParSet.T1Note = t1NoteTB.Text;
            if ( t2UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T2Unit = -1;
            }
            else
            {
                _devParSet.T2Unit = ( sbyte )timeValueUnits[t2UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T2Val = ( uint )t2ValueUD.Value;
            _devParSet.T2Note = t2NoteTB.Text;
            if ( t3UnitCB.SelectedIndex < 0 )
            {
                _devParSet.T3Unit = -1;
            }
            else
            {
                _devParSet.T3Unit = ( sbyte )timeValueUnits[t3UnitCB.SelectedIndex].unitID;
            }
            _devParSet.T3Val = ( uint )t3ValueUD.Value;
            _devParSet.T3Note = t3NoteTB.Text;
            _devParSet.ProdVar = ( sbyte )prodVarCB.SelectedIndex;
            _devParSet.DiagOut = ( sbyte )diagOutCB.SelectedIndex;
            decimal startupDelay = startupDelayUD.Value / 100;
            _devParSet.DiagDelayStartup = ( byte )startupDelay;
            _devParSet.VoltageMonOn = monitoringCB.Checked;
            _devParSet.VoltageThreshold = ( byte )thresholdUD.Value;
            decimal uL = unterLastUD.Value / 100;
            _devParSet.CurrentMonUL = ( byte )uL;
            decimal oL = ueberLastUD.Value / 100;
            _devParSet.CurrentMonOL = ( byte )oL;
            _devParSet.CurrentMonChannelAndUL = new byte[] { ( byte )channelCB.SelectedIndex, ( byte )uL };
            _devParSet.CurrentMonChannelAndOL = new byte[] { ( byte )channelCB.SelectedIndex, ( byte )oL };
        }

        //******************************************************************
        /// <summary>...
        /// returns a string array containing keys and values from input parameters
        /// </summary>
        /// <returns>...
        /// string array by reference</returns>
        //******************************************************************
        public string[][] GetKeyValueStrings( DevParSet devParSet )
        {
            // Builds 25 label/value string pairs describing a parameter set, with empty values for
            // settings that do not apply. The cold-start flag (64) is split off first so that the
            // plain mode can index opModeCB.Items and txEnable.
            sbyte opMode = 0;
            bool coldStartEdgeDetection = false;
            if ( devParSet.OpMode >= 64 )
            {
                opMode = ( sbyte )( devParSet.OpMode - 64 );
                coldStartEdgeDetection = true;
            }
            else
            {
                opMode = devParSet.OpMode;
                coldStartEdgeDetection = false;
            }

            // Unit texts are looked up in the current t1..t4 unit combo lists, using the stored
            // unit ID as the index. A time value appears only when its unit is set and the mode
            // uses it. Current-monitoring rows appear only for odd ProdVar codes (1, 3, 5, 7, the
            // semiconductor variants), and the load rows are also blank while software overload
            // detection is deactivated. ProdVar must be negative or one of 0, 1, 3, 5, 7, because
            // any other code maps to index -1. The delay is printed in ms: 5 prints as 500.
            String[][] keyValueStr = new String[][]
            {
                new String[] { "Operating Mode",                devParSet.OpMode >= 0 ? opModeCB.Items[opMode].ToString() : String.Empty },
                new String[] { "Cold Start Edge Detection",     coldStartEdgeDetection ? "active" : "inactive" },
                new String[] { "Version",                       devParSet.MajorVersion.ToString() + "."+ devParSet.MinorVersion.ToString("D2") },
                new String[] { "t1 Unit",                       devParSet.T1Unit >= 0 && opMode >= 0 && txEnable[opMode][0] ? t1UnitCB.Items[devParSet.T1Unit].ToString() : String.Empty},
                new String[] { "t1 Value [t1 Unit]",            devParSet.T1Unit >= 0 && opMode >= 0 && txEnable[opMode][0] ? devParSet.T1Val.ToString() : String.Empty },
                new String[] { "t1 Note",                       devParSet.T1Unit >= 0 && opMode >= 0 && txEnable[opMode][0] ? devParSet.T1Note : String.Empty },
                new String[] { "t2 Unit",                       devParSet.T2Unit >= 0 && opMode >= 0 && txEnable[opMode][1] ? t2UnitCB.Items[devParSet.T2Unit].ToString() : String.Empty },
                new String[] { "t2 Value [t2 Unit]",            devParSet.T2Unit >= 0 && opMode >= 0 && txEnable[opMode][1] ? devParSet.T2Val.ToString() : String.Empty },
                new String[] { "t2 Note",                       devParSet.T2Unit >= 0 && opMode >= 0 && txEnable[opMode][1] ? devParSet.T2Note : String.Empty },
                new String[] { "t3 Unit",                       devParSet.T3Unit >= 0 && opMode >= 0 && txEnable[opMode][2] ? t3UnitCB.Items[devParSet.T3Unit].ToString() : String.Empty },
                new String[] { "t3 Value [t3 Unit]",            devParSet.T3Unit >= 0 && opMode >= 0 && txEnable[opMode][2] ? devParSet.T3Val.ToString() : String.Empty },
                new String[] { "t3 Note",                       devParSet.T3Unit >= 0 && opMode >= 0 && txEnable[opMode][2] ? devParSet.T3Note : String.Empty },
                new String[] { "t4 Unit",                       devParSet.T4Unit >= 0 && opMode >= 0 && txEnable[opMode][3] ? t4UnitCB.Items[devParSet.T4Unit].ToString() : String.Empty },
                new String[] { "t4 Value [t4 Unit]",            devParSet.T4Unit >= 0 && opMode >= 0 && txEnable[opMode][3] ? devParSet.T4Val.ToString() : String.Empty },
                new String[] { "t4 Note",                       devParSet.T4Unit >= 0 && opMode >= 0 && txEnable[opMode][3] ? devParSet.T4Note : String.Empty },
                new String[] { "Product Variant",               devParSet.ProdVar >= 0 ? prodVarCB.Items[prodVarToCBIndex(devParSet.ProdVar)].ToString() : String.Empty },
                new String[] { "Diagnostic Output",             devParSet.DiagOut >= 0 ? diagOutCB.Items[devParSet.DiagOut].ToString() : String.Empty },
                new String[] { "Diagnostic Delay at Startup [ms]",  (100*devParSet.DiagDelayStartup).ToString() },
                new String[] { "Supply Voltage Monitor",        devParSet.VoltageMonOn ? "active" : "inactive" },
                new String[] { "Voltage Threshold [V]",         devParSet.VoltageMonOn ? devParSet.VoltageThreshold.ToString() : String.Empty },
                new String[] { "Diagnostic Output Channel",     ( devParSet.ProdVar & 1 ) == 1 ? channelCB.Items[devParSet.CurrentMonChannelAndOL[0]].ToString() : String.Empty },
                new String[] { "Current Underload [mA]",        ( devParSet.ProdVar & 1 ) == 1 && !devParSet.CurrentOLSWDetectionDeactivate ? (100 * devParSet.CurrentMonChannelAndUL[1]).ToString() : String.Empty },
                new String[] { "Current Overload [mA]",         ( devParSet.ProdVar & 1 ) == 1 && !devParSet.CurrentOLSWDetectionDeactivate ? (100 * devParSet.CurrentMonChannelAndOL[1]).ToString() : String.Empty },
                new String[] { "Deactivate Overload Detection", (devParSet.ProdVar & 1) == 1 ? devParSet.CurrentOLSWDetectionDeactivate ? "active" : "inactive" : String.Empty },
                new String[] { "Synchronise Channel Deactivation", (devParSet.ProdVar & 1) == 1 ? devParSet.ChSyncDeact ? "active" : "inactive" : String.Empty }
            };
            return ( keyValueStr );
        }

        //********************************************************************
        //***
        //***      Private methods
        //***
        //********************************************************************

        //**************************************************
        // enables controls, if required by the given operating mode
        //**************************************************
        private bool EnableEditControls( bool setEnableFlag, bool enable )
        {
            // all controls we're interested in are within the control collection
            // from root group box control, but may be enclosed within child
            // group box controls
            Control.ControlCollection ctrlCol = devParSetGB.Controls;
            // a stack to store parent group coltrols, if any
            Control.ControlCollection[] ctrlStack = new Control.ControlCollection[10];
            // Walks all controls under devParSetGB depth first without recursion. On a GroupBox it
            // pushes the current collection and position, then descends into the box's children;
            // when a child list is done it pops and resumes after that box. The arrays allow ten
            // nested levels. With setEnableFlag it sets Enabled = enable on each TextBox,
            // NumericUpDown, ComboBox and CheckBox; labels, buttons and group boxes keep their
            // state. It returns true only if every spinner has text and every combo has a
            // selection. Types are compared exactly, so derived control classes are skipped.
            int stackIdx = 0;  // stack index
            int ctrlColIdx = 0;  // control collection array index
            int[] parentIdx = new int[10]; // collection index of parent control
            bool result = true;

            while ( ctrlCol != null )
            {
                // while there are controls in current collection... 
                while ( ctrlColIdx < ctrlCol.Count )
                {
                    Control ctrl = ctrlCol[ctrlColIdx];
                    if ( ctrl.GetType() == typeof( GroupBox ) )
                    {
                        // it is a Group, then recurse into this 
                        // by pushing my current list we were iterating
                        // onto the stack and setting the new list to 
                        // the child controls list
                        ctrlStack[stackIdx] = ctrlCol;
                        parentIdx[stackIdx] = ctrlColIdx;
                        ctrlColIdx = 0;
                        stackIdx++;
                        ctrlCol = ctrl.Controls; //<-- assign control list here
                        continue; //<-- continue with the child list
                    }
                    else
                    {
                        if ( ctrl.GetType() == typeof( TextBox ) )
                        {
                            TextBox tb = ( TextBox )ctrl;
                            if ( setEnableFlag )
                            {
                                tb.Enabled = enable;
                            }
                        }
                        if ( ctrl.GetType() == typeof( NumericUpDown ) )
                        {
                            NumericUpDown ud = ( NumericUpDown )ctrl;
                            result = result && ( ud.Text.Length > 0 );
                            if ( setEnableFlag )
                            {
                                ud.Enabled = enable;
                            }
                        }
                        if ( ctrl.GetType() == typeof( ComboBox ) )
                        {
                            ComboBox cb = ( ComboBox )ctrl;
                            result = result && ( cb.SelectedIndex >= 0 );
                            if ( setEnableFlag )
                            {
                                cb.Enabled = enable;
                                // In edit mode, the four time-unit combos are the only combos this
                                // branch touches. An enabled one gets item 0 if nothing was
                                // chosen, and a disabled one is cleared to -1.
                                if ( _editMode && cb != opModeCB && cb != prodVarCB && cb != diagOutCB && cb != channelCB )
                                {
                                    cb.SelectedIndex = cb.Enabled ? cb.SelectedIndex >= 0 ? cb.SelectedIndex : 0 : -1;
                                }
                            }
                        }
                        if ( ctrl.GetType() == typeof( CheckBox ) )
                        {
                            CheckBox cb = ( CheckBox )ctrl;
                            if ( setEnableFlag )
                            {
                                cb.Enabled = enable;
                            }
                        }
                    }
                    ctrlColIdx++;
                }
                //...we exhausted current list, all child lists are done

                if ( ctrlColIdx >= ctrlCol.Count && stackIdx > 0 )
                {
                    // pop parent control collection from stack
                    // to get back to parent controls of current collection, if any
                    stackIdx--;
                    // Resumes with the sibling that follows the group box whose children were just
                    // finished.
                    ctrlColIdx = parentIdx[stackIdx] + 1;
                    ctrlCol = ctrlStack[stackIdx];
                }
                else
                {
                    // root collection is done
                    break;
                }
            }
            return ( result );
        }
        /// <summary>
        /// Runs on every mode change, whether from the user or from code. It stores the mode with
        /// its cold-start flag unless guarded, points the tooltip at the chosen mode, and in edit
        /// mode enables or disables all inputs before narrowing them again. The t1 and t2 unit
        /// lists are rebuilt for the mode, then each time value's label and controls follow its
        /// txEnable column. Labels do not depend on edit mode, so unused values look grey even in
        /// view mode.
        /// </summary>
        private void opModeCB_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( !_disabledInputControls )
            {
                _devParSet.OpMode = ( sbyte )( ( coldStartEdgeDetectionCB.Checked ) ? opModeCB.SelectedIndex + 64 : opModeCB.SelectedIndex );
            }
            // The tooltip shows the selected mode's text, the item text when the array is shorter
            // than the item list, or all texts when nothing is selected.
            _opModeCBTooltip.SetToolTip( this.opModeCB, opModeCB.SelectedIndex >= 0 ? opModeCB.SelectedIndex < opModeTooltipStrArr.Length ? opModeTooltipStrArr[opModeCB.SelectedIndex] : opModeCB.Items[opModeCB.SelectedIndex].ToString() : _opModeTooltipStr );
            // Outside edit mode, this call changes no enable state.
            EnableEditControls( _editMode, opModeCB.SelectedIndex >= 0 );
            opModeCB.Enabled = _editMode;
            // Download becomes available as soon as the mode selection changes, including a change
            // to no selection.
            downloadToolStripMenuItem.Enabled = downloadToolStripButton.Enabled = downloadBTN.Enabled = true;
            initializeTimeValuesforOPModes( ( en_operatingModes )opModeCB.SelectedIndex );
            // time values for selcted operating mode
            if ( opModeCB.SelectedIndex >= 0 )
            {
                t1LBL.Enabled = txEnable[opModeCB.SelectedIndex][0];
                t1UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][0] && _editMode;
                t1ValueUD.Enabled = txEnable[opModeCB.SelectedIndex][0] && _editMode;
                t1NoteTB.Enabled = txEnable[opModeCB.SelectedIndex][0] && _editMode;
                t2LBL.Enabled = txEnable[opModeCB.SelectedIndex][1];
                t2UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][1] && _editMode;
                t2ValueUD.Enabled = txEnable[opModeCB.SelectedIndex][1] && _editMode;
                t2NoteTB.Enabled = txEnable[opModeCB.SelectedIndex][1] && _editMode;
                t3LBL.Enabled = txEnable[opModeCB.SelectedIndex][2];
                t3UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][2] && _editMode;
                t3ValueUD.Enabled = txEnable[opModeCB.SelectedIndex][2] && _editMode;
                t3NoteTB.Enabled = txEnable[opModeCB.SelectedIndex][2] && _editMode;
                t4LBL.Enabled = txEnable[opModeCB.SelectedIndex][3];
                t4UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][3] && _editMode;
                t4ValueUD.Enabled = txEnable[opModeCB.SelectedIndex][3] && _editMode;
                t4NoteTB.Enabled = txEnable[opModeCB.SelectedIndex][3] && _editMode;
            }
            if ( _editMode )
            {
                // In edit mode, a used time value keeps its unit or gets item 0, and an unused one
                // is cleared. Each changed selection fires txUnitCB_SelectedIndexChanged, which
                // sets the spinner limits.
                t1UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][0] ) ? t1UnitCB.SelectedIndex >= 0 ? t1UnitCB.SelectedIndex : 0 : -1;
                t2UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][1] ) ? t2UnitCB.SelectedIndex >= 0 ? t2UnitCB.SelectedIndex : 0 : -1;
                t3UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][2] ) ? t3UnitCB.SelectedIndex >= 0 ? t3UnitCB.SelectedIndex : 0 : -1;
                t4UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][3] ) ? t4UnitCB.SelectedIndex >= 0 ? t4UnitCB.SelectedIndex : 0 : -1;
                // set initial default values in time controls
                if ( t1UnitCB.SelectedIndex == -1 )
                {
                    t1ValueUD.Minimum = 0;
                    t1ValueUD.Maximum = 0;
                    t1ValueUD.Increment = 0;
                    t1ValueUD.Value = 0;
                }
                if ( t2UnitCB.SelectedIndex == -1 )
                {
                    t2ValueUD.Minimum = 0;
                    t2ValueUD.Maximum = 0;
                    t2ValueUD.Increment = 0;
                    t2ValueUD.Value = 0;
                }
                // Comparing the combo index with en_timeUnits.zero assumes the unit lists keep the
                // timeValueUnits order. A zero unit pins the spinner to 0 and disables it.
                if ( t3UnitCB.SelectedIndex == -1 || t3UnitCB.SelectedIndex == ( int )en_timeUnits.zero )
                {
                    t3ValueUD.Minimum = 0;
                    t3ValueUD.Maximum = 0;
                    t3ValueUD.Increment = 0;
                    t3ValueUD.Value = 0;
                    if ( t3UnitCB.SelectedIndex == ( int )en_timeUnits.zero )
                    {
                        t3ValueUD.Enabled = false;
                    }
                }
                if ( t4UnitCB.SelectedIndex == -1 || t4UnitCB.SelectedIndex == ( int )en_timeUnits.zero )
                {
                    t4ValueUD.Minimum = 0;
                    t4ValueUD.Maximum = 0;
                    t4ValueUD.Increment = 0;
                    t4ValueUD.Value = 0;
                    if ( t4UnitCB.SelectedIndex == ( int )en_timeUnits.zero )
                    {
                        t4ValueUD.Enabled = false;
                    }
                }
                // adjust monitoring and current monitoring idependant from time values
                monitoringCB_CheckedChanged( monitoringCB, null );
                // EnableEditControls above enabled every spinner and combo, including the voltage
                // threshold and the current-monitoring controls. These two handlers narrow them
                // again to what the monitoring box and the product variant allow.
                prodVarCB_SelectedIndexChanged( prodVarCB, null );
            }
        }
        /// <summary>
        /// Shared by the four unit combos; the sender decides which value spinner and note box
        /// follow it. The unit ID goes into the model unless guarded. The note and spinner are
        /// usable only when the combo is enabled and a unit is chosen, and the spinner takes its
        /// limits from txLimits.
        /// </summary>
        private void txUnitCB_SelectedIndexChanged( object sender, EventArgs e )
        {
            ComboBox txUnitCB = ( ComboBox )sender;
            if ( txUnitCB == null || txUnitCB.GetType() != typeof( ComboBox ) )
            {
                return;
            }
            int unitID = -1;
            // An index past the six timeValueUnits entries leaves the ID at -1, the same as no
            // selection.
            if ( txUnitCB.SelectedIndex >= 0 && txUnitCB.SelectedIndex < timeValueUnits.Length )
            {
                unitID = ( int )timeValueUnits[txUnitCB.SelectedIndex].unitID;
            }
            NumericUpDown txValUD = null;
            TextBox txNoteTB = null;
            if ( txUnitCB == t1UnitCB )
            {
                if ( !_disabledInputControls )
                {
                    _devParSet.T1Unit = ( sbyte )unitID;
                }
                txValUD = t1ValueUD;
                txNoteTB = t1NoteTB;
            }
            else if ( txUnitCB == t2UnitCB )
            {
                if ( !_disabledInputControls )
                {
                    _devParSet.T2Unit = ( sbyte )unitID;
                }
                txValUD = t2ValueUD;
                txNoteTB = t2NoteTB;
            }
            else if ( txUnitCB == t3UnitCB )
            {
                if ( !_disabledInputControls )
                {
                    _devParSet.T3Unit = ( sbyte )unitID;
                }
                txValUD = t3ValueUD;
                txNoteTB = t3NoteTB;
            }
            else if ( txUnitCB == t4UnitCB )
            {
                if ( !_disabledInputControls )
                {
                    _devParSet.T4Unit = ( sbyte )unitID;
                }
                txValUD = t4ValueUD;
                txNoteTB = t4NoteTB;
            }
            else
            {
                return;
            }
            txNoteTB.Enabled = txUnitCB.Enabled && !( unitID < 0 );
            txValUD.Enabled = txUnitCB.Enabled && !( unitID < 0 );
            // && binds before ||, so the spinner is zeroed when there is no unit, or when it is
            // disabled in edit mode. In view mode, disabled spinners still get the unit's limits
            // so that loaded values display in range.
            if ( !txValUD.Enabled && _editMode || txUnitCB.SelectedIndex < 0 )
            {
                // initialize to safe default values - zero
                txValUD.Minimum = 0;
                txValUD.Maximum = 0;
                txValUD.Increment = 0;
                txValUD.Value = txValUD.Minimum;
            }
            else
            {
                // Example: the third row gives 10 ... 99 in steps of 1.
                txValUD.Minimum = txLimits[unitID][0];
                txValUD.Maximum = txLimits[unitID][1];
                txValUD.Increment = txLimits[unitID][2];
                // Only the zero unit has an increment of 0, so its spinner stays locked at 0.
                if ( txValUD.Increment == 0 )
                {
                    txValUD.Enabled = false;
                }
                if ( txValUD.Value < txValUD.Minimum || txValUD.Value > txValUD.Maximum )
                {
                    txValUD.Value = txValUD.Minimum;
                }
            }
        }
        /// <summary>
        /// Keeps the model flag in step with the box unless guarded. The label follows the box, and
        /// the spinner also needs edit mode. It is also called directly to re-apply this state
        /// after broad enable changes.
        /// </summary>
        private void monitoringCB_CheckedChanged( object sender, EventArgs e )
        {
            if ( !_disabledInputControls )
            {
                _devParSet.VoltageMonOn = monitoringCB.Checked;
            }
            thresholdLBL.Enabled = monitoringCB.Checked;
            thresholdUD.Enabled = monitoringCB.Checked && _editMode;
        }
        /// <summary>
        /// Items 1 to 4 are semiconductor variants and enable the current-monitoring group. The
        /// channel combo also needs edit mode and an unchecked overload-deactivation box, and the
        /// load spinners follow the channel combo.
        /// </summary>
        private void prodVarCB_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( prodVarCB.SelectedIndex >= 1 && prodVarCB.SelectedIndex <= 6 )
            {//Version 4.0- TRC with devParSet.ProdVar = 3 (Semicond. version with two channels)
                currMonGB.Enabled = true;
                channelCB.Enabled = _editMode & !deactSWOLDetCB.Checked;
            }
            else
            {
                currMonGB.Enabled = false;
                channelCB.Enabled = false;
            }
            unterLastLBL.Enabled = currMonGB.Enabled;
            unterLastUD.Enabled = channelCB.Enabled & !deactSWOLDetCB.Checked;
            ueberLastLBL.Enabled = currMonGB.Enabled;
            ueberLastUD.Enabled = channelCB.Enabled & !deactSWOLDetCB.Checked;
            // For items 2 to 4, every call resets the channel to "1 & 2" (or "off" when overload
            // detection is deactivated) and both loads to their minimums, 0 and 500 mA. That
            // includes the calls made by the edit-mode switch and by the mode handler.
            if ( prodVarCB.SelectedIndex >= 2 )//Version 4.0- TRC with devParSet.ProdVar = 3, 5, 7 (Semicond. versions with two channels)
            {
                if ( deactSWOLDetCB.Checked )
                {
                    channelCB.SelectedIndex = 3;//3: off
                }
                else
                {
                    channelCB.SelectedIndex = 0;
                }
                unterLastUD.Value = unterLastUD.Minimum;
                ueberLastUD.Value = ueberLastUD.Minimum;
            }
            else
            {
                // Relay, item 1 or no selection unchecks the deactivation box, whose handler then
                // clears the model flag.
                deactSWOLDetCB.Checked = false;
            }
        }
        /// <summary>
        /// The load limits are editable only for a semiconductor variant in edit mode, with
        /// overload detection active and a channel other than the last item, "off".
        /// </summary>
        private void channelCB_SelectedIndexChanged( object sender, EventArgs e )
        {
            //Version 4.0 - TRC with devParSet.ProdVar = 1, 3, 5, 7 (Semicond. versions with two channels)
            unterLastUD.Enabled = prodVarCB.SelectedIndex >= 1 && channelCB.SelectedIndex < channelCB.Items.Count - 1 && _editMode && !deactSWOLDetCB.Checked;
            ueberLastUD.Enabled = unterLastUD.Enabled;
            {
                // Choosing "off" resets both loads to their minimums.
                if ( channelCB.SelectedIndex >= channelCB.Items.Count - 1 )
                {
                    unterLastUD.Value = unterLastUD.Minimum;
                    ueberLastUD.Value = ueberLastUD.Minimum;
                }
            }
        }

        //**************************************************
        // marks the document as modified
        //**************************************************
        private void AnyControl_ValueChanged( object sender, EventArgs e )
        {
            // Bound to the changed events of most input controls. When not guarded, it clears the
            // shown CRC because the data no longer match the file. It also resets the version to
            // 0.00 when allowed and prefixes the title with "* " once. The model is marked
            // modified only in edit mode, so changes in view mode never prompt for saving.
            if ( _disabledInputControls )
            {
                return;
            }
            ShowXmlFileCRC( noXmlFileCrc );
            if ( _resetParSetVersion )
            {
                _devParSet.MajorVersion = 0;
                _devParSet.MinorVersion = 0;
                ShowVersion();
            }

            if ( Text[0] != '*' )
            {
                Text = "* " + Text;
            }

            _devParSet.Modified = _editMode;
        }

        //**************************************************
        // enables or disables docuement relevant menu items
        //**************************************************
        private void EnableMenu( bool on )
        {
            // Items are found by their designer Name strings, so a renamed menu item would no
            // longer be found here.
            ToolStripItem dateiMenu = mainMenu.Items["dateiToolStripMenuItem"];
            ToolStripItem editMenu = mainMenu.Items["editToolStripMenuItem"];
            editMenu.Enabled = true;
            ToolStripMenuItem tsMenu = ( ToolStripMenuItem )dateiMenu;
            // Close is enabled only when the caller passes true, as the open and edit-mode
            // handlers may do.
            tsMenu.DropDownItems["closeToolStripMenuItem"].Enabled = on;
            // Save needs both that flag and edit mode. Save As stays enabled, while its two format
            // items are switched by the edit-mode handler.
            tsMenu.DropDownItems["saveToolStripMenuItem"].Enabled = on && _editMode;
            tsMenu.DropDownItems["saveAsToolStripMenuItem"].Enabled = true;
            // The download and upload entries mirror the state of the matching buttons.
            tsMenu.DropDownItems["downloadToolStripMenuItem"].Enabled = downloadBTN.Enabled;
            tsMenu.DropDownItems["uploadToolStripMenuItem"].Enabled = uploadBTN.Enabled;
            ToolStripMenuItem teMenu = ( ToolStripMenuItem )editMenu;
            teMenu.DropDownItems["versionToolStripMenuItem"].Enabled = _editMode;
        }
        /// <summary>
        /// Narrows the unit combos the same way opModeCB_SelectedIndexChanged does. It leaves value
        /// spinners and notes untouched and assigns default units regardless of edit mode: a used
        /// value keeps its unit or gets item 0, and an unused one is cleared.
        /// </summary>
        public void disableNonRelevantParameters()
        {
            // time values for selcted operating mode
            if ( opModeCB.SelectedIndex >= 0 )
            {
                t1LBL.Enabled = txEnable[opModeCB.SelectedIndex][0];
                t1UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][0] && _editMode;
                t2LBL.Enabled = txEnable[opModeCB.SelectedIndex][1];
                t2UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][1] && _editMode;
                t3LBL.Enabled = txEnable[opModeCB.SelectedIndex][2];
                t3UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][2] && _editMode;
                t4LBL.Enabled = txEnable[opModeCB.SelectedIndex][3];
                t4UnitCB.Enabled = txEnable[opModeCB.SelectedIndex][3] && _editMode;
            }

            t1UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][0] ) ? t1UnitCB.SelectedIndex >= 0 ? t1UnitCB.SelectedIndex : 0 : -1;
            t2UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][1] ) ? t2UnitCB.SelectedIndex >= 0 ? t2UnitCB.SelectedIndex : 0 : -1;
            t3UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][2] ) ? t3UnitCB.SelectedIndex >= 0 ? t3UnitCB.SelectedIndex : 0 : -1;
            t4UnitCB.SelectedIndex = ( opModeCB.SelectedIndex >= 0 && txEnable[opModeCB.SelectedIndex][3] ) ? t4UnitCB.SelectedIndex >= 0 ? t4UnitCB.SelectedIndex : 0 : -1;
        }

        /// <summary>
        /// Rebuilds the t1 and t2 unit lists. The watchdog mode gets all six timeValueUnits
        /// entries, and every other mode gets the first five, without the zero unit. The previous
        /// selections are saved first and then restored. An index no longer present falls back to
        /// 0, such as 5 after leaving watchdog.
        /// </summary>
        public void initializeTimeValuesforOPModes( en_operatingModes opMode )
        {
            //Store ActualValue for t1 and t2
            int index_t1 = t1UnitCB.SelectedIndex;
            int index_t2 = t2UnitCB.SelectedIndex;
            if ( opMode == en_operatingModes.watchdog )
            {
                t1UnitCB.Items.Clear();
                for ( int i = 0; i < timeValueUnits.Length; ++i )
                    t1UnitCB.Items.Add( timeValueUnits[i].toString() );

                t2UnitCB.Items.Clear();
                for ( int i = 0; i < timeValueUnits.Length; ++i )
                    t2UnitCB.Items.Add( timeValueUnits[i].toString() );
            }
            else
            {
                t1UnitCB.Items.Clear();
                for ( int i = 0; i < timeValueUnits.Length - 1; ++i )
                    t1UnitCB.Items.Add( timeValueUnits[i].toString() );

                t2UnitCB.Items.Clear();
                for ( int i = 0; i < timeValueUnits.Length - 1; ++i )
                    t2UnitCB.Items.Add( timeValueUnits[i].toString() );
            }
            //Restore List-Index from t1 and t2 (Max allowed index could be different!)
            if ( index_t1 >= t1UnitCB.Items.Count )
                t1UnitCB.SelectedIndex = 0;
            else if ( index_t1 < 0 )
                t1UnitCB.SelectedIndex = -1;
            else
                t1UnitCB.SelectedIndex = index_t1;

            if ( index_t2 >= t2UnitCB.Items.Count )
                t2UnitCB.SelectedIndex = 0;
            else if ( index_t2 < 0 )
                t2UnitCB.SelectedIndex = -1;
            else
                t2UnitCB.SelectedIndex = index_t2;
        }
        /// <summary>
        /// Maps a stored product-variant code to its prodVarCB item: codes 0, 1, 3, 5, 7 give items
        /// 0 to 4, so 5 gives item 3. Any other code gives -1.
        /// </summary>
        public int prodVarToCBIndex( int prodVar )
        {
            int index = -1;
            switch ( prodVar )
            {
                case 0: index = 0; break;
                case 1: index = 1; break;
                case 3: index = 2; break;
                case 5: index = 3; break;
                case 7: index = 4; break;
                default: index = -1; break;
            }
            return index;
        }
        /// <summary>
        /// Static read access to the layout the next Save writes, either 20 or 40.
        /// </summary>
        public static int getLtrTemplateVersion()
        {
            return ltrTemplateVersion;
        }

        //**************************************************
        // tries to create an empty settings file
        //**************************************************
        private void CreateEmptyXmlFile( FileInfo fi, int templateVersion )
        {
            // Copies an embedded template into a new file: the 2.0 layout when templateVersion is
            // 20, otherwise the 4.0 layout. A missing resource yields a null stream, and
            // StreamReader then throws; SaveDocument catches that and shows the message.
            Assembly asm = Assembly.GetExecutingAssembly();
            String ltrName = "";
            if ( templateVersion == 20 )
                ltrName = "ZeitrelaisKonfigurator.FileTemplate20.xml";
            else
                ltrName = "ZeitrelaisKonfigurator.FileTemplate40.xml";


            using ( StreamReader sr = new StreamReader( asm.GetManifestResourceStream( ltrName ) ) )
            using ( StreamWriter sw = fi.CreateText() )
            {
                sw.Write( sr.ReadToEnd() );
            }
        }
        //**************************************************
        // tries to open the xml file
        //**************************************************
        private bool OpenXmlFile( string xmlPathName )
        {
            // Clears the parser first, so a failed open leaves none. On success the path is
            // remembered and the title shows the base title, the file name and the full path. A
            // parser without an XmlDoc counts as a failure, with no message from this method.
            _xmlFile = null;
            try
            {
                _xmlFile = new XmlFileParser( _formTitleBase, xmlPathName, 0 );
                if ( _xmlFile.XmlDoc == null )
                {
                    return ( false );
                }
                _openedPathName = xmlPathName;
                Text = _formTitleBase + "  " + Path.GetFileName( _openedPathName ) + " [" + _openedPathName + "]";
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, _formTitleBase, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return ( false );
            }
            return ( true );
        }
        //**************************************************
        // tries to write back data to file
        // create new file, if required
        //**************************************************
        private void SaveDocument( bool withSaveFileDialog, int ltrTemplateVersion )
        {
            // Copies the controls into _devParSet in the target layout. Any other version copies
            // nothing and saves the model as it stands.
            switch ( ltrTemplateVersion )
            {
                case 20:
                    GetInputValuesFromOld();
                    break;
                case 40:
                    GetInputValues();
                    break;
                default:
                    break;
            }

            SaveFileDialog sfd = null;
            // With a dialog, a new file name first gets the template written so that it can be
            // opened as XML; an existing file is opened as it is. The opened file then becomes
            // _openedPathName.
            if ( withSaveFileDialog )
            {
                sfd = new SaveFileDialog();
                sfd.Filter = "LTR Files (*.ltr)|*.ltr";
                if ( sfd.ShowDialog() != DialogResult.OK )
                {
                    return; // user did not select a file name
                }
                // check if file exists, else we must write
                // an empty file template before opening it as an XML file
                try
                {
                    FileInfo fi = new FileInfo( sfd.FileName );
                    if ( !fi.Exists )
                    {
                        CreateEmptyXmlFile( fi, ltrTemplateVersion );
                    }
                }
                catch ( Exception ex )
                {
                    MessageBox.Show( ex.Message, _formTitleBase, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }
            }
            // Without a dialog, the parser and path from the last open or save are reused. If
            // there is no parser, the exception raised below is shown in the message box.
            if ( sfd != null && !OpenXmlFile( sfd.FileName ) )
            {
                return;
            }
            try
            {

                // The global note and the model travel together in one KonfDataStruct, and
                // SaveFile writes them to _openedPathName.
                XmlFileParser.KonfDataStruct kd = new XmlFileParser.KonfDataStruct();
                kd.globalNote = globalNoteTB.Text;
                kd.devParSet = _devParSet;
                _xmlFile.KonfData = kd;
                _xmlFile.SaveFile( _openedPathName );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, _formTitleBase, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // The title is rebuilt without the "* " marker, and only when it carries that marker.
            if ( Text[0] == '*' )
            {
                Text = _formTitleBase + "  " + Path.GetFileName( _openedPathName ) + " [" + _openedPathName + "]";
            }
            // Shows the checksum from the parser's data after saving, then clears the modified
            // flag.
            ShowXmlFileCRC( _xmlFile.KonfData.devParSet.CheckSum );
            _devParSet.Modified = false;
        }
        /// <summary>
        /// Prompts only for an edited, modified document. Yes saves in the current layout, with a
        /// Save As dialog only when no file name is known.
        /// </summary>
        private void AskForSaveDocument()
        {
            if ( _devParSet != null && _devParSet.Modified && _editMode )
            {
                if ( MessageBox.Show( "The Document has been changed, do you want to save it?", _formTitleBase, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                {
                    SaveDocument( _openedPathName == null || _openedPathName == String.Empty, ltrTemplateVersion );//<---saveAs only if no file was opened
                }
            }
        }


        //********************************************************************
        //***
        //***      Event-Handling
        //***
        //********************************************************************

        //**************************************************
        // close this file and than treat the file as new
        //**************************************************
        private void closeToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Also serves New, Exit and the constructor. After the save prompt it drops the file
            // and the model, then fills the controls from a fresh DevParSet and a note template.
            // It then disables every input with the guard set, because ShowInputValues clears the
            // guard when it returns. Afterwards the basic controls are re-enabled only in edit
            // mode, download stays off until a mode is chosen, and the save layout returns to 4.0.
            AskForSaveDocument();
            _xmlFile = null;
            Text = _formTitleBase;
            _openedPathName = String.Empty;
            _devParSet = new DevParSet();
            globalNoteTB.Text = "Author:\r\nDate:\r\nRemark:";
            ShowInputValues( true, noXmlFileCrc );
            _disabledInputControls = true;
            EnableEditControls( true, false );
            _disabledInputControls = false;
            globalNoteTB.Enabled = _editMode;
            opModeCB.Enabled = _editMode;
            prodVarCB.Enabled = _editMode;
            diagOutCB.Enabled = _editMode;
            monitoringCB.Enabled = _editMode;
            startupDelayUD.Enabled = _editMode;
            downloadToolStripMenuItem.Enabled = downloadToolStripButton.Enabled = downloadBTN.Enabled = false;
            t1LBL.Enabled = false;
            t2LBL.Enabled = false;
            t3LBL.Enabled = false;
            t4LBL.Enabled = false;
            thresholdLBL.Enabled = false;
            unterLastLBL.Enabled = false;
            ueberLastLBL.Enabled = false;
            saveToolStripButton.Enabled = false;
            EnableMenu( false );
            ltrTemplateVersion = 40;
        }
        //**************************************************
        // creates a new document
        //**************************************************
        private void newToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // A new document is the state that Close leaves behind.
            closeToolStripMenuItem_Click( sender, null );
        }
        //**************************************************
        // get path name and open the selected xml file
        //**************************************************
        private void openToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Asks to save the current document first, even if the open dialog is then cancelled.
            // After a successful open, the model copies the file's data and the controls are
            // filled under the guard with the file's checksum. The save layout follows the file's
            // template version: "2.0" keeps the older layout, and anything else gives 4.0.
            AskForSaveDocument();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "LTR Files (*.ltr)|*.ltr";
            if ( ofd.ShowDialog() != DialogResult.OK )
            {
                return;
            }
            if ( !OpenXmlFile( ofd.FileName ) )
            {
                return;
            }
            _devParSet.Copy( _xmlFile.KonfData.devParSet, false );
            globalNoteTB.Text = _xmlFile.KonfData.globalNote;
            ShowInputValues( true, _xmlFile.KonfData.devParSet.CheckSum );
            if ( _xmlFile.XmlTemplateVersion == "2.0" )
            {
                ltrTemplateVersion = 20;
            }
            else
            {
                ltrTemplateVersion = 40;
            }
            saveToolStripButton.Enabled = _editMode;
            EnableMenu( true );
        }
        //**************************************************
        // store to opened file or select new path name,
        // if not already set
        //**************************************************
        private void saveToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Saves in the current layout; only a document without a file name gets a dialog.
            SaveDocument( _openedPathName == null || _openedPathName == String.Empty, ltrTemplateVersion );
        }
        //**************************************************
        // write configuration to device
        //**************************************************
        private void downloadBTN_Click( object sender, EventArgs e )
        {
            // Each download gets a new dialog with the shared model. The COM port chosen in that
            // dialog is kept for the next one.
            DownloadUploadForm duf = new DownloadUploadForm( this, _formTitleBase, downloadBTN.Text, _selComPortIdx, false, _devParSet );//Use a new Object per Download
            duf.ShowDialog();
            _selComPortIdx = duf.SelectedComPortIdx;
        }
        //**************************************************
        // read configuration from device
        //**************************************************
        private void uploadBTN_Click( object sender, EventArgs e )
        {
            // The upload flag is set only while the modal dialog runs. Any ShowInputValues call
            // made during that time leaves unselected the units the mode does not use.
            _uploadAktiv = true;
            DownloadUploadForm duf = new DownloadUploadForm( this, _formTitleBase, uploadBTN.Text, _selComPortIdx, _uploadAktiv, _devParSet );
            duf.ShowDialog();
            _selComPortIdx = duf.SelectedComPortIdx;
            _uploadAktiv = false;
        }
        //**************************************************
        // toggles between view and edit mode by
        // changing all controls accordingly
        //**************************************************
        private void editModeToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The menu item has CheckOnClick, so its Checked state is already toggled when this
            // runs. The toolbar button toggles the flag itself and then syncs the menu item. Image
            // 1 (Unlock.ico) marks edit mode and image 0 (Lock.ico) marks view mode.
            if ( sender.GetType() == typeof( ToolStripMenuItem ) )
            {
                _editMode = editModeToolStripMenuItem.Checked;
            }
            else if ( sender.GetType() == typeof( ToolStripButton ) )
            {
                _editMode = !_editMode;
                editModeToolStripMenuItem.Checked = _editMode;
                editModeToolStripButton.ToolTipText = _editMode ? "View Mode" : "Edit Mode";
            }
            editModeToolStripButton.Image = toolbarButtonsIL.Images[_editMode ? 1 : 0];
            // Under the guard, all inputs are first enabled or disabled wholesale. The mode,
            // monitoring, variant and channel handlers then narrow them again without writing to
            // the model or marking changes.
            _disabledInputControls = true;
            EnableEditControls( true, _editMode );
            globalNoteTB.Enabled = _editMode;
            opModeCB.Enabled = _editMode;
            prodVarCB.Enabled = _editMode;
            diagOutCB.Enabled = _editMode;
            monitoringCB.Enabled = _editMode;
            channelCB.Enabled = _editMode & !deactSWOLDetCB.Checked;
            startupDelayUD.Enabled = _editMode;
            opModeCB_SelectedIndexChanged( opModeCB, null );
            monitoringCB_CheckedChanged( monitoringCB, null );
            prodVarCB_SelectedIndexChanged( prodVarCB, null );
            channelCB_SelectedIndexChanged( channelCB, null ); ;
            _disabledInputControls = false;
            saveToolStripButton.Enabled = _editMode;
            // The Save As format items are usable only in edit mode.
            inTheNewLTRFormat40ToolStripMenuItem.Enabled = _editMode;
            inTheOlderOf40LTRFormatToolStripMenuItem.Enabled = _editMode;

            EnableMenu( _editMode );
        }
        //**************************************************
        // shows the version dialogue for user input
        //**************************************************
        private void versionToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The dialog starts from the current version. On OK, the two returned values become
            // the major and minor version.
            VersionEditForm veMenu = new VersionEditForm( _formTitleBase, _devParSet.MajorVersion, _devParSet.MinorVersion );
            if ( veMenu.ShowDialog() == DialogResult.OK )
            {
                _devParSet.MajorVersion = veMenu.VersionParSet[0];
                _devParSet.MinorVersion = veMenu.VersionParSet[1];
                ShowVersion();
            }
        }
        //**************************************************
        // prompts for device info
        //**************************************************
        private void deviceInfoToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Read-only device query: the upload flag is passed with no parameter set, and the
            // chosen COM port is kept.
            DownloadUploadForm duf = new DownloadUploadForm( this, _formTitleBase, "Read Info", _selComPortIdx, true, null );//Use a new Object per test
            duf.ShowDialog();
            _selComPortIdx = duf.SelectedComPortIdx;
        }
        //**************************************************
        // prompts for device crc
        //**************************************************
        private void deviceCRCToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Works like Device Info, with a different title text for the dialog.
            DownloadUploadForm duf = new DownloadUploadForm( this, _formTitleBase, "Read CRC", _selComPortIdx, true, null );//Use a new Object per test
            duf.ShowDialog();
            _selComPortIdx = duf.SelectedComPortIdx;
        }
        //**************************************************
        // opens the help file in application folder
        //**************************************************
        private void helpToolStripMenuItem_Click( object sender, EventArgs e )
        {
            try
            {
                // Looks for the help file next to the executable. A missing file gives a notice,
                // and any other error shows its message.
                String fn = Application.StartupPath;
                fn = fn + @"\TimeRelayConfigurator.chm";
                if ( System.IO.File.Exists( fn ) )
                {
                    Help.ShowHelp( this, fn );
                }
                else
                {
                    MessageBox.Show( "Help-File not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        //**************************************************
        // opens the END-USER-LICENSE-AGREEMENT dialog
        //**************************************************
        private void licenseAgreementEULAToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Modal license dialog captioned with the base title.
            EulaForm eula = new EulaForm( _formTitleBase );
            eula.ShowDialog();
        }
        //**************************************************
        // opens the about dialog
        //**************************************************
        private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            AboutForm about = new AboutForm( _formTitleBase );
            about.ShowDialog();
        }
        //**************************************************
        // prints the actual document
        //**************************************************
        private void printToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Printing to file is not allowed. On OK, the chosen settings go to both the dialog
            // and the PrintClass document, and the document is disposed once Print returns.
            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.AllowCurrentPage = true;
            printDialog1.AllowSelection = true;
            printDialog1.AllowSomePages = true;
            printDialog1.AllowPrintToFile = false;
            DialogResult drPD = printDialog1.ShowDialog();
            if ( drPD == DialogResult.OK )
            {
                System.Drawing.Printing.PrinterSettings ps = printDialog1.PrinterSettings;
                // As for the preview, the values in the controls are copied into _devParSet first.
                GetInputValues();
                // GetInputValues above always uses the 4.0 mapping, whatever layout the opened
                // file has.
                printDialog1.Document = new PrintClass( this, _devParSet, ps );
                printDialog1.PrinterSettings = ps;
                printDialog1.Document.PrinterSettings = ps;
                printDialog1.Document.Print();
                printDialog1.Document.Dispose();
            }
        }
        //**************************************************
        // for previewing the actual document
        //**************************************************
        private void printPreviewToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Refreshes the model from the controls, then previews it with a page range of 0 to
            // Int32.MaxValue. The window is twice the form's height and two thirds of that wide,
            // so a 570 px form gives 1140 × 760.
            GetInputValues();
            PrintPreviewDialog pvd = new PrintPreviewDialog();
            pvd.Document = new PrintClass( this, _devParSet, 0, Int32.MaxValue, false );
            pvd.Height = 2 * this.Height;
            pvd.Width = 2 * pvd.Height / 3;
            pvd.ShowDialog();
            pvd.Document.Dispose();
        }
        //**************************************************
        // exits the application
        //**************************************************
        private void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Runs the Close path first so that unsaved changes can still be saved, then closes
            // the form.
            closeToolStripMenuItem_Click( sender, null );
            this.Close();
        }

        /// <summary>
        /// Bound to the Click event of LabelEdgeDetection; the body is empty.
        /// </summary>
        private void label2_Click( object sender, EventArgs e )
        {

        }
        /// <summary>
        /// Sets or clears the cold-start flag (64) in the stored mode unless guarded, so mode 9
        /// becomes 73 and back. With no mode (-1), the OR leaves -1, because all bits of an sbyte
        /// -1 are already set.
        /// </summary>
        private void coldStartEdgeDetectionCB_CheckedChanged( object sender, EventArgs e )
        {
            if ( !_disabledInputControls )
            {
                if ( coldStartEdgeDetectionCB.Checked )
                {
                    _devParSet.OpMode |= 64;
                }
                else
                {
                    _devParSet.OpMode = _devParSet.OpMode >= 64 ? ( sbyte )( _devParSet.OpMode - 64 ) : _devParSet.OpMode;
                }
            }
        }
        /// <summary>
        /// Save As in the 4.0 layout, always with a file dialog.
        /// </summary>
        private void inTheNewLTRFormat40ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveDocument( true, 40 );
        }
        /// <summary>
        /// Save As in the 2.0 layout: t4 is not copied, and the product variant is stored as its
        /// item index.
        /// </summary>
        private void inTheOlderOf40LTRFormatToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveDocument( true, 20 );
        }

        /// <summary>
        /// Static, so the value is shared across the program and can be set without a form
        /// instance.
        /// </summary>
        public static void setFirmwareVersion( ushort newFirmwareVersion )
        {
            firmwareVersion = newFirmwareVersion;
        }

        public static ushort getFirmwareVersion()
        {
            return firmwareVersion;
        }
        /// <summary>
        /// Checking the box disables the channel combo, and if the model flag is not yet set the
        /// user must confirm. Yes sets the flag and selects channel "off", whose handler resets the
        /// loads. No unchecks the box, which re-enters this handler in the else branch: the flag is
        /// cleared, and the channel combo is re-enabled when the group is enabled and edit mode is
        /// on. When loading, the flag is already set, so no dialog appears.
        /// </summary>
        private void deactSWOLDetCB_CheckedChanged( object sender, EventArgs e )
        {
            //Deactivate SW Overload Detection
            if ( deactSWOLDetCB.Checked )
            {
                channelCB.Enabled = false;
                if ( !_devParSet.CurrentOLSWDetectionDeactivate )
                {
                    if ( MessageBox.Show( "This will deactivate the Software Overload Detection.\nThe time relay may not deactivate at overcurrent (>5A) conditions.\nUse only if needed. ARE YOU SURE?", "WARNING", MessageBoxButtons.YesNo ) == DialogResult.Yes )
                    {
                        deactSWOLDetCB.Checked = true;
                        _devParSet.CurrentOLSWDetectionDeactivate = true;
                        channelCB.SelectedIndex = 3;
                    }
                    else
                    {
                        deactSWOLDetCB.Checked = false;
                        _devParSet.CurrentOLSWDetectionDeactivate = false;
                    }
                }
            }
            else
            {
                _devParSet.CurrentOLSWDetectionDeactivate = false;
                if ( currMonGB.Enabled && _editMode )
                {
                    channelCB.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Bound to the Click event of the sync label; the body is empty.
        /// </summary>
        private void label2_Click_1( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Mirrors the box into the model on every change, with no _disabledInputControls check, so
        /// loading writes the same value back.
        /// </summary>
        private void ChannelSyncCB_CheckedChanged( object sender, EventArgs e )
        {
            if ( ChannelSyncCB.Checked )
            {
                _devParSet.ChSyncDeact = true;
            }
            else
            {
                _devParSet.ChSyncDeact = false;
            }
        }
    }
}
