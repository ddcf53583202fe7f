/*
 * Three request types wrap a DMX data array in the same frame and differ only by label. Each frame
 * is the label, a little-endian length, a zero byte, the data, then the footer.
 */
using System.Collections.Generic;

namespace Dormerel
{
  public class DormerelOutputOnlySendDMXPacket : DormerelRequest
  {
    public DormerelOutputOnlySendDMXPacket(byte[] DMXData)
      : base(DormerelLabelRequest.OutputOnlySendDMXPacket)
    {
      _RawData.Add((byte)_Label);
      // The length counts the extra zero byte, so 512 data bytes give 513, which is sent as 0x01,
      // then 0x02.
      _RawData.Add((byte)((DMXData.Length + 1) & 0xFF));
      _RawData.Add((byte)(((DMXData.Length + 1) >> 8) & 0xFF));
      // This zero byte goes ahead of the channel data and is counted in the length above.
      _RawData.Add(0);
      _RawData.AddRange(DMXData);
      AppendFooter();
    }
  }
  public class DormerelUniverse1SendDMXPacket : DormerelRequest
  {
    public DormerelUniverse1SendDMXPacket(byte[] DMXData)
      : base(DormerelLabelRequest.Universe1SendDMXPacket)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add((byte)((DMXData.Length + 1) & 0xFF));
      _RawData.Add((byte)(((DMXData.Length + 1) >> 8) & 0xFF));
      _RawData.Add(0);
      _RawData.AddRange(DMXData);
      AppendFooter();

    }
  }
  public class DormerelUniverse2SendDMXPacket : DormerelRequest
  {
    public DormerelUniverse2SendDMXPacket(byte[] DMXData)
      : base(DormerelLabelRequest.Universe2SendDMXPacket)
    {

      _RawData.Add((byte)_Label);
      _RawData.Add((byte)((DMXData.Length + 1) & 0xFF));
      _RawData.Add((byte)(((DMXData.Length + 1) >> 8) & 0xFF));
      _RawData.Add(0);
      _RawData.AddRange(DMXData);
      AppendFooter();
    }
  }
}
