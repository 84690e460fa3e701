namespace INK1000.DriverUI.utl.PrnTools {
    /// <summary>
    /// Finds a byte pattern in data (Boyer-Moore-Horspool: after a mismatch the pattern moves on
    /// by the distance the data's byte under its last position allows).
    /// </summary>
    class BoyerMoore {
        private readonly byte[] _pattern;
        private readonly byte[] _data;
        private readonly int[] _shift = new int[256];

        public BoyerMoore(byte[] pattern, byte[] data) {
            _pattern = pattern;
            _data = data;
            for (int i = 0; i < _shift.Length; i++)
                _shift[i] = pattern.Length;
            for (int i = 0; i < pattern.Length - 1; i++)
                _shift[pattern[i]] = pattern.Length - 1 - i;
        }

        /// <summary>The index of the pattern's first occurrence in the data, or -1.</summary>
        public int Match() {
            int last = _pattern.Length - 1;
            for (int pos = 0; pos + last < _data.Length; pos += _shift[_data[pos + last]]) {
                int i = last;
                while (i >= 0 && _data[pos + i] == _pattern[i])
                    i--;
                if (i < 0)
                    return pos;
            }
            return -1;
        }
    }
}
