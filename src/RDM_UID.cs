/*
 * Holds a six-byte UID that can be parsed from or printed as space-separated hex, compared by
 * value and used in arithmetic. The arithmetic operators read the bytes as one big-endian 48-bit
 * number in a UInt64 and write back only its low 48 bits. Each result starts from the
 * parameterless constructor and has all six bytes overwritten.
 */
using System;

namespace Dormerel
{
  public class RDM_UID
  {
    private byte[] _UID;
    public byte[] UID { get { return _UID; } }
    public RDM_UID(byte[] UidIn)
    {
      // Keeps the caller's array itself, not a copy, and does not check its length, while the
      // comparison and arithmetic operators read indexes 0 to 5.
      _UID = UidIn;
    }

    /// <summary>
    /// For example, "01 23 45 67 89 AB" gives those six bytes. Extra tokens are ignored, so the
    /// trailing space left by ToString round-trips. Fewer than six tokens, a non-hex token or null
    /// input is caught and rethrown as InvalidCastException.
    /// </summary>
    public static RDM_UID Parse(string UID)
    {
      byte[] B = new byte[6];
      try
      {
        string[] S = UID.Split(' ');
        for (int I = 0; I < 6; I++)
        {
          B[I] = Convert.ToByte(S[I], 16);
        }
        return new RDM_UID(B);
      }
      catch
      {
        throw new System.InvalidCastException("String is not a properly formed UID");
      }
    }

    public RDM_UID(byte B1, byte B2, byte B3, byte B4, byte B5, byte B6)
    {
      _UID = new byte[6];
      _UID[0] = B1;
      _UID[1] = B2;
      _UID[2] = B3;
      _UID[3] = B4;
      _UID[4] = B5;
      _UID[5] = B6;
    }
    public RDM_UID()
    {
      _UID = new byte[6];
      _UID[0] = 0x01;
      _UID[1] = 0x23;
      _UID[2] = 0x45;
      _UID[3] = 0x67;
      _UID[4] = 0x89;
      _UID[5] = 0xAB;
    }

    public static bool operator ==(RDM_UID LHS, RDM_UID RHS)
    {
      // Two nulls are equal, and exactly one null is unequal.
      if (ReferenceEquals(LHS, null) || ReferenceEquals(RHS, null))
      {
        return ReferenceEquals(LHS, RHS);
      }
      for (int I = 0; I < 6; I++)
      {
        if (LHS.UID[I] != RHS.UID[I])
        {
          return false;
        }
      }
      return true;
    }
    public static bool operator !=(RDM_UID LHS, RDM_UID RHS)
    {
      return !(LHS == RHS);
    }
    public override bool Equals(object obj)
    {
      if (obj != null && obj.GetType() == typeof(RDM_UID))
      {
        RDM_UID UID = (RDM_UID)obj;
        return UID == this;
      }
      return false;
    }
    public override int GetHashCode()
    {
      int Hash = 0;
      for (int I = 0; I < 6; I++)
      {
        Hash = Hash * 31 + _UID[I];
      }
      return Hash;
    }

    public static RDM_UID operator -(RDM_UID LHS, RDM_UID RHS)
    {
      UInt64 Lval = 0, Rval = 0;
      for (int i = 0; i < 6; i++)
      {
        Lval |= ((UInt64)LHS._UID[5 - i]) << (i * 8);
        Rval |= ((UInt64)RHS._UID[5 - i]) << (i * 8);
      }
      // Wraps on underflow: 00 00 00 00 00 01 minus 00 00 00 00 00 02 yields FF FF FF FF FF FF
      // after masking.
      UInt64 Nval = (Lval - Rval);
      RDM_UID Result = new RDM_UID();
      for (int i = 0; i < 6; i++)
      {
        Result._UID[5 - i] = (byte)((Nval >> (i * 8)) & 0xFF);
      }
      return Result;
    }
    public static RDM_UID operator +(RDM_UID LHS, RDM_UID RHS)
    {
      UInt64 Lval = 0, Rval = 0;
      for (int i = 0; i < 6; i++)
      {
        Lval |= ((UInt64)LHS._UID[5 - i]) << (i * 8);
        Rval |= ((UInt64)RHS._UID[5 - i]) << (i * 8);
      }
      UInt64 Nval = (Lval + Rval);
      RDM_UID Result = new RDM_UID();
      for (int i = 0; i < 6; i++)
      {
        Result._UID[5 - i] = (byte)((Nval >> (i * 8)) & 0xFF);
      }
      return Result;
    }
    public static RDM_UID operator /(RDM_UID LHS, UInt64 RHS)
    {
      UInt64 Lval = 0;
      for (int i = 0; i < 6; i++)
      {
        Lval |= ((UInt64)LHS._UID[5 - i]) << (i * 8);
      }
      // A zero divisor throws DivideByZeroException.
      UInt64 Nval = (Lval / RHS);
      RDM_UID Result = new RDM_UID();
      for (int i = 0; i < 6; i++)
      {
        Result._UID[5 - i] = (byte)((Nval >> (i * 8)) & 0xFF);
      }
      return Result;
    }

    public override string ToString()
    {
      string Result = ""; 
      foreach (byte B in _UID)
      {
        // Pads each byte to two digits, and every byte, including the last, is followed by a
        // space, as in "0A 1B ".
        if (B <= 0xF)
        {
          Result += "0" + Convert.ToString(B, 16).ToUpper() + " ";
        }
        else
        {
          Result += Convert.ToString(B, 16).ToUpper() + " ";
        }
      }
      return Result;
    }
  }
}
