/*
 * Requests the widget parameters, sending the wanted user-configuration size as a two-byte
 * payload.
 */
using System;

namespace Dormerel
{
  public class DormerelGetWidgetParametersRequest : DormerelRequest
  {
    public DormerelGetWidgetParametersRequest(UInt16 UserConfigLength)
      : base(DormerelLabelRequest.GetWidgetParameters)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x02);
      _RawData.Add(0x00);
      // The size is sent little-endian: 300 goes out as 0x2C, then 0x01.
      _RawData.Add(Convert.ToByte(UserConfigLength & 0xff));
      _RawData.Add(Convert.ToByte(UserConfigLength >> 8));
      AppendFooter();
    }
  }
}
