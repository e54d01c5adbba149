/*
 * Encodes and decodes text in the single-byte code page named Latin6Nordic, using a pair of
 * mirrored switch tables. GetBytes turns each char into one byte, GetChars turns each byte back
 * into one char, and the GetString overloads decode through GetChars. Every encode case has a
 * matching decode case, so listed letters round-trip: 'Š' becomes 0xaa and 0xaa becomes 'Š'.
 * Unlisted chars and bytes pass through a plain cast, which leaves ASCII unchanged. Errors are
 * caught and logged to the debug output, and the output length always equals the input count.
 */
using System;
using System.Diagnostics;

namespace QuanoLix.Classes
{
    /// <summary>
    /// Stateless: every method works only on its arguments, so one instance can serve any number of
    /// conversions.
    /// </summary>
    class Latin6Nordic
    {
        /// <summary>
        /// Returns an array with the byte representation of the string given.
        /// </summary>
        public byte[] GetBytes(string s)
        {
            // Copies the string into a char array for the array overload; a null string throws
            // here, before any conversion.
            char[] chars = new char[s.Length];
            for (int i = 0; i < s.Length; i++) chars[i] = s[i];

            // Only a placeholder, since the callee replaces it through ref. The returned count is
            // discarded, so the result always has s.Length bytes: "Šo" gives 0xaa then 0x6f.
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
                // index error that the catch below absorbs, and a smaller one converts only a
                // prefix.
                for (int i = 0; i < charCount; ++i)
                {
                    ch = chars[i];

                    // Chars are matched by exact value, and anything unlisted is cast to a byte in
                    // the default branch. A char up to U+00FF keeps its code, while a higher
                    // unlisted char keeps only its low byte: 'Ł' (U+0141) becomes 0x41, which
                    // decodes as 'A'.
                    switch (ch)
                    {
                        // The capitals from 0xa1 to 0xaf pair with small letters exactly 0x10
                        // higher, e.g. 'Ą' 0xa1 and 'ą' 0xb1, 'Š' 0xaa and 'š' 0xba.
                        case 'Ą':
                            by = 0xa1;
                            break;
                        case 'Ē':
                            by = 0xa2;
                            break;
                        case 'Ģ':
                            by = 0xa3;
                            break;
                        case 'Ī':
                            by = 0xa4;
                            break;
                        case 'Ĩ':
                            by = 0xa5;
                            break;
                        case 'Ķ':
                            by = 0xa6;
                            break;
                        case 'Ļ':
                            by = 0xa8;
                            break;
                        case 'Đ':
                            by = 0xa9;
                            break;
                        case 'Š':
                            by = 0xaa;
                            break;
                        case 'Ŧ':
                            by = 0xab;
                            break;
                        case 'Ž':
                            by = 0xac;
                            break;
                        case 'Ū':
                            by = 0xae;
                            break;
                        case 'Ŋ':
                            by = 0xaf;
                            break;
                        case 'ą':
                            by = 0xb1;
                            break;
                        case 'ē':
                            by = 0xb2;
                            break;
                        case 'ģ':
                            by = 0xb3;
                            break;
                        case 'ī':
                            by = 0xb4;
                            break;
                        case 'ĩ':
                            by = 0xb5;
                            break;
                        case 'ķ':
                            by = 0xb6;
                            break;
                        case 'ļ':
                            by = 0xb8;
                            break;
                        case 'đ':
                            by = 0xb9;
                            break;
                        case 'š':
                            by = 0xba;
                            break;
                        case 'ŧ':
                            by = 0xbb;
                            break;
                        case 'ž':
                            by = 0xbc;
                            break;
                        case '―':
                            by = 0xbd;
                            break;
                        case 'ū':
                            by = 0xbe;
                            break;
                        case 'ŋ':
                            by = 0xbf;
                            break;
                        // From 0xc0 the capitals pair with small letters 0x20 higher, e.g. 'Č'
                        // 0xc8 and 'č' 0xe8.
                        case 'Ā':
                            by = 0xc0;
                            break;
                        case 'Į':
                            by = 0xc7;
                            break;
                        case 'Č':
                            by = 0xc8;
                            break;
                        // 'É' and 'é' map to 0xc9 and 0xe9, the same values the default cast would
                        // give.
                        case 'É':
                            by = 0xc9;
                            break;
                        case 'Ę':
                            by = 0xca;
                            break;
                        case 'Ė':
                            by = 0xcc;
                            break;
                        case 'Ņ':
                            by = 0xd1;
                            break;
                        case 'Ō':
                            by = 0xd2;
                            break;
                        case 'Ũ':
                            by = 0xd7;
                            break;
                        case 'Ø':
                            by = 0xd8;
                            break;
                        case 'Ų':
                            by = 0xd9;
                            break;
                        case 'ā':
                            by = 0xe0;
                            break;
                        case 'į':
                            by = 0xe7;
                            break;
                        case 'č':
                            by = 0xe8;
                            break;
                        case 'é':
                            by = 0xe9;
                            break;
                        case 'ę':
                            by = 0xea;
                            break;
                        case 'ė':
                            by = 0xec;
                            break;
                        case 'ņ':
                            by = 0xf1;
                            break;
                        case 'ō':
                            by = 0xf2;
                            break;
                        case 'ũ':
                            by = 0xf7;
                            break;
                        case 'ų':
                            by = 0xf9;
                            break;
                        // 'ĸ' takes 0xff, the top of the byte range.
                        case 'ĸ':
                            by = 0xff;
                            break;
                        // por defecto asumimos que es simple mente el CódigoAscii
                        default:
                            by = (byte)ch;
                            break;
                    }
                    // counter and i advance together, one byte per char, so counter also tells how
                    // far the loop got.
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
            // The ref array is replaced with a new one of byteCount chars. Positions left unfilled
            // stay '\0' and end up in any string built from it.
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

                    // The reverse table mirrors the encode cases. A byte without a case becomes
                    // the char with the same code through the default cast; for example 0xc5 gives
                    // U+00C5 'Å' and 0x41 gives 'A'.
                    switch (by)
                    {
                        case 0xa1:
                            ch = 'Ą';
                            break;
                        case 0xa2:
                            ch = 'Ē';
                            break;
                        case 0xa3:
                            ch = 'Ģ';
                            break;
                        case 0xa4:
                            ch = 'Ī';
                            break;
                        case 0xa5:
                            ch = 'Ĩ';
                            break;
                        case 0xa6:
                            ch = 'Ķ';
                            break;
                        case 0xa8:
                            ch = 'Ļ';
                            break;
                        case 0xa9:
                            ch = 'Đ';
                            break;
                        case 0xaa:
                            ch = 'Š';
                            break;
                        case 0xab:
                            ch = 'Ŧ';
                            break;
                        case 0xac:
                            ch = 'Ž';
                            break;
                        case 0xae:
                            ch = 'Ū';
                            break;
                        case 0xaf:
                            ch = 'Ŋ';
                            break;
                        case 0xb1:
                            ch = 'ą';
                            break;
                        case 0xb2:
                            ch = 'ē';
                            break;
                        case 0xb3:
                            ch = 'ģ';
                            break;
                        case 0xb4:
                            ch = 'ī';
                            break;
                        case 0xb5:
                            ch = 'ĩ';
                            break;
                        case 0xb6:
                            ch = 'ķ';
                            break;
                        case 0xb8:
                            ch = 'ļ';
                            break;
                        case 0xb9:
                            ch = 'đ';
                            break;
                        case 0xba:
                            ch = 'š';
                            break;
                        case 0xbb:
                            ch = 'ŧ';
                            break;
                        case 0xbc:
                            ch = 'ž';
                            break;
                        case 0xbd:
                            ch = '―';
                            break;
                        case 0xbe:
                            ch = 'ū';
                            break;
                        case 0xbf:
                            ch = 'ŋ';
                            break;
                        case 0xc0:
                            ch = 'Ā';
                            break;
                        case 0xc7:
                            ch = 'Į';
                            break;
                        case 0xc8:
                            ch = 'Č';
                            break;
                        case 0xc9:
                            ch = 'É';
                            break;
                        case 0xca:
                            ch = 'Ę';
                            break;
                        case 0xcc:
                            ch = 'Ė';
                            break;
                        case 0xd1:
                            ch = 'Ņ';
                            break;
                        case 0xd2:
                            ch = 'Ō';
                            break;
                        case 0xd7:
                            ch = 'Ũ';
                            break;
                        case 0xd8:
                            ch = 'Ø';
                            break;
                        case 0xd9:
                            ch = 'Ų';
                            break;
                        case 0xe0:
                            ch = 'ā';
                            break;
                        case 0xe7:
                            ch = 'į';
                            break;
                        case 0xe8:
                            ch = 'č';
                            break;
                        case 0xe9:
                            ch = 'é';
                            break;
                        case 0xea:
                            ch = 'ę';
                            break;
                        case 0xec:
                            ch = 'ė';
                            break;
                        case 0xf1:
                            ch = 'ņ';
                            break;
                        case 0xf2:
                            ch = 'ō';
                            break;
                        case 0xf7:
                            ch = 'ũ';
                            break;
                        case 0xf9:
                            ch = 'ų';
                            break;
                        case 0xff:
                            ch = 'ĸ';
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
                // then tells how many chars were decoded.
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
            // always has bytes.Length chars. A null array throws at bytes.Length.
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

            // The string has exactly count chars: bytes {0x41, 0xaa, 0x62} with index 1 and count
            // 2 give "Šb".
            char[] chars = new char[count];
            int count2 = GetChars(bytes2, count, ref chars);

            return new string(chars);
        }
    }
}
