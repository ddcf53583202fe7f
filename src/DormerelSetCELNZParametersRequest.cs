/*
 * Builds the set-CELNZ-parameters frame and picks its payload layout from the device model and the
 * firmware version the caller passes. Every layout starts with the six UID bytes and the USB retry
 * count. Longer layouts add the two FW bytes, then the splitter mode, then the RDM mode and both
 * DMX speeds. The declared length counts the payload plus the two checksum bytes, and the checksum
 * is appended low byte first before the footer. The frame is fixed at construction, so the
 * property setters change fields but not the bytes already built.
 */
using System;
using System.Collections.Generic;

namespace Dormerel
{
  public class DormerelSetCELNZParametersRequest : DormerelRequest
  {
    private byte _FirmwareMajor;
    public byte FirmwareMajor { get { return _FirmwareMajor; } set { _FirmwareMajor = value; } }
    private byte _FirmwareMinor;
    public byte FirmwareMinor { get { return _FirmwareMinor; } set { _FirmwareMinor = value; } }
    private UInt16 _DeviceID;
    public UInt16 DeviceID { get { return _DeviceID; } set { _DeviceID = value; } }
    private RDM_UID _UID;
    public RDM_UID UID { get { return _UID; } set { _UID = value; } }
    private byte _USBRetryCount;
    public byte USBRetryCount { get { return _USBRetryCount; } set { _USBRetryCount = value; } }
    private byte _FWmajor;
    public byte FWmajor { get { return _FWmajor; } set { _FWmajor = value; } }
    private byte _FWminor;
    public byte FWminor { get { return _FWminor; } set { _FWminor = value; } }
    private byte _SplitterMode;
    public byte SplotterMode { get { return _SplitterMode; } set { _SplitterMode = value; } }
    private byte _RDMMode;
    public byte RDMMode { get { return _RDMMode; } set { _RDMMode = value; } }
    private byte _DMXTXSpeed;
    public byte DMXTXSpeed { get { return _DMXTXSpeed; } set { _DMXTXSpeed = value; } }
    private byte _DMXRXSpeed;
    public byte DMXRXSpeed { get { return _DMXRXSpeed; } set { _DMXRXSpeed = value; } }

    public DormerelSetCELNZParametersRequest(byte FirmwareMajor, byte FirmwareMinor, UInt16 DeviceID, RDM_UID UID, byte USBRetryCount, byte FWmajor, byte FWminor, byte SplitterMode, byte RDMMode, byte DMXTXSpeed, byte DMXRXSpeed)
      : base(DormerelLabelRequest.SetCELNZParameters)
    {
      // Only the UID and the retry count are stored in fields; the other backing fields keep their
      // defaults unless a setter is called later.
      _UID = UID;
      _USBRetryCount = USBRetryCount;
      _RawData.Add((byte)_Label);
      UInt16 Checksum;
      // Each case's declared length matches what it writes: 0x09 is 6 UID + 1 retry + 2 checksum
      // bytes; 0x0B adds both FW bytes; 0x0C also adds the splitter mode; 0x0F adds the RDM mode
      // and both speeds.
      switch (DeviceID)
      {
        case ((UInt16)DormerelModel.ProRS485):
          _RawData.Add(0x09);
          _RawData.Add(0x00);
          _RawData.AddRange(UID.UID);
          _RawData.Add(USBRetryCount);
          break;
        case ((UInt16)DormerelModel.OpenRS485):
          // Major and minor are compared separately, so 1.2 and 3.4 pass, while 2.0 and 2.1 fail
          // and take the shorter layout.
          if (FirmwareMajor >= 1 && FirmwareMinor >= 2)
          {//required firmware level for supporting this feature
            _RawData.Add(0x0F);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
            _RawData.Add(SplitterMode);
            _RawData.Add(RDMMode);
            _RawData.Add(DMXTXSpeed);
            _RawData.Add(DMXRXSpeed);
          }
          else
          {
            _RawData.Add(0x0B);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
          }
          break;
        case ((UInt16)DormerelModel.ProRS422):
          if (FirmwareMajor >= 1 && FirmwareMinor >= 2)
          {//required firmware level for supporting this feature
            _RawData.Add(0x0F);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
            _RawData.Add(SplitterMode);
            _RawData.Add(RDMMode);
            _RawData.Add(DMXTXSpeed);
            _RawData.Add(DMXRXSpeed);
          }
          else
          {
            _RawData.Add(0x0C);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
            _RawData.Add(SplitterMode);
          }
          break;
        case ((UInt16)DormerelModel.OpenRS422):
          if (FirmwareMajor >= 1 && FirmwareMinor >= 2)
          {//required firmware level for supporting this feature
            _RawData.Add(0x0F);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
            _RawData.Add(SplitterMode);
            _RawData.Add(RDMMode);
            _RawData.Add(DMXTXSpeed);
            _RawData.Add(DMXRXSpeed);
          }
          else
          {
            _RawData.Add(0x0B);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
          }
          break;
        case ((UInt16)DormerelModel.UltraPro):
          // Unlike the other models, any major above 1 also passes, so 2.0 gets the full 0x0F
          // layout.
          if ((FirmwareMajor >= 1 && FirmwareMinor >= 2) || FirmwareMajor > 1)
          {//required firmware level for supporting this feature
            _RawData.Add(0x0F);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
            _RawData.Add(SplitterMode);
            _RawData.Add(RDMMode);
            _RawData.Add(DMXTXSpeed);
            _RawData.Add(DMXRXSpeed);
          }
          else
          {
            _RawData.Add(0x0B);
            _RawData.Add(0x00);
            _RawData.AddRange(UID.UID);
            _RawData.Add(USBRetryCount);
            _RawData.Add(FWmajor);
            _RawData.Add(FWminor);
          }
          break;
        // Unknown IDs get the same 0x09 layout as ProRS485.
        default://unknown model, just set basic stuff
          _RawData.Add(0x09);
          _RawData.Add(0x00);
          _RawData.AddRange(UID.UID);
          _RawData.Add(USBRetryCount);
          break;
      }

      Checksum = 0;
      // The sum starts at index 1, so the two length bytes are counted but the label is not; for
      // ProRS485 it adds 0x09 to the UID bytes and the retry count.
      for (int I = 1; I < _RawData.Count; I++) Checksum += _RawData[I];
      // Low byte first, the opposite order to the RDM requests' checksums.
      _RawData.Add((byte)(Checksum & 0xff));
      _RawData.Add((byte)(Checksum >> 8));
      AppendFooter();
    }
  }
}
