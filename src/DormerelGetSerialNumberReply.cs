/*
 * Extracts a four-byte serial number from a reply and formats it as uppercase hexadecimal text.
 */
using System;

namespace Dormerel
{
  public class DormerelGetSerialNumberReply : DormerelReply
  {
    private DormerelSerialNumber _SerialNumber;

    public DormerelSerialNumber SerialNumber
    {
      get { return _SerialNumber; }
    }

    public DormerelGetSerialNumberReply(byte[] Bytes)
      : base(DormerelLabelReply.GetWidgetSerialNumber, Bytes)
    {
      // Bytes 4 to 7 are passed in reverse order, so bytes 0x78 0x56 0x34 0x12 are stored as 12 34
      // 56 78.
      _SerialNumber = new DormerelSerialNumber(Bytes[7], Bytes[6], Bytes[5], Bytes[4]);
    }
  }

  public class DormerelSerialNumber
  {
    private byte[] _SerialNumber;

    public byte[] SerialNumber
    {
      get { return _SerialNumber; }
    }

    public DormerelSerialNumber(byte B1, byte B2, byte B3, byte B4)
    {
      _SerialNumber = new byte[4];
      _SerialNumber[0] = B1;
      _SerialNumber[1] = B2;
      _SerialNumber[2] = B3;
      _SerialNumber[3] = B4;
    }

    public override string ToString()
    {
      string Result = "";
      foreach (byte B in _SerialNumber)
      {
        // Each byte is zero-padded to two hex digits, so 0x0A gives "0A" and the four-byte array
        // always formats to eight characters.
        if (B <= 0xF)
        {
          Result += "0" + Convert.ToString(B, 16).ToUpper();
        }
        else
        {
          Result += Convert.ToString(B, 16).ToUpper();
        }
      }
      return Result;
    }
  }
}
