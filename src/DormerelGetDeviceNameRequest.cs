/*
 * Builds a device-name query frame with an empty payload: the label, zero length low and high
 * bytes, then the footer.
 */
namespace Dormerel
{
  public class DormerelGetDeviceNameRequest : DormerelRequest
  {
    public DormerelGetDeviceNameRequest()
      : base(DormerelLabelRequest.GetDeviceName)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      AppendFooter();
    }
  }
}
