/*
 * Talks to a serial-attached device. DormerelCommunicator writes request packets straight to a
 * SerialPort and gathers incoming bytes into frames that start with 0x7E and end with 0xE7. It
 * passes each accepted frame to DormerelReply.CreateReply and raises PacketReceived with the typed
 * reply. A 25 ms timer counts down receive and transmit idle counters and, on Mono, also polls the
 * port and runs the same receive handler while holding a lock on the byte buffer. Open must run
 * before any send, flush or read-timeout call, because only Open sets the port field.
 * DormerelPacket keeps the raw bytes, requests begin with the start byte, and reply subclasses
 * parse fields out of the copied frame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.ObjectModel;

namespace Dormerel
{
    public class DormerelCommunicator
    {
        public delegate void DormerelPacketReceievedDelegate(DormerelCommunicator Communicator, DormerelPacket ReceivedPacket);
        /// <summary>
        /// Raised synchronously from the receive handler, which runs on the SerialPort event thread
        /// or on the timer thread under Mono, so handlers are not on the UI thread.
        /// </summary>
        public event DormerelPacketReceievedDelegate PacketReceived;

        public delegate void DormerelCommunicatorEventDelegate(DormerelCommunicator Communicator);
        /// <summary>
        /// Raised once when the receive counter reaches zero, about five ticks (roughly 125 ms)
        /// after the last decoded reply, and not again until another reply reloads the counter.
        /// </summary>
        public event DormerelCommunicatorEventDelegate ReceiverIdle;
        /// <summary>
        /// Raised once when the transmit counter reaches zero, about five ticks after the last
        /// EnqueuePacket call.
        /// </summary>
        public event DormerelCommunicatorEventDelegate TransmitIdle;
        /// <summary>
        /// Raised after every EnqueuePacket call, once the write has been attempted.
        /// </summary>
        public event DormerelCommunicatorEventDelegate TransmitQueueHasData;

        private bool _ReceiveOverride = false;
        /// <summary>
        /// When true, the receive handler returns at once without reading, so incoming bytes stay
        /// in the port's own buffer.
        /// </summary>
        public bool ReceiveOverride { get { return _ReceiveOverride; } set { _ReceiveOverride = value; } }

        private bool _DevicePresent = false;
        /// <summary>
        /// Cleared on each Open and set once any frame decodes into a non-null reply.
        /// </summary>
        public bool DevicePresent { get { return _DevicePresent; } }

        public SerialPort Port { get { return _Port; } }
        
        private Queue<DormerelPacket> _ReceivedPackets = new Queue<DormerelPacket>();

        private System.Threading.Timer _AsyncTimer;

        /// <summary>
        /// Holds bytes across reads until a whole frame has arrived; it is also the lock object
        /// that keeps Mono polling to one reader at a time.
        /// </summary>
        private List<Byte> _ReceivedBytes = new List<byte>();

        /// <summary>
        /// Both counters are in 25 ms timer ticks, so 5 means about 125 ms; zero means the idle
        /// event has fired and counting has stopped.
        /// </summary>
        private int _RXIdleTimeout = 5;
        private int _TXIdleTimeout = 5;

        public DormerelCommunicator()
        {
            this._ReceivedPackets = new Queue<DormerelPacket>();
            this._ReceivedBytes = new List<byte>();

            // The zero due time starts ticking at once, and every 25 ms the callback runs on a
            // thread-pool thread.
            this._AsyncTimer = new System.Threading.Timer(new TimerCallback(this.AsyncTimer_Callback), null, 0, 25);
        }

        /// <summary>
        /// Returns the name only while the port exists and is open, and returns an empty string
        /// otherwise or if the check throws.
        /// </summary>
        public string GetPortName()
        {
            try
            {
                if (_Port != null)
                {
                    if (_Port.IsOpen)
                    {
                        return _Port.PortName;
                    }
                    else
                        return "";
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }

        private void AsyncTimer_Callback(object o)
        {
            // The counter only decrements while it is positive, so the idle event fires once per
            // reload rather than on every tick.
            if (_RXIdleTimeout > 0)
            {
                _RXIdleTimeout--;
                if (_RXIdleTimeout == 0)
                {
                    if (ReceiverIdle != null)
                    {
                        ReceiverIdle(this);
                    }
                }
            }

            if (_TXIdleTimeout > 0)
            {
                _TXIdleTimeout--;
                if (_TXIdleTimeout == 0)
                {
                    if (TransmitIdle != null)
                    {
                        TransmitIdle(this);
                    }
                }
            }

            //	Mono never raises DataReceived: poll the port, one reader at a time
            if (Type.GetType("Mono.Runtime") != null && Monitor.TryEnter(_ReceivedBytes))
            {
                try
                {
                    // The handler is called with null event args, which it never reads; a tick
                    // that finds the lock already held skips polling instead of waiting.
                    if (_Port != null && _Port.IsOpen && _Port.BytesToRead > 0)
                    {
                        _Port_DataReceived(_Port, null);
                    }
                }
                catch
                {
                    // port closed - skip it
                }
                finally
                {
                    // Releases the lock even when the handler throws, so the next tick can poll
                    // again.
                    Monitor.Exit(_ReceivedBytes);
                }
            }
        }

        /// <summary>
        /// Closes the port if it is open and swallows close errors. It discards any partial frame
        /// so that bytes from the old session are not joined to later ones.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_Port != null)
                {
                    if (_Port.IsOpen)
                        _Port.Close();
                }
            }
            catch
            {
                //	Closed improperly
            }

            this._ReceivedBytes.Clear();
        }

        /// <summary>
        /// Builds a new SerialPort with default settings apart from a 50 ms write timeout. Failures
        /// are shown in a message box instead of thrown, so the caller only sees them through
        /// GetPortName or Port.
        /// </summary>
        public void Open(string PortName)
        {
            try
            {
                this._DevicePresent = false;
 
                this._PortName = PortName;
                this._Port = new SerialPort(PortName);
                this._Port.WriteTimeout = 50;
                // The handler is attached before Open so no data arriving right after opening is
                // missed.
                this._Port.DataReceived += new SerialDataReceivedEventHandler(this._Port_DataReceived);
                this._Port.Open();
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show("Error opening/writing to serial port :: " + E.Message, "Error!");
            }
        }

        public static List<string> GetAvailablePorts()
        {
            return new List<string>(SerialPort.GetPortNames());
        }

        /// <summary>
        /// Reads and discards whatever bytes are waiting in the port's buffer at this moment.
        /// </summary>
        public void FlushReadBuffer()
        {
            Byte[] Garbage = new byte[1024];
            int NumToRead = _Port.BytesToRead;
            if (NumToRead > 0)
            {
                _Port.Read(Garbage, 0, NumToRead);
            }
        }

        public void SetReadTimeout(int TimeoutValue)
        {
            _Port.ReadTimeout = TimeoutValue;
        }

        /// <summary>
        /// Writes five requests in a fixed order, each one immediately. Their replies arrive later
        /// through PacketReceived.
        /// </summary>
        public void RequestInformation()
        {
            this.EnqueuePacket(new DormerelGetCELNZParametersRequest());

            this.EnqueuePacket(new DormerelGetDeviceManufacturerRequest());

            this.EnqueuePacket(new DormerelGetDeviceNameRequest());

            this.EnqueuePacket(new DormerelGetSerialNumberRequest());

            this.EnqueuePacket(new DormerelGetWidgetParametersRequest(0));
        }

        ~DormerelCommunicator()
        {
            this.Close();
        }

        private string _PortName;
        private SerialPort _Port;
        /// <summary>
        /// Appends the newly read bytes, then loops: it trims to a start byte, finds the next end
        /// byte, checks the candidate frame, and either emits it and removes it or keeps scanning.
        /// Bytes with no end byte yet stay buffered for the next call.
        /// </summary>
        private void _Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (_ReceiveOverride == false)
            {
                int NumToRead = this._Port.BytesToRead;
                //	Read!
                Byte[] ReadIn = new byte[NumToRead];
                this._Port.Read(ReadIn, 0, NumToRead);

                this._ReceivedBytes.AddRange(ReadIn);

                //	Find the first beginning
                int EndIndex = 0;
                while (EndIndex < this._ReceivedBytes.Count && this._ReceivedBytes.Count > 0)
                {
                    if (this._ReceivedBytes.Count > 0)
                    {
                        // Drops leading bytes until the buffer starts with a start byte. EndIndex
                        // goes back to zero because every removal shifts the indexes.
                        while (this._ReceivedBytes[0] != 0x7E)
                        {
                            EndIndex = 0;
                            this._ReceivedBytes.RemoveAt(0);
                            if (this._ReceivedBytes.Count == 0)
                                break;
                        }
                    }

                    int PotentialStart = EndIndex;

                    // Scans from EndIndex, which is past the previous candidate when that
                    // candidate was rejected, so a 0xE7 inside the payload is skipped and the next
                    // end byte is tried.
                    for (int i = EndIndex; i < this._ReceivedBytes.Count; i++)
                    {
                        //	Found the end!
                        if (this._ReceivedBytes[i] == 0xE7) //	Is E7
                        {
                            EndIndex = i + 1;
                            break;
                        }
                    }

                    // No further end byte exists, so the method waits for more data and leaves the
                    // buffer untouched.
                    if (PotentialStart == EndIndex)
                    {
                        return;
                    }

                    if (this._ReceivedBytes.Count >= 0x04 && this._ReceivedBytes[0] == 0x7E)
                    {
                        // When the first end byte lies more than 540 bytes in, the header length
                        // decides. If the buffer already holds more than length + 4 bytes, the
                        // start byte is dropped to resync; otherwise the loop stops and waits for
                        // more data.
                        if (EndIndex == 0 || EndIndex > 540)
                        {
                            // + 4 for 126, label, size (1 byte), size (2 byte)
                            UInt16 CPacketSize = this._ReceivedBytes[0x02];
                            CPacketSize += (UInt16)(this._ReceivedBytes[0x03] << 8);

                            //	Threshold for subpacketing exceeded without finding end
                            if (this._ReceivedBytes.Count > CPacketSize + 0x04)
                            {
                                this._ReceivedBytes.RemoveAt(0);
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    if (EndIndex == 0)
                    {
                        return;
                    }

                    //	Return a single DMX Packet
                    Byte[] CPacket = this._ReceivedBytes.GetRange(0, EndIndex).ToArray();

                    //	Full packet is available!
                    if (CPacket.Length > 0)
                    {
                        //	A frame whose own length says it is whole but that is invalid is dropped too
                        if (DormerelReply.IsValidDormerelPacket(CPacket) || (CPacket.Length >= 0x04 && CPacket[0x02] + (CPacket[0x03] << 8) + 5 <= CPacket.Length))
                        {
                            DormerelReply Reply = DormerelReply.CreateReply(CPacket);

                            if (Reply != null)
                            {
                                this._DevicePresent = true;

                                // The reply is delivered before its bytes are removed, while this
                                // thread still processes the buffer.
                                this.PacketReceived(this, Reply);

                                if (_RXIdleTimeout != 5)
                                    _RXIdleTimeout = 5;
                            }

                            // Removes the whole candidate, including one where CreateReply
                            // returned null. Resetting EndIndex makes the next pass start at the
                            // new front.
                            this._ReceivedBytes.RemoveRange(0, EndIndex);
                            EndIndex = 0;
                            continue;
                        }
                    }
                    
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// There is no real queue: the packet is written synchronously, then the transmit idle
        /// countdown is reloaded and listeners are told.
        /// </summary>
        public void EnqueuePacket(DormerelPacket PacketToSend)
        {
            SendDormerelPacket(PacketToSend);

            {
                if (_TXIdleTimeout != 5)
                    _TXIdleTimeout = 5;
            }
            if (TransmitQueueHasData != null)
            {
                TransmitQueueHasData(this);
            }
        }

        /// <summary>
        /// The catch-all also covers a port that was never opened and write timeouts, so send
        /// failures are silently lost.
        /// </summary>
        private void SendDormerelPacket(DormerelPacket PacketToSend)
        {
            try
            {
                if (this._Port.IsOpen)
                {
                    if (PacketToSend != null)
                    {
                        this._Port.Write(PacketToSend.Bytes, 0, PacketToSend.Bytes.Length);
                    }
                }
            }
            catch
            {
                // port closed - skip it
            }
        }
    }

    /**
     *	DormerelPacket class is the base class for all request and response packets.
     */
    public abstract class DormerelPacket
    {
        /// <summary>
        /// Frame bytes in wire order: start byte, label, two length bytes, payload, end byte.
        /// </summary>
        protected List<byte> _RawData;

        public abstract string PacketType();

        protected DormerelPacket()
        {
            this._RawData = new List<byte>();
        }

        protected void AppendFooter()
        {
            this._RawData.Add(0xE7);
        }

        /// <summary>
        /// Data is a read-only view over the live list, while Bytes returns a fresh array copy on
        /// each call.
        /// </summary>
        public ReadOnlyCollection<byte> Data { get { return this._RawData.AsReadOnly(); } }
        public byte[] Bytes { get { return this._RawData.ToArray(); } }
    }

    public class DormerelRequest : DormerelPacket
    {
        protected DormerelLabelRequest _Label;

        public override string PacketType()
        {
            return this._Label.ToString();
        }

        /// <summary>
        /// Only the start byte is written here. The label is stored for PacketType.
        /// </summary>
        public DormerelRequest(DormerelLabelRequest Label)
            : base()
        {
            this._Label = Label;

            this._RawData.Add(0x7E);
        }
    }

    public class DormerelReply : DormerelPacket
    {
        protected DormerelLabelReply _Label;

        public override string PacketType()
        {
            return this._Label.ToString();
        }

        public DormerelReply(DormerelLabelReply Label, Byte[] RawData)
            : base()
        {
            // Copies the frame into a new list, so later changes to the caller's array do not
            // reach the reply.
            this._RawData = new List<Byte>(RawData);

            this._Label = Label;
        }

        /// <summary>
        /// Requires a start and an end byte, a defined reply label, and a little-endian length at
        /// bytes 2 and 3 that equals total size minus 5. Labels without their own case pass once
        /// that holds.
        /// </summary>
        public static bool IsValidDormerelPacket(byte[] FromBytes)
        {
            bool IsValid = false;

            if (FromBytes[0x00] == 0x7E
                && FromBytes[FromBytes.Length - 1] == 0xE7
                && Enum.IsDefined(typeof(DormerelLabelReply), (int)FromBytes[0x01])
                && FromBytes.Length >= 0x04)
            {
                UInt16 Length = FromBytes[0x02];
                Length += (UInt16)(FromBytes[0x03] << 8);

                // A serial-number reply with length 4 must be exactly 9 bytes: start, label, two
                // length bytes, four payload bytes, end.
                if (Length == FromBytes.Length - 5)
                {
                    //	Second Pass Check
                    switch ((DormerelLabelReply)FromBytes[0x01])
                    {
                        case DormerelLabelReply.GetWidgetParameters:
                            if (Length >= 0x05)
                            {
                                IsValid = true;
                            }
                            break;
                        case DormerelLabelReply.GetDeviceManufacturer:
                            if (Length >= 0x02 && Length <= 0x22)
                            {
                                IsValid = true;
                            }
                            break;
                        case DormerelLabelReply.GetDeviceName:
                            if (Length >= 0x02 && Length <= 0x22)
                            {
                                IsValid = true;
                            }
                            break;
                        case DormerelLabelReply.GetWidgetSerialNumber:
                            if (Length == 0x04)
                            {
                                IsValid = true;
                            }
                            break;
                        case DormerelLabelReply.GetCELNZParameters:
                            if (Length >= 0x09)
                            {
                                IsValid = true;
                            }
                            break;
                        case DormerelLabelReply.ReceivedDMXPacket:
                            IsValid = true;
                            break;
                        default:
                            IsValid = true;
                            break;
                    }
                }
            }

            return IsValid;
        }

        private static DormerelLabelReply GetReplyType(byte[] FromBytes)
        {
            return (DormerelLabelReply)Enum.ToObject(typeof(DormerelLabelReply), FromBytes[1]);
        }

        /// <summary>
        /// Returns null for frames that fail validation and for defined labels that have no reply
        /// class here.
        /// </summary>
        public static DormerelReply CreateReply(byte[] FromBytes)
        {
            DormerelReply Reply = null;

            if (IsValidDormerelPacket(FromBytes))
            {
                DormerelLabelReply ReplyType = DormerelReply.GetReplyType(FromBytes);

                switch (ReplyType)
                {
                    case DormerelLabelReply.GetWidgetParameters:
                        Reply = new DormerelGetWidgetParametersReply(FromBytes);
                        break;

                    case DormerelLabelReply.GetDeviceManufacturer:
                        Reply = new DormerelGetDeviceManufacturerReply(FromBytes);
                        break;

                    case DormerelLabelReply.GetDeviceName:
                        Reply = new DormerelGetDeviceNameReply(FromBytes);
                        break;

                    case DormerelLabelReply.GetWidgetSerialNumber:
                        Reply = new DormerelGetSerialNumberReply(FromBytes);
                        break;

                    case DormerelLabelReply.GetCELNZParameters:
                        Reply = new DormerelGetCELNZParametersReply(FromBytes);
                        break;

                    case DormerelLabelReply.ReceivedDMXPacket:
                        Reply = new DormerelReceviedDMXPacketReply(FromBytes);
                        break;

                    default:
                        break;
                }
            }

            return Reply;
        }
    }

    /*
     * 
     * Child Nodes, sub-contents
     * 
     */
    public class DormerelReceviedDMXPacketReply : DormerelReply
    {
        private Byte[] _DMXBytes;

        public Byte[] DMXBytes { get { return this._DMXBytes; } }

        private Byte _DMXStartCode;

        public Byte DMXStartCode { get { return this._DMXStartCode; } }

        public DormerelReceviedDMXPacketReply(Byte[] Bytes)
            : base(DormerelLabelReply.ReceivedDMXPacket, Bytes)
        {
            // The length counts the payload: byte 4 is skipped, byte 5 is the start code, and the
            // remaining length - 2 bytes are channel data.
            UInt16 DataSize = Bytes[2];
            DataSize += (UInt16)(Bytes[3] << 8);

            this._DMXBytes = new Byte[DataSize - 2];

            //	[0] == 126 (Start), [1] == Label, [2] == # of bytes, [3] == # of bytes
            this._DMXStartCode = Bytes[5];

            // With length 514, the 512 channel bytes sit at indexes 6..517 and the end byte at
            // 518, in a 519-byte frame.
            for (int i = 0; i < DataSize - 2; i++)
            {
                this._DMXBytes[i] = Bytes[i + 6]; //	0 == 126 (Start), [1] == Label, [2] == # of bytes, [3] == # of bytes
            }
        }
    }

    public class DormerelGetWidgetParametersReply : DormerelReply
    {
        private Byte _FirmwareMSB;
        public Byte FirmwareMSB { get { return this._FirmwareMSB; } }

        private Byte _FirmwareLSB;
        public Byte FirmwareLSB { get { return this._FirmwareLSB; } }

        private Byte _DMXBreakTime;
        public Byte DMXBreakTime { get { return this._DMXBreakTime; } }

        private Byte _DMXMarkTime;
        public Byte DMXMarkTime { get { return this._DMXMarkTime; } }

        private Byte _DMXRate;
        public Byte DMXRate { get { return this._DMXRate; } }

        private Byte[] _UserData;
        public Byte[] UserData { get { return this._UserData; } }

        public DormerelGetWidgetParametersReply(Byte[] Bytes)
            : base(DormerelLabelReply.GetWidgetParameters, Bytes)
        {
            // Firmware version arrives low byte first, followed by break time, mark time and rate
            // at fixed offsets.
            this._FirmwareLSB = Bytes[0x04];
            this._FirmwareMSB = Bytes[0x05];
            this._DMXBreakTime = Bytes[0x06];
            this._DMXMarkTime = Bytes[0x07];
            this._DMXRate = Bytes[0x08];

            // User data is everything from index 9 up to the end byte. A 12-byte frame (length 7)
            // gives two bytes from indexes 9 and 10, while the 10-byte minimum gives none.
            if (Bytes.Length > 10)
            {
                this._UserData = new byte[Bytes.Length - 10];
                for (int i = 9; i < Bytes.Length - 1; i++)
                {
                    this._UserData[i-9] = Bytes[i];
                }
            }
            else
            {
                this._UserData = new byte[] { };
            }
        }
    }

    public class DormerelGetDeviceNameReply : DormerelReply
    {
        private UInt16 _DeviceType;
        public UInt16 DeviceType { get { return this._DeviceType; } }

        private String _DeviceName;
        public String DeviceName
        {
            get
            {
                return this._DeviceName;
            }
        }

        public DormerelGetDeviceNameReply(Byte[] Bytes)
            : base(DormerelLabelReply.GetDeviceName, Bytes)
        {
            // The device type is little-endian at bytes 4 and 5. The name runs from byte 6 up to
            // the end byte, so length 10 gives a 15-byte frame and an 8-character name.
            this._DeviceType = Bytes[4];
            this._DeviceType += (UInt16)(Bytes[5] << 8);
            this._DeviceName = Encoding.ASCII.GetString(Bytes, 6, Bytes.Length - 7);
        }
    }
}
