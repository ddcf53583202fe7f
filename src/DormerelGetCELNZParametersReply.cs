/*
 * Parses the reply to a CELNZ-parameters query into read-only fields. Each group of bytes is read
 * only when the little-endian length in bytes 2 and 3 is large enough to hold it. Payload bytes
 * start at index 4. Shorter replies leave the later fields at fixed defaults, so the same class
 * handles replies of several sizes.
 */
using System;

namespace Dormerel
{
  public class DormerelGetCELNZParametersReply : DormerelReply
  {
    private RDM_UID _UID;
    private byte _FirmwareMinor; 
    private byte _FirmwareMajor; 
    private byte _USBRetryCount;
    private byte _Label3MSB; 
    private byte _Label3LSB;
    private byte _SplitterMode; 
    private byte _RDMMode;
    private byte _DMXTXSpeed;
    private byte _DMXRXSpeed;

    public RDM_UID UID
    {
      get { return _UID; }
    }
    public byte FirmwareMinor
    {
      get { return _FirmwareMinor;}
    }
    public byte FirmwareMajor
    {
      get { return _FirmwareMajor; }
    }
    public byte USBRetryCount 
    {
      get { return _USBRetryCount;}
    }
    public byte Label3MSB
    {
      get { return _Label3MSB;}
    }
    public byte Label3LSB
    {
      get { return _Label3LSB; }
    }
    public byte SplitterMode
    {
      get { return _SplitterMode; }
    }
    public byte RDMMode
    {
      get { return _RDMMode; }
    }
    public byte DMXTXSpeed
    {
      get { return _DMXTXSpeed; }
    }
    public byte DMXRXSpeed
    {
      get { return _DMXRXSpeed; }
    }

    public DormerelGetCELNZParametersReply(byte[] Bytes)
      : base(DormerelLabelReply.GetCELNZParameters, Bytes)
    {
      // Length is little-endian: byte 2 = 0x0F and byte 3 = 0x00 give 15, which unlocks every
      // block below.
      UInt16 Len = Bytes[2];
      Len += (UInt16)(Bytes[3] << 8);
      // Below 9, the firmware, UID and retry-count fields are not assigned and keep their default
      // values.
      if (Len >= 9)
      {
        _FirmwareMinor = Bytes[4];
        _FirmwareMajor = Bytes[5];
        _UID = new RDM_UID(Bytes[6], Bytes[7], Bytes[8], Bytes[9], Bytes[10], Bytes[11]);
        _USBRetryCount = Bytes[12];
      }
      if (Len >= 11)
      {
        _Label3MSB = Bytes[13];
        _Label3LSB = Bytes[14];
      }
      else
      {
        _Label3MSB = 0;
        _Label3LSB = 0;
      }
      if (Len >= 12)
      {
        _SplitterMode = Bytes[15];
        // A byte above the enabled member is replaced by the disabled member, so an out-of-range
        // value reads as a disabled splitter.
        if (_SplitterMode > ((byte)DormerelSplitterMode.EnableSplitter)) _SplitterMode = ((byte)DormerelSplitterMode.DisableSplitter);
      }
      else
      {
        _SplitterMode = ((byte)DormerelSplitterMode.DisableSplitter);
      }
      if (Len >= 15)
      {
        _RDMMode = Bytes[16];
        // Same clamping as the splitter mode: a value above DormerelRDM reads as DisableRDM.
        if (_RDMMode > ((byte)DormerelRDMOperatingMode.DormerelRDM)) _RDMMode = ((byte)DormerelRDMOperatingMode.DisableRDM);
        _DMXTXSpeed = Bytes[17];
        _DMXRXSpeed = Bytes[18];
      }
      else
      {
        _RDMMode = ((byte)DormerelRDMOperatingMode.DisableRDM);
        _DMXTXSpeed = 0;
        _DMXRXSpeed = 0;
      }
    }
  }
}
