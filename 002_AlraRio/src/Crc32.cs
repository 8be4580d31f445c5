/// <summary>
/// CRC-32 as zip and zlib compute it (reflected polynomial 0xEDB88320, initial value and final xor
/// 0xFFFFFFFF), so "123456789" gives 0xCBF43926.
/// </summary>
public static class Crc32
{
    private static readonly uint[] _Table = CreateTable();

    private static uint[] CreateTable()
    {
        var table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint c = i;
            for (int k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? (0xEDB88320u ^ (c >> 1)) : (c >> 1);
            }
            table[i] = c;
        }
        return table;
    }

    /// <summary>
    /// CRC of length bytes of data starting at offset. A range running past the end of the array
    /// throws.
    /// </summary>
    public static uint CalCrc32(byte[] data, uint offset, uint length)
    {
        uint crc = 0xFFFFFFFFu;
        uint end = offset + length;
        for (uint i = offset; i < end; i++)
        {
            crc = _Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
        }
        return crc ^ 0xFFFFFFFFu;
    }
}
