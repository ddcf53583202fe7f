/*
 * Drives a serial-port configuration window for a Dormerel device: it lists COM ports, opens the
 * chosen one through a DormerelCommunicator and asks it for information. Replies arrive on the
 * communicator's events. They are marshalled onto the UI thread by UpdateDeviceInformation, which
 * fills labels, sliders and combo boxes and shows or hides controls by device model and firmware
 * version. Apply buttons enqueue a set request followed by a matching get request. A one-second
 * timer counts down the pending confirmations, so a reply that never arrives is reported as an
 * error. Firmware upload reads a hex text file, reboots the target and writes it page by page
 * straight to the port, checking an acknowledge byte after each page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml;

using Dormerel;

namespace ultraDMX_Configuration
{
    public partial class FormMainConfiguration : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Window for sending and receiving DMX. It is built once in the constructor and shares the
        /// same communicator; it is only shown or hidden, never rebuilt.
        /// </summary>
        private FormDMXSendReceive _SendReceiveForm;
        /// <summary>
        /// The single link to the device. Every request, reply and port open or close in this form
        /// goes through it.
        /// </summary>
        private DormerelCommunicator _DormerelCommunicator;
        /// <summary>
        /// Stores the ESTA value from the last manufacturer reply.
        /// </summary>
        private UInt16 _ManufacturerID;
        /// <summary>
        /// Device type from the last device-name reply. It selects the visible controls and
        /// firmware file pattern, and it is sent back in the advanced set request.
        /// </summary>
        private UInt16 _DeviceID;
        /// <summary>
        /// Firmware version cached from the last CELNZ parameters reply. The device-name handler
        /// reads it to gate controls, so it reflects whichever CELNZ reply came last.
        /// </summary>
        private byte _FirmwareMajor;
        private byte _FirmwareMinor;
        /// <summary>
        /// Fires every 1000 ms for the form's lifetime and drives the two confirmation countdowns
        /// below.
        /// </summary>
        private Timer _WaitingTimer;
        /// <summary>
        /// Countdown in timer ticks for a pending widget-parameter update; 0 means nothing is
        /// pending. It is set to 2 on Apply and cleared when the get reply arrives. If it reaches 0
        /// on a tick first, a "not responding" box is shown.
        /// </summary>
        private int _WaitingForWidgetConfirmation;
        /// <summary>
        /// Same countdown as above, but for the advanced CELNZ parameter update started by the
        /// advanced Apply button.
        /// </summary>
        private int _WaitingForCELNZParametersConfirmation;
        private TabPage _AdvancedTabPage;
        #endregion
        #region Defaults
        /// <summary>
        /// Fallback slider values used by the Defaults button and when a widget reply holds
        /// out-of-range values. defaults.xml may overwrite them. With the break formula below, 19
        /// displays as (19*2-1)*5.333 ≈ 197µs. A mark value of 4 displays as 4*2*5.333 ≈ 42.7µs.
        /// </summary>
        private int _DefaultBreakTime = 19;
        private int _DefaultMarkAfterBreak = 4;
        private int _DefaultOutputRate = 40;
        public FormMainConfiguration()
        {
            // Must run first, since everything below touches designer-created controls.
            InitializeComponent();
            
            _WaitingTimer = new Timer();
            _WaitingTimer.Interval = 1000;
            _WaitingTimer.Tick += new EventHandler(_WaitingTimer_Tick);
            // The timer starts before any request is sent, so the countdowns are live as soon as
            // an Apply button can be pressed.
            _WaitingTimer.Start();

            // Defaults load before the reset, so later code that falls back to them sees the file
            // values.
            LoadDefaults();
            ResetDeviceInformation();

            // Keeps a reference to the Advanced tab by its designer name. If no page has that
            // name, the field stays null.
            foreach (TabPage page in tabControlParameters.TabPages)
            {
                if (page.Name.CompareTo("tabPageAdvancedParameters")==0)
                {
                    _AdvancedTabPage = page;
                }
            }

            

            #region Dormerel Initialization
            _DormerelCommunicator = new DormerelCommunicator();
            // Handlers are attached before any port is listed or information requested, so the
            // first replies and queue events are not missed.
            _DormerelCommunicator.PacketReceived += new DormerelCommunicator.DormerelPacketReceievedDelegate(_DormerelCommunicator_DormerelPacketReceived);
            _DormerelCommunicator.TransmitIdle += new DormerelCommunicator.DormerelCommunicatorEventDelegate(_DormerelCommunicator_DormerelPacketTransmitQueueEmpty);
            _DormerelCommunicator.TransmitQueueHasData += new DormerelCommunicator.DormerelCommunicatorEventDelegate(_DormerelCommunicator_DormerelPacketTransmitQueueHasData);
            _DormerelCommunicator.ReceiverIdle += new DormerelCommunicator.DormerelCommunicatorEventDelegate(_DormerelCommunicator_ReceiverIdle);
            #endregion

            DetectCurrentDevices();
            // Asks the communicator for device information right away. At this point no COM port
            // has been selected from the combo box.
            _DormerelCommunicator.RequestInformation();
            // Created after the communicator exists, because the DMX window takes it as a
            // constructor argument.
            _SendReceiveForm = new FormDMXSendReceive(_DormerelCommunicator);
        }

        

        /// <summary>
        /// Runs on the UI thread once a second. Each pending counter drops by one per tick. For
        /// example, Apply sets 2: the first tick leaves 1, and the second leaves 0 and shows the
        /// error. So about one to two seconds pass before a missing reply is reported. A reply that
        /// arrives in time sets the counter to 0, so neither branch fires.
        /// </summary>
        private void _WaitingTimer_Tick(object sender, EventArgs e)
        {
            if (_WaitingForCELNZParametersConfirmation > 0){
                _WaitingForCELNZParametersConfirmation--;
                if (_WaitingForCELNZParametersConfirmation == 0)
                {
                    MessageBox.Show("ultraDMX Unit Not Responding", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
            }

            if (_WaitingForWidgetConfirmation > 0){
                _WaitingForWidgetConfirmation--;
                if (_WaitingForWidgetConfirmation == 0)
                {
                    MessageBox.Show("ultraDMX Unit Not Responding", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Reads BreakTime, MarkAfterBreak and OutputRate from the "defaults" element of
        /// defaults.xml in the working directory. It then clamps them to 1..127 for the timings and
        /// 1..40 for the rate. Any failure, such as a missing file, missing attribute or
        /// non-numeric text, is swallowed by the empty catch. In that case the values keep whatever
        /// was assigned before the exception, and the clamping after that point is skipped.
        /// </summary>
        public void LoadDefaults()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load("defaults.xml");
                XmlNodeList defaults = doc.GetElementsByTagName("defaults");
                // Only the first "defaults" element is read. Any later ones are ignored.
                if (defaults.Count > 0)
                {
                    _DefaultBreakTime = Convert.ToInt16(defaults[0].Attributes["BreakTime"].Value);
                    _DefaultMarkAfterBreak = Convert.ToInt16(defaults[0].Attributes["MarkAfterBreak"].Value);
                    _DefaultOutputRate = Convert.ToInt16(defaults[0].Attributes["OutputRate"].Value);
                }

                // Example of the clamping: OutputRate="60" becomes 40, and BreakTime="0" or a
                // negative value becomes 1.
                if (_DefaultBreakTime > 127)
                {
                    _DefaultBreakTime = 127;
                }
                if (_DefaultMarkAfterBreak > 127)
                {
                    _DefaultMarkAfterBreak = 127;
                }
                if (_DefaultOutputRate > 40)
                {
                    _DefaultOutputRate = 40;
                }
                if (_DefaultBreakTime <= 0)
                {
                    _DefaultBreakTime = 1;
                }
                if (_DefaultMarkAfterBreak <= 0)
                {
                    _DefaultMarkAfterBreak = 1;
                }
                if (_DefaultOutputRate <= 0)
                {
                    _DefaultOutputRate = 1;
                }
            }
            catch{}
        }

        #endregion

        /// <summary>
        /// Refills the COM port list from the communicator and re-enables the port and apply
        /// controls. It does not open any port; opening happens only when the user picks an entry.
        /// </summary>
        public void DetectCurrentDevices()
        {
            List<string> availableCOMPorts = DormerelCommunicator.GetAvailablePorts();
            // Clearing first prevents duplicate entries when Detect is pressed again.
            ComboBoxCOMPort.Items.Clear();
            foreach (string port in availableCOMPorts)
            {
                ComboBoxCOMPort.Items.Add(port);
            }
            ComboBoxCOMPort.Enabled = true;
            ButtonRefresh.Enabled = true;
            ButtonApplyAdvanced.Enabled = true;
            ButtonApply.Enabled = true;
            dMXDisplayToolStripMenuItem.Enabled = true;
        }
        private void FormMainConfiguration_Load(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// Clears device information shown from a previously used port, switches the DMX window to
        /// receive mode, then re-scans the ports.
        /// </summary>
        private void ButtonDetect_Click(object sender, EventArgs e)
        {
                      
            ResetDeviceInformation();
            _SendReceiveForm.SetReceiveMode();
            DetectCurrentDevices();
        }

        /// <summary>
        /// Any change of selection closes the current port, opens the newly chosen one and asks it
        /// for information. The reset runs first, so stale values are not left on screen while the
        /// new replies arrive.
        /// </summary>
        private void ComboBoxCOMPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetDeviceInformation();
            _DormerelCommunicator.Close();
            _DormerelCommunicator.Open(ComboBoxCOMPort.SelectedItem.ToString());
            _DormerelCommunicator.RequestInformation();
        }
        #region Delegates
        /// <summary>
        /// Shared delegate shape for the two marshalling helpers below, which re-invoke themselves
        /// on the UI thread.
        /// </summary>
        public delegate void BooleanControlDelgate(Control C, bool Enabled);
        /// <summary>
        /// Shows or hides a control from any thread. Off the UI thread it calls itself through
        /// Invoke and waits for it. Any exception, from Invoke or from the control, is swallowed.
        /// </summary>
        public void VisibleInvisibleControl(Control C, bool Visible)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new BooleanControlDelgate(VisibleInvisibleControl), new object[] { C, Visible });
                }
                else
                {
                    C.Visible = Visible;
                    // Refresh repaints right away, so the RX/TX indicators visibly blink even
                    // during short bursts of traffic.
                    C.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same marshalling as VisibleInvisibleControl, but it sets Enabled, and exceptions are not
        /// caught here.
        /// </summary>
        public void EnableDisableControl(Control C, bool Enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new BooleanControlDelgate(EnableDisableControl), new object[] { C, Enabled });
            }
            else
            {
                C.Enabled = Enabled;
            }
        }
        #endregion
        /// <summary>
        /// Raised by the communicator when packets are queued for sending; it lights the TX
        /// indicator.
        /// </summary>
        private void _DormerelCommunicator_DormerelPacketTransmitQueueHasData(DormerelCommunicator Communicator)
        {
            VisibleInvisibleControl(labelTX, true);
            
        }

        /// <summary>
        /// Raised when the send queue drains. If the communicator then reports no device, the port
        /// is closed. In every case the TX indicator is hidden and port selection is re-enabled.
        /// </summary>
        private void _DormerelCommunicator_DormerelPacketTransmitQueueEmpty(DormerelCommunicator Communicator)
        {
            if (!_DormerelCommunicator.DevicePresent)
            {
                RemoveCurrentCOMPort();
            }
            VisibleInvisibleControl(labelTX, false);
            EnableDisableControl(ComboBoxCOMPort, true);

        }

        public delegate void RemoveCurrentCOMPortDelegate();
        /// <summary>
        /// Closes the communicator's port on the UI thread. Despite the name, the port list in the
        /// combo box is left unchanged.
        /// </summary>
        public void RemoveCurrentCOMPort()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RemoveCurrentCOMPortDelegate(RemoveCurrentCOMPort));
            }
            else
            {
                
                _DormerelCommunicator.Close();
            }
        }

        /// <summary>
        /// Puts every device-information display back to "N/A". Setting each slider to its Maximum
        /// raises ValueChanged, so the value labels are recomputed by their handlers. For example,
        /// the rate label reads "40Hz". The firmware list is emptied because it depends on the
        /// device type from a later reply.
        /// </summary>
        public void ResetDeviceInformation()
        {
            LabelFirmwareVersionValue.Text = "N/A";
            labelFirmwareVersionValue2.Text = "N/A";
            LabelManufacturerValue.Text = "N/A";
            LabelDeviceNameValue.Text = "N/A";
            labelDeviceNameValue2.Text = "N/A";
            LabelSerialNumberValue.Text = "N/A";
            labelSerialNumberValue2.Text = "N/A";
            textBoxUID.Text = "N/A";
            trackBarOutputRate.Value = trackBarOutputRate.Maximum;
            trackBarUSBRetryCount.Value = trackBarUSBRetryCount.Maximum;
            trackBarDMXBreakTime.Value = trackBarDMXBreakTime.Maximum;
            trackBarDMXMarkAfterBreakTime.Value = trackBarDMXMarkAfterBreakTime.Maximum;
            textBoxUID.Text = "N/A";
            comboBoxFirmware.Items.Clear();
        }

        public delegate void UpdateDeviceInformationDelegate(DormerelReply Packet);
        /// <summary>
        /// Central reply handler. Calls from the communicator's thread are forwarded through
        /// Invoke, which blocks until the UI thread has applied the reply. The reply type is
        /// matched exactly with GetType(), so a subclass of one of these reply types falls through
        /// every branch and is ignored.
        /// </summary>
        public void UpdateDeviceInformation(DormerelReply Packet)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateDeviceInformationDelegate(UpdateDeviceInformation),new object[] { Packet });
            }
            else
            {
                if (Packet.GetType() == typeof(DormerelGetCELNZParametersReply))
                {
                    DormerelGetCELNZParametersReply reply = (DormerelGetCELNZParametersReply)Packet;
                    // The comparison runs before the controls are overwritten with the reply. At
                    // that point the slider and UID box still hold what the user sent, so equality
                    // means the device accepted the values.
                    if (_WaitingForCELNZParametersConfirmation > 0)
                    {
                        _WaitingForCELNZParametersConfirmation = 0;
                        if ((reply.USBRetryCount == trackBarUSBRetryCount.Value) && (reply.UID == RDM_UID.Parse(textBoxUID.Text)))
                        {
                            MessageBox.Show("Advanced Options Successfully Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Advanced Options Update Failed", "Update", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    // Shown as "V" + major + "." + minor. For example, a reply with 1 and 2
                    // displays "V1.2".
                    LabelFirmwareVersionValue.Text = "V" + reply.FirmwareMajor + "." + reply.FirmwareMinor;
                    labelFirmwareVersionValue2.Text = LabelFirmwareVersionValue.Text;
                    textBoxUID.Text = reply.UID.ToString();
                    trackBarUSBRetryCount.Value = reply.USBRetryCount;
                    labelUSBRetryCountValue.Text = reply.USBRetryCount.ToString();
                    textBoxFWmajor.Text = reply.Label3MSB.ToString();
                    textBoxFWminor.Text = reply.Label3LSB.ToString();

                    // Cached for the device-name reply handler and for the next advanced set
                    // request.
                    _FirmwareMajor = reply.FirmwareMajor;
                    _FirmwareMinor = reply.FirmwareMinor;

                    // The reply values are used directly as combo indexes. A value outside the
                    // item range makes the SelectedIndex setter throw.
                    comboBoxultraDMXProMode.SelectedIndex = reply.SplitterMode;
                    comboBoxRDMMode.SelectedIndex = reply.RDMMode;

                    // The slider accepts 0..255. Value 0 shows "None"; otherwise the label shows
                    // 1/(value*0.005). For example, 10 gives 1/0.05 = 20, shown as "020.0", and
                    // 255 gives about 0.78, shown as "000.8".
                    trackBarDMXRXSpeed.Value = reply.DMXRXSpeed; 
                    if (reply.DMXRXSpeed > 0)
                    {
                        double m = 1 / (trackBarDMXRXSpeed.Value * 0.005);
                        labelDMXRXSpeedValue.Text = m.ToString("000.0"); 
                    }
                    else
                    {
                        labelDMXRXSpeedValue.Text = "None";
                    }

                    // Translates the device's TX speed code into a combo index: 0→0, 15→1, 3→2,
                    // 4→3, 7→4, 16→5, 32→6. Any other code shows index 0.
                    // buttonApplyAdvanced_Click uses the reverse of this table, and the two must
                    // stay in step.
                    switch (reply.DMXTXSpeed)
                    {
                        case 0:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 0;
                            }
                            break;
                        case 15:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 1;
                            }
                            break;
                        case 3:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 2;
                            }
                            break;
                        case 4:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 3;
                            }
                            break;
                        case 7:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 4;
                            }
                            break;
                        case 16:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 5;
                            }
                            break;
                        case 32:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 6;
                            }
                            break;
                        default:
                            {
                                comboBoxDMXTXSpeed.SelectedIndex = 0;
                            }
                            break;
                    }
                }
                else if (Packet.GetType() == typeof(DormerelGetDeviceManufacturerReply))
                {
                    // Keeps the ESTA value in _ManufacturerID.
                    DormerelGetDeviceManufacturerReply reply = (DormerelGetDeviceManufacturerReply)Packet;
                    LabelManufacturerValue.Text = reply.Manufacturer;
                    _ManufacturerID = reply.ESTA;
                }
                else if (Packet.GetType() == typeof(DormerelGetDeviceNameReply))
                {
                    // Sets the device-name labels and the device type, then adapts the Advanced
                    // tab and the firmware file list to that type.
                    DormerelGetDeviceNameReply reply = (DormerelGetDeviceNameReply)Packet;
                    LabelDeviceNameValue.Text = reply.DeviceName;
                    labelDeviceNameValue2.Text = LabelDeviceNameValue.Text;
                    _DeviceID = reply.DeviceType;
                    string filename = "";
                    //firmware stuff
                    switch (_DeviceID)
                    {
                        // For this model every advanced control is hidden except USB retry count
                        // and UID. No firmware pattern is set, so filename stays empty.
                        case ((UInt16)DormerelModel.ProRS485):
                            {
                                labelFWmajor.Visible = false;
                                textBoxFWmajor.Visible = false;
                                labelFWminor.Visible = false;
                                textBoxFWminor.Visible = false;
                                labelProMode.Visible = false;
                                comboBoxultraDMXProMode.Visible = false;
                                labelRDMMode.Visible = false;
                                comboBoxRDMMode.Visible = false;
                                labelDMXTXMode.Visible = false;
                                comboBoxDMXTXSpeed.Visible = false;
                                labelDMXRXThrottle.Visible = false;
                                trackBarDMXRXSpeed.Visible = false;
                                buttonDMXRXSpeedDown.Visible = false;
                                buttonDMXRXSpeedUp.Visible = false;
                                labelDMXRXSpeedValue.Visible = false;
                                
                                break;
                            }
                        case ((UInt16)DormerelModel.OpenRS485):
                            {
                                labelFWmajor.Visible = true;
                                textBoxFWmajor.Visible = true;
                                labelFWminor.Visible = true;
                                textBoxFWminor.Visible = true;
                                labelProMode.Visible = false;
                                comboBoxultraDMXProMode.Visible = false;
                                // The version gate needs both major >= 1 and minor >= 2. For
                                // example, 1.2 and 1.5 pass, while 1.1 fails. It uses the cached
                                // firmware fields, so a CELNZ reply must have arrived before this
                                // name reply for the gate to match the current device.
                                if ((_FirmwareMajor >= 1) && (_FirmwareMinor >= 2))
                                {
                                    labelRDMMode.Visible = true;
                                    comboBoxRDMMode.Visible = true;
                                    labelDMXTXMode.Visible = true;
                                    comboBoxDMXTXSpeed.Visible = true;
                                    labelDMXRXThrottle.Visible = true;
                                    trackBarDMXRXSpeed.Visible = true;
                                    buttonDMXRXSpeedDown.Visible = true;
                                    buttonDMXRXSpeedUp.Visible = true;
                                    labelDMXRXSpeedValue.Visible = true;
                                }
                                else
                                {
                                    labelDMXTXMode.Visible = false;
                                    labelRDMMode.Visible = false;
                                    comboBoxRDMMode.Visible = false;
                                    comboBoxDMXTXSpeed.Visible = false;
                                    labelDMXRXThrottle.Visible = false;
                                    trackBarDMXRXSpeed.Visible = false;
                                    buttonDMXRXSpeedDown.Visible = false;
                                    buttonDMXRXSpeedUp.Visible = false;
                                    labelDMXRXSpeedValue.Visible = false;
                                }
                                
                                // File name pattern searched for in the application folder. The
                                // matching files become the choices in the firmware combo box.
                                filename = "0079*.enc";
                                break;
                            }
                        case ((UInt16)DormerelModel.ProRS422):
                            {
                                labelFWmajor.Visible = true;
                                textBoxFWmajor.Visible = true;
                                labelFWminor.Visible = true;
                                textBoxFWminor.Visible = true;
                                labelProMode.Visible = true;
                                comboBoxultraDMXProMode.Visible = true;
                                labelRDMMode.Visible = false;
                                comboBoxRDMMode.Visible = false;
                                if ((_FirmwareMajor >= 1) && (_FirmwareMinor >= 2))
                                {
                                    labelDMXTXMode.Visible = true;
                                    comboBoxDMXTXSpeed.Visible = true;
                                    labelDMXRXThrottle.Visible = true;
                                    trackBarDMXRXSpeed.Visible = true;
                                    buttonDMXRXSpeedDown.Visible = true;
                                    buttonDMXRXSpeedUp.Visible = true;
                                    labelDMXRXSpeedValue.Visible = true;
                                }
                                else
                                {
                                    labelDMXTXMode.Visible = false;
                                    comboBoxDMXTXSpeed.Visible = false;
                                    labelDMXRXThrottle.Visible = false;
                                    trackBarDMXRXSpeed.Visible = false;
                                    buttonDMXRXSpeedDown.Visible = false;
                                    buttonDMXRXSpeedUp.Visible = false;
                                    labelDMXRXSpeedValue.Visible = false;
                                }
                                filename = "0080*.enc";
                                break;
                            }
                        case ((UInt16)DormerelModel.OpenRS422):
                            {
                                labelFWmajor.Visible = true;
                                textBoxFWmajor.Visible = true;
                                labelFWminor.Visible = true;
                                textBoxFWminor.Visible = true;
                                labelProMode.Visible = false;
                                comboBoxultraDMXProMode.Visible = false;
                                labelRDMMode.Visible = false;
                                comboBoxRDMMode.Visible = false;
                                if ((_FirmwareMajor >= 1) && (_FirmwareMinor >= 2))
                                {
                                    labelDMXTXMode.Visible = true;
                                    comboBoxDMXTXSpeed.Visible = true;
                                    labelDMXRXThrottle.Visible = true;
                                    trackBarDMXRXSpeed.Visible = true;
                                    buttonDMXRXSpeedDown.Visible = true;
                                    buttonDMXRXSpeedUp.Visible = true;
                                    labelDMXRXSpeedValue.Visible = true;
                                }
                                else
                                {
                                    labelDMXTXMode.Visible = false;
                                    comboBoxDMXTXSpeed.Visible = false;
                                    labelDMXRXThrottle.Visible = false;
                                    trackBarDMXRXSpeed.Visible = false;
                                    buttonDMXRXSpeedDown.Visible = false;
                                    buttonDMXRXSpeedUp.Visible = false;
                                    labelDMXRXSpeedValue.Visible = false;
                                }
                                filename = "0084*.enc";
                                break;
                            }
                        case ((UInt16)DormerelModel.UltraPro):
                            {
                                labelFWmajor.Visible = true;
                                textBoxFWmajor.Visible = true;
                                labelFWminor.Visible = true;
                                textBoxFWminor.Visible = true;
                                labelProMode.Visible = false;
                                comboBoxultraDMXProMode.Visible = false;
                                // For this model the gate also accepts any major above 1. For
                                // example, 2.0 passes through the second clause even though its
                                // minor is 0.
                                if (((_FirmwareMajor >= 1) && (_FirmwareMinor >= 2)) || (_FirmwareMajor > 1))
                                {
                                    labelRDMMode.Visible = true;
                                    comboBoxRDMMode.Visible = true;
                                    labelDMXTXMode.Visible = true;
                                    comboBoxDMXTXSpeed.Visible = true;
                                    labelDMXRXThrottle.Visible = true;
                                    trackBarDMXRXSpeed.Visible = true;
                                    buttonDMXRXSpeedDown.Visible = true;
                                    buttonDMXRXSpeedUp.Visible = true;
                                    labelDMXRXSpeedValue.Visible = true;
                                }
                                else
                                {
                                    labelRDMMode.Visible = false;
                                    comboBoxRDMMode.Visible = false;
                                    labelDMXTXMode.Visible = false;
                                    comboBoxDMXTXSpeed.Visible = false;
                                    labelDMXRXThrottle.Visible = false;
                                    trackBarDMXRXSpeed.Visible = false;
                                    buttonDMXRXSpeedDown.Visible = false;
                                    buttonDMXRXSpeedUp.Visible = false;
                                    labelDMXRXSpeedValue.Visible = false;
                                }

                                // The firmware file pattern for this model depends on whether the
                                // major version is above 1.
                                if (_FirmwareMajor > 1)
                                {
                                    filename = "0109*.enc";
                                }
                                else
                                {
                                    filename = "0085*.enc";
                                }
                                break;
                            }
                        // This device type shows the TX mode and RX throttle controls without any
                        // firmware check, and hides the Pro and RDM mode selectors.
                        case 0x0005:
                            {
                                labelFWmajor.Visible = true;
                                textBoxFWmajor.Visible = true;
                                labelFWminor.Visible = true;
                                textBoxFWminor.Visible = true;
                                labelProMode.Visible = false;
                                comboBoxultraDMXProMode.Visible = false;
                                labelRDMMode.Visible = false;
                                comboBoxRDMMode.Visible = false;
                                labelDMXTXMode.Visible = true;
                                comboBoxDMXTXSpeed.Visible = true;
                                labelDMXRXThrottle.Visible = true;
                                trackBarDMXRXSpeed.Visible = true;
                                buttonDMXRXSpeedDown.Visible = true;
                                buttonDMXRXSpeedUp.Visible = true;
                                labelDMXRXSpeedValue.Visible = true;
                                filename = "0107*.enc";
                                break;
                            }

                    }
                    // Looks for files matching the chosen pattern in the application's startup
                    // folder, not in the working directory.
                    DirectoryInfo d = new DirectoryInfo(Application.StartupPath);
                    FileInfo[] fi = d.GetFiles(filename);
                    comboBoxFirmware.Items.Clear();
                    foreach (FileInfo f in fi)
                    {
                        // Each name is inserted at index 0, so the list ends up in reverse
                        // enumeration order. The first entry, which is the last file enumerated,
                        // is then preselected.
                        comboBoxFirmware.Items.Insert(0,f.Name);
                    }
                    if (comboBoxFirmware.Items.Count > 0)
                    {
                        comboBoxFirmware.SelectedIndex = 0;
                    }

                }
                else if (Packet.GetType() == typeof(DormerelGetSerialNumberReply))
                {
                    // The Firmware tab shows the serial number prefixed with "6A6B:"; the
                    // Parameters tab shows it unprefixed.
                    DormerelGetSerialNumberReply reply = (DormerelGetSerialNumberReply)Packet;
                    LabelSerialNumberValue.Text = reply.SerialNumber.ToString();
                    labelSerialNumberValue2.Text = "6A6B:" + reply.SerialNumber.ToString();
                }
                else if (Packet.GetType() == typeof(DormerelGetWidgetParametersReply))
                {
                    DormerelGetWidgetParametersReply reply = (DormerelGetWidgetParametersReply)Packet;
                    // Same confirmation pattern as the CELNZ branch. The three sliders still hold
                    // the values sent by ButtonApply_Click when the get reply arrives, so a match
                    // means the update succeeded.
                    if (_WaitingForWidgetConfirmation > 0)
                    {
                        _WaitingForWidgetConfirmation = 0;
                        if ((reply.DMXBreakTime == trackBarDMXBreakTime.Value) && (reply.DMXMarkTime == trackBarDMXMarkAfterBreakTime.Value) && (reply.DMXRate == trackBarOutputRate.Value))
                        {
                            MessageBox.Show("Configuration Successfully Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Configuration Update Failed", "Update", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    // Out-of-range values from the device are replaced by the defaults instead of
                    // being set on the sliders. This avoids an ArgumentOutOfRangeException from
                    // the TrackBar. Rates of 0 or above 40 fall back; for example, a reply rate of
                    // 50 shows _DefaultOutputRate.
                    if ((reply.DMXRate > 40) || (reply.DMXRate == 0))
                    {
                        trackBarOutputRate.Value = _DefaultOutputRate;
                    }
                    else
                    {
                        trackBarOutputRate.Value = reply.DMXRate;
                    }
                    // Break values below 9 or above 127 fall back to the default, matching the
                    // slider range 9..127.
                    if ((reply.DMXBreakTime < 9) || (reply.DMXBreakTime > 127))
                    {
                        trackBarDMXBreakTime.Value = _DefaultBreakTime;
                    }
                    else
                    {
                        trackBarDMXBreakTime.Value = reply.DMXBreakTime;
                    }

                    // Mark values of 0 or above 127 fall back to the default, matching the slider
                    // range 1..127.
                    if ((reply.DMXMarkTime == 0) || (reply.DMXMarkTime > 127))
                    {
                        trackBarDMXMarkAfterBreakTime.Value = _DefaultMarkAfterBreak;
                    }
                    else
                    {
                        trackBarDMXMarkAfterBreakTime.Value = reply.DMXMarkTime;
                    }
                    // The widget reply also refreshes the two FW text boxes, overwriting whatever
                    // the CELNZ reply put there.
                    textBoxFWmajor.Text = reply.FirmwareMSB.ToString();
                    textBoxFWminor.Text = reply.FirmwareLSB.ToString();
                }

            }
        }

        /// <summary>
        /// Raised when reception goes quiet; it hides the RX indicator that PacketReceived turned
        /// on.
        /// </summary>
        private void _DormerelCommunicator_ReceiverIdle(DormerelCommunicator Communicator)
        {
            VisibleInvisibleControl(labelRX, false);
        }

        /// <summary>
        /// Lights the RX indicator for every packet. Only packets whose type derives from
        /// DormerelReply go on to UpdateDeviceInformation; a packet typed exactly DormerelReply
        /// does not pass IsSubclassOf.
        /// </summary>
        private void _DormerelCommunicator_DormerelPacketReceived(DormerelCommunicator Communicator, DormerelPacket ReceivedPacket)
        {
            VisibleInvisibleControl(labelRX, true);
            if (ReceivedPacket.GetType().IsSubclassOf(typeof(DormerelReply)))
            {
                UpdateDeviceInformation((DormerelReply)ReceivedPacket);
            }
        }

        /// <summary>
        /// Sends break, mark and rate as bytes, starts a two-tick confirmation countdown, then
        /// queues a get request. The order matters: the get reply that follows the set is what
        /// UpdateDeviceInformation compares against the sliders.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // send widget setup
            _DormerelCommunicator.EnqueuePacket(new DormerelSetWidgetParametersRequest(Convert.ToByte(trackBarDMXBreakTime.Value), Convert.ToByte(trackBarDMXMarkAfterBreakTime.Value), Convert.ToByte(trackBarOutputRate.Value)));
            _WaitingForWidgetConfirmation = 2;

            //refresh widget params
            _DormerelCommunicator.EnqueuePacket(new DormerelGetWidgetParametersRequest(0x00));

        }

        /// <summary>
        /// Only moves the sliders; nothing is sent until Apply is pressed.
        /// </summary>
        private void ButtonDefaults_Click(object sender, EventArgs e)
        {
            trackBarDMXBreakTime.Value = _DefaultBreakTime;
            trackBarDMXMarkAfterBreakTime.Value = _DefaultMarkAfterBreak;
            trackBarOutputRate.Value = _DefaultOutputRate;
        }

        /// <summary>
        /// Shows the single DMX window created in the constructor if it is hidden; otherwise it
        /// does nothing.
        /// </summary>
        private void dMXDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_SendReceiveForm.Visible)
            {
                _SendReceiveForm.Show();
            }
        }

        /// <summary>
        /// Converts the slider step into time: the constant times 64 times 1,000,000 is about
        /// 5.333µs per unit, doubled here to 10.667µs. Results above 1000 show in ms with two
        /// decimals, above 100 in whole µs, and otherwise with one decimal. For example, 1 gives
        /// "10.7µs", 10 gives "107µs" and 127 gives "1.35ms".
        /// </summary>
        private void trackBarDMXMarkAfterBreakTime_ValueChanged(object sender, EventArgs e)
        {
            double Timing = trackBarDMXMarkAfterBreakTime.Value * 2 * 0.000000083333333333333333333333333333333 * 64 * 1000000;
            if (Timing > 1000)
            {
                labelDMXMarkAfterBreakTimeValue.Text = (Timing / 1000).ToString("0.00") + "ms";
            }
            else
            {
                if (Timing > 100)
                {
                    labelDMXMarkAfterBreakTimeValue.Text = Timing.ToString("0") + "µs";
                }
                else{
                    labelDMXMarkAfterBreakTimeValue.Text = Timing.ToString("0.0") + "µs";
                }
            }
        }

        /// <summary>
        /// Same unit as the mark-after-break label, but with value*2-1 steps. For example, the
        /// minimum of 9 gives 17*5.333 ≈ "90.7µs", 19 gives ≈ "197µs", and 127 gives 253*5.333 ≈
        /// "1.35ms".
        /// </summary>
        private void trackBarDMXBreakTime_ValueChanged(object sender, EventArgs e)
        {
            double Timing = (trackBarDMXBreakTime.Value * 2-1)*0.000000083333333333333333333333333333333*64*1000000;
            if (Timing > 1000)
            {
                labelDMXBreakTimeValue.Text = (Timing / 1000).ToString("0.00") + "ms";
            }
            else
            {
                if (Timing > 100)
                {
                    labelDMXBreakTimeValue.Text = Timing.ToString("0") + "µs";
                }
                else
                {
                    labelDMXBreakTimeValue.Text = Timing.ToString("0.0") + "µs";
                }
            }
        }

        private void trackBarOutputRate_ValueChanged(object sender, EventArgs e)
        {
            labelOutputRateValue.Text = trackBarOutputRate.Value.ToString() + "Hz";
        }

        private void trackBarUSBRetryCount_ValueChanged(object sender, EventArgs e)
        {
            labelUSBRetryCountValue.Text = trackBarUSBRetryCount.Value.ToString();
        }

        /// <summary>
        /// Same formula as in the CELNZ reply branch: 0 reads "None", and otherwise 1/(value*0.005)
        /// is formatted "000.0".
        /// </summary>
        private void trackBarDMXRXSpeed_ValueChanged(object sender, EventArgs e)
        {        
            if (trackBarDMXRXSpeed.Value > 0)
            {
                double m = 1 / (trackBarDMXRXSpeed.Value * 0.005);
                labelDMXRXSpeedValue.Text = m.ToString("000.0");
            }
            else
            {
                labelDMXRXSpeedValue.Text =  "None";
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends all advanced settings in one CELNZ set request. It
        /// then queues a CELNZ get, to confirm the change, and a serial number get. Any exception
        /// while building the request is caught and reported as an invalid UID or FW. Examples are
        /// a UID that does not parse, FW text that is not a number from 0 to 255, or a combo with
        /// no selection, where Convert.ToByte(-1) overflows. In those cases nothing is enqueued and
        /// no countdown starts.
        /// </summary>
        private void buttonApplyAdvanced_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure you want to upload changes to the advanced settings?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    RDM_UID u = RDM_UID.Parse(textBoxUID.Text);
                    byte Speed = 0x00;
                    // Reverse of the code table in UpdateDeviceInformation: index 1 sends 15,
                    // index 6 sends 32, and an unselected or unknown index sends 0.
                    switch (comboBoxDMXTXSpeed.SelectedIndex)
                    {
                        case 0:
                            Speed = 0;
                            break;
                        case 1:
                            Speed = 15;
                            break;
                        case 2:
                            Speed = 3;
                            break;
                        case 3:
                            Speed = 4;
                            break;
                        case 4:
                            Speed = 7;
                            break;
                        case 5:
                            Speed = 16;
                            break;
                        case 6:
                            Speed = 32;
                            break;
                        default:
                            Speed = 0;
                            break;
                    }
                    // The cached firmware version and device type go out alongside the user's
                    // values. They come from the last CELNZ and device-name replies, so those must
                    // have arrived for the current device.
                    _DormerelCommunicator.EnqueuePacket(new DormerelSetCELNZParametersRequest(_FirmwareMajor, _FirmwareMinor, _DeviceID, u, Convert.ToByte(trackBarUSBRetryCount.Value), Convert.ToByte(textBoxFWmajor.Text), Convert.ToByte(textBoxFWminor.Text), Convert.ToByte(comboBoxultraDMXProMode.SelectedIndex), Convert.ToByte(comboBoxRDMMode.SelectedIndex), Speed, Convert.ToByte(trackBarDMXRXSpeed.Value)));
                    // Set after the enqueue succeeded, so a failed build never leaves a pending
                    // countdown behind.
                    _WaitingForCELNZParametersConfirmation = 2;
                    _DormerelCommunicator.EnqueuePacket(new DormerelGetCELNZParametersRequest());
                    _DormerelCommunicator.EnqueuePacket(new DormerelGetSerialNumberRequest());

                }
                catch
                {
                    MessageBox.Show("Invalid UID String or FW", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

        }

        /// <summary>
        /// Re-requests all device information without reopening the port.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            _DormerelCommunicator.RequestInformation();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormAbout().ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes this form and then ends the message loop, which also closes the DMX window.
            this.Close();
            Application.Exit();
        }

        /// <summary>
        /// The bounds check is needed because setting TrackBar.Value outside Minimum..Maximum
        /// throws. Each step also raises ValueChanged, which updates the label. The other plus and
        /// minus handlers below follow the same pattern.
        /// </summary>
        private void buttonOutputRateDown_Click(object sender, EventArgs e)
        {
            if (trackBarOutputRate.Value > trackBarOutputRate.Minimum)
            {
                trackBarOutputRate.Value-=1;
            }
        }

        private void buttonOutputRateUp_Click(object sender, EventArgs e)
        {
            if (trackBarOutputRate.Value < trackBarOutputRate.Maximum)
            {
                trackBarOutputRate.Value+=1;
            }
        }

        private void buttonBreakTimeUp_Click(object sender, EventArgs e)
        {
            if (trackBarDMXBreakTime.Value < trackBarDMXBreakTime.Maximum)
            {
                trackBarDMXBreakTime.Value+=1;
            }
        }

        private void buttonMarkAfterBreakTimeUp_Click(object sender, EventArgs e)
        {
            if (trackBarDMXMarkAfterBreakTime.Value < trackBarDMXMarkAfterBreakTime.Maximum)
            {
                trackBarDMXMarkAfterBreakTime.Value+=1;
            }
        }

        private void buttonBreakTimeDown_Click(object sender, EventArgs e)
        {
            if (trackBarDMXBreakTime.Value > trackBarDMXBreakTime.Minimum)
            {
                trackBarDMXBreakTime.Value-=1;
            }
        }

        private void buttonMarkAfterBreakTimeDown_Click(object sender, EventArgs e)
        {
            if (trackBarDMXMarkAfterBreakTime.Value > trackBarDMXMarkAfterBreakTime.Minimum)
            {
                trackBarDMXMarkAfterBreakTime.Value-=1;
            }
        }

        private void buttonUSBRetryCountUp_Click(object sender, EventArgs e)
        {
            if (trackBarUSBRetryCount.Value < trackBarUSBRetryCount.Maximum)
            {
                trackBarUSBRetryCount.Value+=1;
            }
        }

        private void buttonUSBRetryCountDown_Click(object sender, EventArgs e)
        {
            if (trackBarUSBRetryCount.Value > trackBarUSBRetryCount.Minimum)
            {
                trackBarUSBRetryCount.Value-=1;
            }
        }

        private void ButtonSetUID_Click(object sender, EventArgs e)
        {

            DialogResult dr = MessageBox.Show("Are you sure you want to set the UID?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    RDM_UID u = RDM_UID.Parse(textBoxUID.Text);
                    _DormerelCommunicator.EnqueuePacket(new DormerelSetUIDRequest(u));
                }
                catch
                {
                    MessageBox.Show("Invalid UID String", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// The RX throttle slider is laid out right-to-left, and a larger value means a lower
        /// displayed rate. So "+" lowers the value here and "-" in the next handler raises it.
        /// </summary>
        private void buttonDMXRXSpeedUp_Click(object sender, EventArgs e)
        {
            if (trackBarDMXRXSpeed.Value > trackBarDMXRXSpeed.Minimum)
            {
                trackBarDMXRXSpeed.Value-=1;
            }
        }

        private void buttonDMXRXSpeedDown_Click(object sender, EventArgs e)
        {
            if (trackBarDMXRXSpeed.Value < trackBarDMXRXSpeed.Maximum)
            {
                trackBarDMXRXSpeed.Value+=1;
            }
        }

        /// <summary>
        /// Runs the whole upload on the UI thread, including its sleeps and blocking port reads, so
        /// the window does not respond until it finishes. If nothing is selected in the combo box,
        /// the file name is null and Path.Combine throws, which leads to the outer "Fatal Error"
        /// handler.
        /// </summary>
        private void buttonUploadFirmware_Click(object sender, EventArgs e)
        {
            string LoadFileName = (string)comboBoxFirmware.SelectedItem;

            try
            {
                textBoxOutput.Text = "Target placed in bootloader mode";
                // Reboots the target into its loader and tells the communicator to stop treating
                // incoming bytes as packets. The raw ReadByte calls below then get the acknowledge
                // bytes. The one-second sleep gives the target time to restart.
                _DormerelCommunicator.EnqueuePacket(new DormerelRebootRequest());
                _DormerelCommunicator.ReceiveOverride = true;

                System.Threading.Thread.Sleep(1000);


                byte Response;
                byte Attempts = 0;
                int PageSize = 0;
                int LengthofFile = 0;
                int CharsRead = 0;
                StreamReader sr = new StreamReader(Path.Combine(Application.StartupPath, LoadFileName));

                // The file is read as text holding two hex digits per byte. For example, "0042"
                // becomes the bytes 0x00 and 0x42. With an odd character count the last Substring
                // call runs past the end and throws, ending in the outer catch.
                string s = sr.ReadToEnd();
                int ByteCount = s.Length;
                byte[] SourceData = new byte[ByteCount / 2];
                for (int i = 0; i < ByteCount; i += 2)
                {
                    SourceData[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
                }
                LengthofFile = SourceData.Length;

                progressBar.Visible = true;
                comboBoxFirmware.Enabled = false;
                buttonUploadFirmware.Enabled = false;
                textBoxOutput.Text = "Firmware file load in progress";

                // Each page starts with a two-byte big-endian length that does not count those two
                // bytes. For example, the header 0x00 0x40 gives 64 + 2 = 66 bytes written from
                // CharsRead. The loop stops after the last page, or earlier if the target stops
                // answering or keeps rejecting a page.
                while (CharsRead < LengthofFile)
                {
                    PageSize = (SourceData[CharsRead] << 8) | SourceData[CharsRead + 1];
                    PageSize += 2;

                    // Stale input is drained with a short 250 ms timeout. The timeout is then
                    // raised to 4000 ms, so the acknowledge has up to four seconds to arrive.
                    _DormerelCommunicator.SetReadTimeout(250);
                    _DormerelCommunicator.FlushReadBuffer();
                    _DormerelCommunicator.SetReadTimeout(4000);
                    // Progress is the percentage of bytes written once this page is sent. For
                    // example, with 1000 bytes and the first 66-byte page, it shows 6.
                    progressBar.Value = (100 * (CharsRead + PageSize)) / LengthofFile;
                    _DormerelCommunicator.Port.Write(SourceData, CharsRead, PageSize);

                    try
                    {
                        System.Threading.Thread.Sleep(50);
                        Response = Convert.ToByte(_DormerelCommunicator.Port.ReadByte());
                        
                        // 0x11 accepts the page and resets the retry counter. Any other byte moves
                        // CharsRead back by the page size, so the increment at the end of the loop
                        // leaves it in place and the same page is resent. The fourth rejection in
                        // a row stops the upload.
                        if (Response == 0x11)
                        {
                            Attempts = 0;
                        }
                        else
                        {
                            Attempts++;
                            if (Attempts < 4)
                            {
                                CharsRead -= PageSize;
                            }
                            else 
                            {
                                textBoxOutput.Text = "CRC error. Power cycle and try again.";
                                break;
                            }

                        }
                    }
                    catch
                    {
                        // A ReadByte timeout or other failure here ends the loop with this
                        // message. That makes the text check below report an error.
                        textBoxOutput.Text = "Target is not responding";
                        break;

                    }

                    CharsRead += PageSize;

                  }
                // Integer division can leave the bar just short of the end. For example, 1000
                // bytes with a last page ending at 999 gives 99, so anything above 90 is rounded
                // up to a full bar.
                if (progressBar.Value > 90)
                {
                    progressBar.Value = 100;
                }
                
                // Success is decided by the status text: only if no error message replaced the
                // in-progress text did every page get acknowledged.
                if (textBoxOutput.Text == "Firmware file load in progress")
                {
                    textBoxOutput.Text = "Finished";
                    MessageBox.Show("Target updated successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Error updating target", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                progressBar.Visible = false;
                comboBoxFirmware.Enabled = true;
                buttonUploadFirmware.Enabled = true;
                progressBar.Value = 0;
                progressBar.Visible = true;
                textBoxOutput.Text = "";
                // Pause before leaving the handler, after which normal packet reception is
                // restored and device information is requested again.
                System.Threading.Thread.Sleep(2500);

                

            }
            catch
            {
                MessageBox.Show("Fatal Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxOutput.Text = "";
                progressBar.Value = 0;
                progressBar.Visible = true;
                comboBoxFirmware.Enabled = true;
                buttonUploadFirmware.Enabled = true;
            }
            // Runs on both the success and failure paths. The communicator goes back to packet
            // mode, and the device is queried again so the new firmware version shows.
            _DormerelCommunicator.ReceiveOverride = false;
            _DormerelCommunicator.RequestInformation();

        }

    }
}
