// Stand-in for the Tencent TSS SDK's SecurityDataType.V1.TssSdtDataTypeFactory: sizes, start indexes and XOR keys for protected values.
using System;

namespace SecurityDataType.V1
{
    /// <summary>
    /// Hands the protected-value classes (TssSdtInt/Uint in the game, TssSdtFloat/Double/Long
    /// here) their ring size, a random start cell and a fresh random key for every write.
    /// </summary>
    public static class TssSdtDataTypeFactory
    {
        private const int _ValueArraySize = 4;

        private static readonly Random _Random = new Random();

        public static int GetValueArraySize()
        {
            return _ValueArraySize;
        }

        /// <summary>
        /// Never negative, so callers may take it modulo the ring size.
        /// </summary>
        public static int GetRandomValueIndex()
        {
            lock (_Random)
            {
                return _Random.Next(0, int.MaxValue);
            }
        }

        public static int GetIntXORKey()
        {
            lock (_Random)
            {
                return _Random.Next(int.MinValue, int.MaxValue);
            }
        }

        public static uint GetUintXORKey()
        {
            return unchecked((uint)GetIntXORKey());
        }

        public static long GetLongXORKey()
        {
            return ((long)GetIntXORKey() << 32) ^ GetUintXORKey();
        }
    }
}
