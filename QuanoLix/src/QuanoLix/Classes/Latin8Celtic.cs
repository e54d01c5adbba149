/*
 * Encodes and decodes text in the single-byte code page named Latin8Celtic, using a pair of
 * mirrored switch tables. GetBytes gives one byte per char, GetChars one char per byte, and the
 * GetString overloads decode through GetChars. Each encode case has a matching decode case, e.g.
 * 'Ṡ' becomes 0xbb and 0xbb becomes 'Ṡ'. Everything else passes through a plain cast, so ASCII and
 * other chars up to U+00FF keep their codes. Errors are caught and logged to the debug output, and
 * the output length always equals the input count.
 */
using System;
using System.Diagnostics;

namespace QuanoLix.Classes
{
    /// <summary>
    /// Stateless: every method works only on its arguments, so one instance can serve any number of
    /// conversions.
    /// </summary>
    class Latin8Celtic
    {
        /// <summary>
        /// Returns an array with the byte representation of the string given.
        /// </summary>
        public byte[] GetBytes(string s)
        {
            // Copies the string into a char array for the array overload; a null string throws
            // here.
            char[] chars = new char[s.Length];
            for (int i = 0; i < s.Length; i++) chars[i] = s[i];

            // Only a placeholder, since the callee replaces it through ref. The returned count is
            // discarded, so the result always has s.Length bytes: "Ŵa" gives 0xd0 then 0x61.
            byte[] bytes = new byte[s.Length];
            GetBytes(chars, s.Length, ref bytes);
            return bytes;
        }

        /// <summary>
        /// Converts an array of characters into an array of bytes representing those characters based on the encoding page defined.
        /// Because the result buffer is allocated with the "charCount" size, this method cannot be used 
        /// with a Unicode character that is mapped to more than one single-byte character.
        /// </summary>
        public int GetBytes(char[] chars, int charCount, ref byte[] bytes)
        {
            // The caller's array is replaced with a new zeroed array of charCount bytes. Bytes not
            // reached because of an exception stay 0.
            bytes = new byte[charCount];

            byte by;
            char ch;
            int counter = 0;
            try
            {
                // Runs charCount times regardless of chars.Length. A larger charCount raises an
                // index error that the catch below absorbs.
                for (int i = 0; i < charCount; ++i)
                {
                    ch = chars[i];

                    // Every listed char lies above U+00FF. Unlisted chars are cast in the default
                    // branch: 'é' (U+00E9) gives 0xe9, while a higher unlisted char keeps only its
                    // low byte, so 'Ā' (U+0100) gives 0x00.
                    switch (ch)
                    {
                        case 'Ḃ':
                            by = 0xa1;
                            break;
                        case 'ḃ':
                            by = 0xa2;
                            break;
                        case 'Ċ':
                            by = 0xa4;
                            break;
                        case 'ċ':
                            by = 0xa5;
                            break;
                        case 'Ḋ':
                            by = 0xa6;
                            break;
                        case 'Ẁ':
                            by = 0xa8;
                            break;
                        case 'Ẃ':
                            by = 0xaa;
                            break;
                        case 'ḋ':
                            by = 0xab;
                            break;
                        case 'Ỳ':
                            by = 0xac;
                            break;
                        case 'Ÿ':
                            by = 0xaf;
                            break;
                        case 'Ḟ':
                            by = 0xb0;
                            break;
                        case 'ḟ':
                            by = 0xb1;
                            break;
                        case 'Ġ':
                            by = 0xb2;
                            break;
                        case 'ġ':
                            by = 0xb3;
                            break;
                        case 'Ṁ':
                            by = 0xb4;
                            break;
                        case 'ṁ':
                            by = 0xb5;
                            break;
                        case 'Ṗ':
                            by = 0xb7;
                            break;
                        case 'ẁ':
                            by = 0xb8;
                            break;
                        case 'ṗ':
                            by = 0xb9;
                            break;
                        case 'ẃ':
                            by = 0xba;
                            break;
                        case 'Ṡ':
                            by = 0xbb;
                            break;
                        case 'ỳ':
                            by = 0xbc;
                            break;
                        case 'Ẅ':
                            by = 0xbd;
                            break;
                        case 'ẅ':
                            by = 0xbe;
                            break;
                        case 'ṡ':
                            by = 0xbf;
                            break;
                        case 'Ŵ':
                            by = 0xd0;
                            break;
                        case 'Ṫ':
                            by = 0xd7;
                            break;
                        case 'Ŷ':
                            by = 0xde;
                            break;
                        case 'ŵ':
                            by = 0xf0;
                            break;
                        case 'ṫ':
                            by = 0xf7;
                            break;
                        case 'ŷ':
                            by = 0xfe;
                            break;
                        // por defecto asumimos que es simple mente el CódigoAscii
                        default:
                            by = (byte)ch;
                            break;
                    }
                    // counter and i advance together, one byte per char.
                    bytes[counter] = by;
                    counter++;
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. A caller sees no exception and must compare the
                // returned count with charCount to detect a short conversion.
                Debug.WriteLine(ex.Message);
                Debug.WriteLine(ex.StackTrace);
            }
            // Equals charCount unless the catch above ran.
            return counter;
        }

        /// <summary>
        /// Converts an array of bytes representing characters into an array of char characters depending on a CharSet defined.
        /// Because the result buffer is allocated with the "byteCount" size, this method cannot be used 
        /// with a Unicode character that is mapped to more than one single-byte character.
        /// </summary>
        public int GetChars(byte[] bytes, int byteCount, ref char[] chars)
        {
            // The ref array is replaced with a new one of byteCount chars; positions left unfilled
            // stay '\0'.
            chars = new char[byteCount];

            byte by;
            char ch;
            int count = 0;
            try
            {
                // Runs byteCount times; a byteCount above bytes.Length ends in an index error
                // caught below.
                for (int i = 0; i < byteCount; ++i)
                {
                    by = bytes[i];

                    // The reverse table mirrors the encode cases. Any other byte becomes the char
                    // with the same code through the default cast; for example 0xa3 gives U+00A3
                    // and 0x61 gives 'a'.
                    switch (by)
                    {
                        case 0xa1:
                            ch = 'Ḃ';
                            break;
                        case 0xa2:
                            ch = 'ḃ';
                            break;
                        case 0xa4:
                            ch = 'Ċ';
                            break;
                        case 0xa5:
                            ch = 'ċ';
                            break;
                        case 0xa6:
                            ch = 'Ḋ';
                            break;
                        case 0xa8:
                            ch = 'Ẁ';
                            break;
                        case 0xaa:
                            ch = 'Ẃ';
                            break;
                        case 0xab:
                            ch = 'ḋ';
                            break;
                        case 0xac:
                            ch = 'Ỳ';
                            break;
                        case 0xaf:
                            ch = 'Ÿ';
                            break;
                        case 0xb0:
                            ch = 'Ḟ';
                            break;
                        case 0xb1:
                            ch = 'ḟ';
                            break;
                        case 0xb2:
                            ch = 'Ġ';
                            break;
                        case 0xb3:
                            ch = 'ġ';
                            break;
                        case 0xb4:
                            ch = 'Ṁ';
                            break;
                        case 0xb5:
                            ch = 'ṁ';
                            break;
                        case 0xb7:
                            ch = 'Ṗ';
                            break;
                        case 0xb8:
                            ch = 'ẁ';
                            break;
                        case 0xb9:
                            ch = 'ṗ';
                            break;
                        case 0xba:
                            ch = 'ẃ';
                            break;
                        case 0xbb:
                            ch = 'Ṡ';
                            break;
                        case 0xbc:
                            ch = 'ỳ';
                            break;
                        case 0xbd:
                            ch = 'Ẅ';
                            break;
                        case 0xbe:
                            ch = 'ẅ';
                            break;
                        case 0xbf:
                            ch = 'ṡ';
                            break;
                        case 0xd0:
                            ch = 'Ŵ';
                            break;
                        case 0xd7:
                            ch = 'Ṫ';
                            break;
                        case 0xde:
                            ch = 'Ŷ';
                            break;
                        case 0xf0:
                            ch = 'ŵ';
                            break;
                        case 0xf7:
                            ch = 'ṫ';
                            break;
                        case 0xfe:
                            ch = 'ŷ';
                            break;
                        // por defecto asumimos que es simple mente el CódigoAscii
                        default:
                            ch = (char)by;
                            break;
                    }
                    chars[count] = ch;
                    count++;
                }
            }
            catch (Exception ex)
            {
                // Only an index or null error on bytes can reach this point. The returned count
                // tells how many chars were decoded.
                Debug.WriteLine(ex.Message);
                Debug.WriteLine(ex.StackTrace);
            }
            return count;
        }

        /// <summary>
        /// Returns a string representing an already processed array of bytes.
        /// </summary>
        public string GetString(byte[] bytes)
        {
            // The array is replaced inside GetChars and the count is not used, so the string
            // always has bytes.Length chars.
            char[] chars = new char[bytes.Length];
            int count = GetChars(bytes, bytes.Length, ref chars);
            return new string(chars);
        }

        public string GetString(byte[] bytes, int index, int count)
        {
            // The slice is copied first so GetChars works from zero. An index plus count past the
            // end of bytes throws here, outside the catch in GetChars.
            byte[] bytes2 = new byte[count];
            for (int i = 0; i < count; i++) bytes2[i] = bytes[index + i];

            // The string has exactly count chars: bytes {0x61, 0xa1, 0xbb} with index 1 and count
            // 2 give "ḂṠ".
            char[] chars = new char[count];
            int count2 = GetChars(bytes2, count, ref chars);

            return new string(chars);
        }
    }
}
