/*
 * Builds RDM frames for the widget's send labels. The general request copies caller-supplied RDM
 * bytes after a little-endian length. The protected constructor writes only the label, so
 * subclasses can append their own length and body. The mute and discovery requests lay out the RDM
 * bytes themselves, add a 16-bit checksum high byte first, and end with the footer.
 */
using System;
using System.Collections.Generic;

namespace Dormerel
{
  public class DormerelSendRDMPacketRequest : DormerelRequest
  {
    /// <summary>
    /// The subclass must add the length, the body and the footer itself, including the AppendFooter
    /// call.
    /// </summary>
    protected DormerelSendRDMPacketRequest()
      : base(DormerelLabelRequest.SendRDM)
    {
      _RawData.Add((byte)_Label);
    }

    public DormerelSendRDMPacketRequest(List<byte> RDMData)
      : base(DormerelLabelRequest.SendRDM)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add((byte)(RDMData.Count & 0xFF));
      _RawData.Add((byte)((RDMData.Count >> 8) & 0xFF));
      _RawData.AddRange(RDMData);
      AppendFooter();
    }
  }
  public class DormerelSendDISC_MUTERequest : DormerelSendRDMPacketRequest
  {
    public DormerelSendDISC_MUTERequest(RDM_UID SourceUID, RDM_UID DestinationUID, bool Mute)
      : base()
    {
      // The declared length 0x1A (26) covers everything after these two bytes: 3 header bytes, 12
      // UID bytes, 9 fixed bytes and 2 checksum bytes.
      _RawData.Add(0x1A);
      _RawData.Add(0x00);
      _RawData.Add(0xCC);
      _RawData.Add(0x01);
      _RawData.Add(0x18);
      for (int I = 0; I < 6; I++)
      {
        _RawData.Add(DestinationUID.UID[I]);
      }
      for (int I = 0; I < 6; I++)
      {
        _RawData.Add(SourceUID.UID[I]);
      }
      _RawData.Add(0);
      _RawData.Add(1);
      _RawData.Add(0);
      _RawData.Add(0);
      _RawData.Add(0);
      _RawData.Add(0x10);
      _RawData.Add(0);
      if (Mute) _RawData.Add(0x02);
      else _RawData.Add(0x03);
      _RawData.Add(0x00);
      UInt16 Checksum = 0;
      // The sum starts at index 4, which skips the label, both length bytes and the byte at index
      // 3.
      for (int I = 4; I < _RawData.Count; I++) Checksum += _RawData[I];

      // The checksum is appended high byte first.
      _RawData.Add((byte)(Checksum >> 8));
      _RawData.Add((byte)(Checksum & 0xFF));
      AppendFooter();
    }
  }

  public class DormerelSendDiscoveryCommand : DormerelRequest
  {
    public DormerelSendDiscoveryCommand(RDM_UID SourceUID, RDM_UID LowerUID, RDM_UID UpperUID)
      : base(DormerelLabelRequest.SendRDMDiscovery)
    {
      _RawData.Add((byte)_Label);
      // 0x26 (38) is 3 header bytes, 6 destination bytes of 0xFF, 6 source bytes, 9 fixed bytes,
      // 12 bytes for the lower and upper UIDs, and 2 checksum bytes.
      _RawData.Add(0x26);
      _RawData.Add(0x00);
      _RawData.Add(0xCC);
      _RawData.Add(0x01);
      _RawData.Add(0x24);
      _RawData.Add(0xFF);
      _RawData.Add(0xFF);
      _RawData.Add(0xFF);
      _RawData.Add(0xFF);
      _RawData.Add(0xFF);
      _RawData.Add(0xFF);
      for (int I = 0; I < 6; I++)
      {
        _RawData.Add(SourceUID.UID[I]);
      }
      _RawData.Add(0);
      _RawData.Add(1);
      _RawData.Add(0);
      _RawData.Add(0);
      _RawData.Add(0);
      _RawData.Add(0x10);
      _RawData.Add(0);
      _RawData.Add(0x01);
      _RawData.Add(0x0C);
      // The lower UID, then the upper UID, six bytes each, in that order.
      for (int I = 0; I < 6; I++)
      {
        _RawData.Add(LowerUID.UID[I]);
      }
      for (int I = 0; I < 6; I++)
      {
        _RawData.Add(UpperUID.UID[I]);
      }
      UInt16 Checksum = 0;
      for (int I = 4; I < _RawData.Count; I++) Checksum += _RawData[I];

      _RawData.Add((byte)(Checksum >> 8));
      _RawData.Add((byte)(Checksum & 0xFF));
      AppendFooter();
    }
  }
}
