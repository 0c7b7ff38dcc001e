/*
 * Computes a CRC-32 checksum of a byte array with a 256-entry lookup table in reflected,
 * least-significant-bit-first form. Initialize must be called with a nonzero polynomial before
 * GetCrc32, which starts from all ones, folds in one byte per table lookup and inverts the result.
 */
using System;

namespace SE.FXM.UtilityLib
{
    public class Crc32Calculator
    {
        public const UInt32 Crc32PolyWinzip = 0x04C11DB7;
        private readonly UInt32[] _crc32Table = new UInt32[256];

        public Boolean Initialize(UInt32 poly)
        {
            if ( poly == 0 )
            {
                return false;
            }

            for ( UInt32 i = 0; i <= 255; ++i )
            {
                // Each entry is built most-significant-bit first from the reflected index, then
                // reflected back, which gives the table the least-significant-bit-first update
                // needs.
                _crc32Table[i] = Reflect(i, 8) << 24;

                for ( Int32 j = 0; j < 8; ++j )
                {
                    _crc32Table[i] = (_crc32Table[i] << 1)
                                     ^
                                     (
                                      (_crc32Table[i] & (1L << 31)) != 0 ? poly : 0
                                     );
                }

                _crc32Table[i] = Reflect(_crc32Table[i], 32);
            }

            return true;
        }

        public UInt32 Reflect(UInt32 reflect, Byte bitCount)
        {
            var reflected = 0U;

            // Mirrors the low bitCount bits, e.g. Reflect(1, 8) gives 0x80.
            for ( Int32 i = 1; i < bitCount + 1; i++ )
            {
                if ( (reflect & 1) != 0 )
                {
                    reflected |= (UInt32) 1 << (bitCount - i);
                }

                reflect >>= 1;
            }

            return reflected;
        }

        public UInt32 GetCrc32(Byte[] data)
        {
            // Empty input returns 0, the same value the loop-free path would give, since
            // 0xFFFFFFFF ^ 0xFFFFFFFF is 0.
            if ( data.Length == 0 )
            {
                return 0;
            }

            var crc = UInt32.MaxValue;

            for ( Int32 i = 0; i < data.Length; ++i )
            {
                crc = (crc >> 8) ^ _crc32Table[(crc & 0xFF) ^ data[i]];
            }

            return crc ^ 0xFFFFFFFF;
        }
    }
}
