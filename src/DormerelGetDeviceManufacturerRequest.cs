/*
 * Builds a device-manufacturer query frame: the label, two zero length bytes for an empty payload,
 * then the footer.
 */
namespace Dormerel
{
  public class DormerelGetDeviceManufacturerRequest : DormerelRequest
  {
    public DormerelGetDeviceManufacturerRequest()
      : base(DormerelLabelRequest.GetDeviceManufacturer)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      AppendFooter();
    }
  }
}
