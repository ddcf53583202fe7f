/*
 * Builds the set-widget-parameters frame: the label, the total payload length, the user-config
 * length, the break time, the mark-after-break time, the output rate, then any user-config bytes
 * and the footer. The three timing properties reject out-of-range values by keeping the previous
 * value. The constructors write the fields directly without those checks, and the frame bytes do
 * not change once built.
 */
using System;
using System.Collections.Generic;

namespace Dormerel
{
  public class DormerelSetWidgetParametersRequest : DormerelRequest
  {
    private byte _BreakTime;
    public byte BreakTime
    {
      get { return _BreakTime; }
      set
      {
        // Values outside 9 to 0x7F (127) are ignored, so setting 5 leaves the old value in place.
        if ((value >= 9) & (value <= 0x7F))
        {
          _BreakTime = value;
        }
      }
    }
    private byte _MarkAfterBreakTime;
    public byte MarkAfterBreakTime
    {
      get { return _MarkAfterBreakTime; }
      set
      {
        // Accepts 1 to 127; setting 0 keeps the current time.
        if ((value >= 1) & (value <= 0x7F))
        {
          _MarkAfterBreakTime = value;
        }
      }
    }
    private byte _OutputRate;
    public byte OutputRate
    {
      get { return _OutputRate; }
      set
      {
        // Accepts 1 to 40, so 0 or 41 leaves the current rate unchanged.
        if ((value >= 1) & (value <= 40))
        {
          _OutputRate = value;
        }
      }
    }
    public DormerelSetWidgetParametersRequest(byte BreakTime, byte MarkAfterBreakTime, byte OutputRate)
      : base(DormerelLabelRequest.SetWidgetParameters)
    {
      _BreakTime = BreakTime;
      _MarkAfterBreakTime = MarkAfterBreakTime;
      _OutputRate = OutputRate;
      _RawData.Add((byte)_Label);
      // Length 5 covers the two zero user-config length bytes and the three timing bytes.
      _RawData.Add(0x05);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(0x00);
      _RawData.Add(_BreakTime);
      _RawData.Add(_MarkAfterBreakTime);
      _RawData.Add(_OutputRate);
      AppendFooter();
    }
    public DormerelSetWidgetParametersRequest(List<byte> UserConfig, byte BreakTime, byte MarkAfterBreakTime, byte OutputRate)
      : base(DormerelLabelRequest.SetWidgetParameters)
    {
      _BreakTime = BreakTime;
      _MarkAfterBreakTime = MarkAfterBreakTime;
      _OutputRate = OutputRate;
      _RawData.Add((byte)_Label);
      // The payload length is the config size plus 5, so a 3-byte config sends 8, 0 here and 3, 0
      // as its own length. A config of 65531 bytes or more makes Convert.ToByte throw
      // OverflowException.
      _RawData.Add(Convert.ToByte((UserConfig.Count + 5) & 0xFF));
      _RawData.Add(Convert.ToByte((UserConfig.Count + 5) >> 8));
      _RawData.Add(Convert.ToByte(UserConfig.Count & 0xFF));
      _RawData.Add(Convert.ToByte(UserConfig.Count >> 8));
      _RawData.Add(_BreakTime);
      _RawData.Add(_MarkAfterBreakTime);
      _RawData.Add(_OutputRate);
      _RawData.AddRange(UserConfig);
      AppendFooter();
    }
    public DormerelSetWidgetParametersRequest(List<byte> UserConfig)
      : base(DormerelLabelRequest.SetWidgetParameters)
    {
      // The defaults are the lowest accepted break and mark-after-break times and the highest
      // accepted output rate.
      _BreakTime = 9;
      _MarkAfterBreakTime = 1;
      _OutputRate = 40;
      _RawData.Add((byte)_Label);
      _RawData.Add(Convert.ToByte((UserConfig.Count + 5) & 0xFF));
      _RawData.Add(Convert.ToByte((UserConfig.Count + 5) >> 8));
      _RawData.Add(Convert.ToByte(UserConfig.Count & 0xFF));
      _RawData.Add(Convert.ToByte(UserConfig.Count >> 8));
      _RawData.Add(_BreakTime);
      _RawData.Add(_MarkAfterBreakTime);
      _RawData.Add(_OutputRate);
      _RawData.AddRange(UserConfig);
      AppendFooter();
    }
  }
}
