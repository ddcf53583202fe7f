/*
 * Builds a request that writes a new UID: the label, length 0x0E, six zero bytes, the six UID
 * bytes, then a checksum, low byte first, over every byte after the label. The length 14 counts
 * the six zeros, six UID bytes and two checksum bytes.
 */
using System;
using System.Collections.Generic;

namespace Dormerel
{
  public class DormerelSetUIDRequest : DormerelRequest
  {
    private RDM_UID _UID;
    public RDM_UID UID { get { return _UID; } set { _UID = value; } }
    public DormerelSetUIDRequest(RDM_UID UID)
      : base(DormerelLabelRequest.SetSolnoNexUID)
    {
      _UID = UID;
      _RawData.Add((byte)_Label);
      _RawData.Add(0x0E);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.AddRange(UID.UID);
      UInt16 Checksum = 0;
      for (int I = 1; I < _RawData.Count; I++) Checksum += _RawData[I];
      _RawData.Add((byte)(Checksum & 0xff));
      _RawData.Add((byte)(Checksum >> 8));
      AppendFooter();
    }
  }
}
