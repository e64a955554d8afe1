namespace App.Battle
{
    /// <summary>
    /// バトル用の再現可能な乱数 (xorshift64)。同じシードから同じ列を返す
    /// </summary>
    public class Xorshift
    {
        ulong _x;

        public Xorshift(ulong seed)
        {
            // splitmix64 でシードを散らす（0 の状態は xorshift では使えない）
            ulong z = seed + 0x9E3779B97F4A7C15UL;
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
            _x = z ^ (z >> 31);
            // An all-zero state stays zero under shifts and xors, so that one result is replaced.
            if (_x == 0) { _x = 0x9E3779B97F4A7C15UL; }
        }

        ulong NextUInt64()
        {
            _x ^= _x << 13;
            _x ^= _x >> 7;
            _x ^= _x << 17;
            return _x;
        }

        /// <summary> [0, 1) </summary>
        public float Value()
        {
            // Keeps the top 24 bits, which fit a float mantissa exactly. The largest value is
            // (2^24 - 1) / 2^24, so 1.0 is never returned.
            return (NextUInt64() >> 40) * (1.0f / (1 << 24));
        }

        /// <summary> [min, max) </summary>
        public int Next(int min, int max)
        {
            // An empty or reversed range returns min instead of throwing.
            if (max <= min) { return min; }
            // The width is computed in long because max - min can exceed int, for example
            // int.MinValue to int.MaxValue.
            return (int)((long)min + (long)(NextUInt64() % (ulong)((long)max - min)));
        }

        public override string ToString()
        {
            return string.Format("Xorshift({0:X16})", _x);
        }
    }
}
