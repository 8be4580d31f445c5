// Stand-in for the Tencent TSS SDK's protected float, double and long (SecurityDataType.V1.TssSdtFloat/Double/Long).
namespace SecurityDataType.V1
{
    /// <summary>
    /// A 64-bit pattern kept XORed with a fresh key in a ring of cells that moves on every
    /// write, so the plain value is never in memory as such.
    /// </summary>
    public class TssSdtLongSlot
    {
        private long[] _Cells = new long[TssSdtDataTypeFactory.GetValueArraySize()];
        private long _Key;
        private int _Index = TssSdtDataTypeFactory.GetRandomValueIndex() % TssSdtDataTypeFactory.GetValueArraySize();

        public void SetBits(long bits)
        {
            int next = (_Index + 1) % _Cells.Length;
            _Key = TssSdtDataTypeFactory.GetLongXORKey();
            _Cells[next] = bits ^ _Key;
            _Index = next;
        }

        /// <summary>
        /// A slot that was never written reads as 0.
        /// </summary>
        public long GetBits()
        {
            return _Cells[_Index] ^ _Key;
        }
    }

    public class TssSdtLong
    {
        private TssSdtLongSlot _Slot = new TssSdtLongSlot();

        public long GetValue()
        {
            return _Slot.GetBits();
        }

        public void SetValue(long v)
        {
            _Slot.SetBits(v);
        }

        public override string ToString()
        {
            return GetValue().ToString();
        }

        public static implicit operator long(TssSdtLong v)
        {
            return v == null ? 0L : v.GetValue();
        }

        public static implicit operator TssSdtLong(long v)
        {
            var sv = new TssSdtLong();
            sv.SetValue(v);
            return sv;
        }
    }

    public class TssSdtDouble
    {
        private TssSdtLongSlot _Slot = new TssSdtLongSlot();

        public double GetValue()
        {
            return System.BitConverter.Int64BitsToDouble(_Slot.GetBits());
        }

        public void SetValue(double v)
        {
            _Slot.SetBits(System.BitConverter.DoubleToInt64Bits(v));
        }

        public override string ToString()
        {
            return GetValue().ToString();
        }

        public static implicit operator double(TssSdtDouble v)
        {
            return v == null ? 0.0 : v.GetValue();
        }

        public static implicit operator TssSdtDouble(double v)
        {
            var sv = new TssSdtDouble();
            sv.SetValue(v);
            return sv;
        }
    }

    public class TssSdtFloat
    {
        private TssSdtLongSlot _Slot = new TssSdtLongSlot();

        public float GetValue()
        {
            return System.BitConverter.ToSingle(System.BitConverter.GetBytes((int)_Slot.GetBits()), 0);
        }

        public void SetValue(float v)
        {
            _Slot.SetBits(System.BitConverter.ToInt32(System.BitConverter.GetBytes(v), 0));
        }

        public override string ToString()
        {
            return GetValue().ToString();
        }

        public static implicit operator float(TssSdtFloat v)
        {
            return v == null ? 0f : v.GetValue();
        }

        public static implicit operator TssSdtFloat(float v)
        {
            var sv = new TssSdtFloat();
            sv.SetValue(v);
            return sv;
        }
    }
}
