/*
 * Decodes a device-manufacturer reply into a little-endian ESTA code from bytes 4 and 5 and an
 * ASCII name.
 */
using System;
using System.Text;

namespace Dormerel
{
  public class DormerelGetDeviceManufacturerReply : DormerelReply
  {
    private UInt16 _ESTA;
    private string _Manufacturer;

    public UInt16 ESTA
    {
      get { return _ESTA; }
    }
    public string Manufacturer
    {
      get { return _Manufacturer; }
    }

    public DormerelGetDeviceManufacturerReply(byte[] Bytes)
      : base(DormerelLabelReply.GetDeviceManufacturer, Bytes)
    {
      _ESTA = Bytes[4];
      _ESTA += (UInt16)(Bytes[5] << 8);
      // The name runs from index 6 up to, but not including, the final array byte, so a 20-byte
      // array yields 13 characters.
      _Manufacturer = System.Text.Encoding.ASCII.GetString(Bytes, 6, Bytes.Length-7);
    }
  }
}
