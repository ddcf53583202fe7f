/*
 * Builds a one-byte request that sets the receive-on-change value; the length bytes 0x01, 0x00
 * cover that single byte.
 */
namespace Dormerel
{
  public class DormerelReceiveDMXOnChangeRequest : DormerelRequest
  {
    public DormerelReceiveDMXOnChangeRequest(byte Value) : base(DormerelLabelRequest.ReceiveDMXOnChange)
    {

      _RawData.Add((byte)_Label);
      _RawData.Add(0x01);
      _RawData.Add(0x00);
      _RawData.Add(Value);
      AppendFooter();
    }
  }
}
