/*
 * Shows DMX channel levels in a display control and either receives them from the communicator or
 * transmits frames built by the selected AnimationMode. Two System.Threading timers drive it from
 * pool threads: the update timer refreshes the title and, while transmitting, pulls a frame of
 * _DMXLength bytes, loads it into the display and enqueues a send packet built from the display's
 * values; the receive-rate timer publishes once a second how many DMX replies arrived. Any packet
 * from the communicator switches the form back to receive mode. UI changes made from timer or
 * packet threads go through Invoke-marshalled helpers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Dormerel;
using Timer = System.Threading.Timer;

namespace ultraDMX_Configuration
{
    public partial class FormDMXSendReceive : Form
    {
        /// <summary>
        /// Starts at a 25 ms period, which is 40 Hz and matches the update-rate trackbar default;
        /// trackBarUpdateRate_ValueChanged changes the period later.
        /// </summary>
        private Timer _UpdateTimer;
        private Timer _ReceiveRateTimer;
        private DormerelCommunicator _Communicator;
        private bool _IsTransmitting;
        private AnimationMode _AnimationMode;
        private String _OriginalName;
        /// <summary>
        /// Matches the channel trackbar's default and maximum; GetNextFrame resizes the animation
        /// buffer to this length on the next tick.
        /// </summary>
        private int _DMXLength = 512;
        /// <summary>
        /// The counter is incremented per DMX reply and copied into _ReceiveRate then reset each
        /// second, so the rate is replies per second; _ReceivedLength keeps the byte count of the
        /// last reply.
        /// </summary>
        private int _ReceiveRate;
        private int _ReceiveRateCounter;
        private int _ReceivedLength;

        /// <summary>
        /// InitializeComponent must run before Text is read as the base title, and the packet
        /// handler is attached before the timers start, which have a due time of 0 and so fire at
        /// once.
        /// </summary>
        public FormDMXSendReceive(DormerelCommunicator Communicator)
        {
            InitializeComponent();

            _OriginalName = this.Text;
            _Communicator = Communicator;
            _Communicator.PacketReceived += _Communicator_DormerelPacketReceived;
            _AnimationMode = new AnimationModeManual();

            SetButtonColors(Color.LightGreen, this.buttonManual);

            _UpdateTimer = new Timer(_UpdateTimer_Tick, _UpdateTimer, 0, 25);
            _ReceiveRateTimer = new Timer(_ReceiveRateTimer_Tick, _ReceiveRateTimer, 0, 1000);
        }

        public void SetReceiveMode()
        {
            _IsTransmitting = false;
            this.dmxDisplayControl.DisplayOnly = true;
            this.UpdateReceiveTransmit();
        }

        /// <summary>
        /// Copy then reset: with 30 replies in the last second the label shows "30Hz" and counting
        /// restarts at 0.
        /// </summary>
        private void _ReceiveRateTimer_Tick(object sender)
        {
            _ReceiveRate = _ReceiveRateCounter;
            _ReceiveRateCounter = 0;

            this.UpdateReceiveRate(_ReceiveRate, _ReceivedLength);
        }

        /// <summary>
        /// Marshals to the UI thread when needed; a non-empty title is appended after " - ", an
        /// empty one restores the base title.
        /// </summary>
        private void UpdateTitle(string Title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateTitleDelegate(UpdateTitle), Title);
            }
            else
            {
                if (Title.Length > 0)
                {
                    this.Text = _OriginalName + " - " + Title;
                }
                else
                {
                    this.Text = _OriginalName;
                }
            }
        }

        private void _UpdateTimer_Tick(object sender)
        {
            // Runs on every tick, in receive mode too, so the title follows the communicator's
            // current port.
            this.UpdateTitle(_Communicator.GetPortName());
            if (_IsTransmitting)
            {
                //get the next frame in the sequence and show it in the display
                byte[] bytes = this._AnimationMode.GetNextFrame(_DMXLength);
                // The frame goes through the display control, and the packet below is built from
                // its DMXValues rather than from the frame array, so what is sent is what the
                // display holds.
                dmxDisplayControl.SetValues(bytes);

                //send the new levels to the widget
                _Communicator.EnqueuePacket(new DormerelOutputOnlySendDMXPacket(dmxDisplayControl.DMXValues));

                UpdateReceiveTransmit();
            }
        }

        delegate void UpdateReceiveRateDelegate(int ReceiveRate,int ReceiveSize);
        private void UpdateReceiveRate(int ReceiveRate, int ReceiveSize)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateReceiveRateDelegate(UpdateReceiveRate),ReceiveRate,ReceiveSize);
            }
            else
            {
                this.labelReceiveSizeValue.Text = ReceiveSize.ToString();
                this.labelReceiveRateValue.Text = ReceiveRate.ToString() + "Hz";
                this.groupBoxReceiveOptions.Refresh();
            }
        }

        delegate void UpdateReceiveTransmitDelegate();
        private void UpdateReceiveTransmit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateReceiveTransmitDelegate(UpdateReceiveTransmit));
            }
            else
            {
                if (_IsTransmitting==true)
                {
                    this.groupBoxTransmitOptions.Visible = true;
                    this.groupBoxReceiveOptions.Visible = false;
                    this.buttonReceive.BackColor = SystemColors.ButtonFace;
                    this.buttonTransmit.BackColor = Color.LightGreen;
                }
                else
                {
                    this.groupBoxTransmitOptions.Visible = false;
                    this.groupBoxReceiveOptions.Visible = true;
                    this.buttonReceive.BackColor = Color.LightGreen;
                    this.buttonTransmit.BackColor = SystemColors.ButtonFace;
                }
            }
        }

        /// <summary>
        /// Every packet type drops transmit mode and locks the display; only DMX replies are
        /// counted and shown.
        /// </summary>
        private void _Communicator_DormerelPacketReceived(DormerelCommunicator Communicator, DormerelPacket ReceivedPacket)
        {
            _IsTransmitting = false;
            this.dmxDisplayControl.DisplayOnly = true;

            //update the receive rate
            if (ReceivedPacket.GetType() == typeof(DormerelReceviedDMXPacketReply))
            {
                _ReceiveRateCounter++;

                DormerelReceviedDMXPacketReply dmx = (DormerelReceviedDMXPacketReply)ReceivedPacket;
                _ReceivedLength = dmx.DMXBytes.Length;
                dmxDisplayControl.SetValues(dmx.DMXBytes);
            }
            this.UpdateReceiveTransmit();
        }

        private void FormDMXSendReceive_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance, its timers and its packet subscription
            // alive so the form can be shown again.
            this.Hide();
            e.Cancel = true;
        }

        private void buttonManual_Click(object sender, EventArgs e)
        {
                _AnimationMode = new AnimationModeManual();
                SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonTransmit_Click(object sender, EventArgs e)
        {
            _IsTransmitting = true;
            this.dmxDisplayControl.DisplayOnly = false;
            this.UpdateReceiveTransmit();
        }
        private void buttonReceive_Click(object sender, EventArgs e)
        {
            this.SetReceiveMode();
            _Communicator.EnqueuePacket(new DormerelGetWidgetParametersRequest(0));
        }

        private void buttonChase_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeChase();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

       private void buttonRamp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRamp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAlternate_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAlternate();
            // Forces the update rate to its minimum of 1 Hz; the resulting ValueChanged retunes
            // the timer to 1000 ms, but only if the value was not already at the minimum.
            this.trackBarUpdateRate.Value = this.trackBarUpdateRate.Minimum;
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOn_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOff();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// Only controls whose exact type is Button inside the transmit group are touched, so the
        /// +/- buttons are reset to ButtonFace as well, while trackbars and labels are skipped.
        /// </summary>
        private void SetButtonColors(Color SelectedColor, Button SelectedButton)
        {
            Button button;
            foreach (Control control in this.groupBoxTransmitOptions.Controls)
            {
                if (control.GetType() == typeof(Button))
                {
                    button = (Button)control;
                    if (button != SelectedButton)
                    {
                        button.BackColor = SystemColors.ButtonFace;
                    }
                    else
                    {
                        button.BackColor = SelectedColor;
                    }
                }
            }
        }

        private void trackBarNumberChannels_ValueChanged(object sender, EventArgs e)
        {
            _DMXLength = this.trackBarNumberChannels.Value;
            this.labelNumberChannelsValue.Text = _DMXLength.ToString();
        }

        private void trackBarUpdateRate_ValueChanged(object sender, EventArgs e)
        {
            //timer is in milliseconds, modify label since we don't do decimal
            int milliseconds = Convert.ToUInt16((1 / (double)this.trackBarUpdateRate.Value) * 1000);
            this.labelUpdateRateValue.Text = this.trackBarUpdateRate.Value.ToString() + "Hz";
            // Due time 0 makes the next tick fire immediately, then repeat at the new period.
            _UpdateTimer.Change(0, milliseconds);
        }

        private void FormDMXSendReceive_Load(object sender, EventArgs e)
        {

        }

        private void buttonNumberChannelsUp_Click(object sender, EventArgs e)
        {
            // Bounds are checked first because TrackBar throws ArgumentOutOfRangeException for
            // values outside Minimum and Maximum; the change raises ValueChanged, which updates
            // _DMXLength and its label.
            if (this.trackBarNumberChannels.Value < this.trackBarNumberChannels.Maximum) 
            {
                this.trackBarNumberChannels.Value += 1;
            }
        }

        private void buttonNumberChannelsDown_Click(object sender, EventArgs e)
        {
            if (this.trackBarNumberChannels.Value > this.trackBarNumberChannels.Minimum)
            {
                this.trackBarNumberChannels.Value -= 1;
            }
        }

        private void buttonUpdateRateUp_Click(object sender, EventArgs e)
        {
            // Same bounds rule as the channel buttons; the ValueChanged handler then recomputes
            // the timer period.
            if (this.trackBarUpdateRate.Value < this.trackBarUpdateRate.Maximum)
            {
                this.trackBarUpdateRate.Value += 1;
            }
        }

        private void buttonUpdateRateDown_Click(object sender, EventArgs e)
        {
            if (this.trackBarUpdateRate.Value > this.trackBarUpdateRate.Minimum)
            {
                this.trackBarUpdateRate.Value -= 1;
            }
        }

        private void dmxDisplayControl_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on hover lets the display receive mouse wheel input without a click
            // first, as the instructions label describes.
            dmxDisplayControl.Select();
        }

        /// <summary>
        /// Used by UpdateTitle to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void UpdateTitleDelegate(string Title);

    }
}
