/*
 * Builds a CELNZ-parameters query: the label, a zero payload length, then the footer.
 */
namespace Dormerel
{
  public class DormerelGetCELNZParametersRequest : DormerelRequest
  {
    public DormerelGetCELNZParametersRequest()
      : base(DormerelLabelRequest.GetCELNZParameters)
    {
      _RawData.Add((byte)_Label);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      AppendFooter();
    }
  }
}
