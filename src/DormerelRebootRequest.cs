/*
 * Builds an empty-payload frame that carries the ReprogramFirmware label: the label, a zero
 * length, then the footer.
 */
namespace Dormerel
{
  public class DormerelRebootRequest : DormerelRequest
  {
    public DormerelRebootRequest()
      : base(DormerelLabelRequest.ReprogramFirmware)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      AppendFooter();
    }
  }
}
