/*
 * Builds a serial-number request: the label byte, two zero bytes, then the footer.
 */
namespace Dormerel
{
  public class DormerelGetSerialNumberRequest : DormerelRequest
  {
    public DormerelGetSerialNumberRequest()
      : base(DormerelLabelRequest.GetWidgetSerialNumber)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      AppendFooter();
    }
  }
}
