/*
 * Converts text to and from a single-byte code page given by the two switch tables below. GetBytes
 * maps each char to one byte, GetChars maps each byte back to one char, and both GetString
 * overloads decode through GetChars. Chars or bytes missing from a table fall through to a plain
 * cast, so ASCII text passes unchanged. Output length always matches the input count, one unit for
 * one unit. Conversion errors are caught and written to the debug output instead of being thrown,
 * and the class keeps no fields, so no call depends on an earlier one.
 */
using System;
using System.Diagnostics;

namespace QuanoLix.Classes
{
    /// <summary>
    /// Stateless: every method works only on its arguments, so one instance can serve any number of
    /// conversions.
    /// </summary>
    class DefaultCharSet
    {
        /// <summary>
        /// Returns an array with the byte representation of the string given.
        /// </summary>
        public byte[] GetBytes(string s)
        {
            // Copies the string into a char array so the array overload can do the mapping. A null
            // string throws here, before any conversion starts.
            char[] chars = new char[s.Length];
            for (int i = 0; i < s.Length; i++) chars[i] = s[i];

            // This array is only a placeholder, because the callee replaces it through the ref
            // parameter. The count it returns is not used, so the result always has s.Length
            // bytes; for example "A€" gives two bytes, 0x41 then 0xa4.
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
            // The caller's array is replaced with a fresh zeroed array of charCount bytes, so
            // whatever was passed in is discarded and never written to. Positions not reached
            // because of an exception stay 0.
            bytes = new byte[charCount];

            byte by;
            char ch;
            // counter counts the bytes written and is the return value; it differs from charCount
            // only when the loop ends early on an exception.
            int counter = 0;
            // Inside the loop, an exception comes from indexing chars: a null array, or a
            // charCount larger than chars.Length. It is caught below so the method returns a
            // partial count instead of throwing.
            try
            {
                // The loop runs charCount times whatever the array length, so a smaller charCount
                // converts only a prefix: charCount 2 on the chars of "abc" gives {0x61, 0x62}.
                for (int i = 0; i < charCount; ++i)
                {
                    ch = chars[i];

                    // Each case maps one char to its byte by exact value, e.g. '→' becomes 0xae
                    // and '™' becomes 0xd4. A char not listed is cast straight to a byte in the
                    // default branch. A char up to U+00FF keeps its value ('A' gives 0x41), while
                    // a higher char keeps only its low byte (U+2022 gives 0x22).
                    switch (ch)
                    {
                        case '€':
                            by = 0xa4;
                            break;
                        case '¤':
                            by = 0xa8;
                            break;
                        case '‘':
                            by = 0xa9;
                            break;
                        case '“':
                            by = 0xaa;
                            break;
                        case '«':
                            by = 0xab;
                            break;
                        case '←':
                            by = 0xac;
                            break;
                        case '↑':
                            by = 0xad;
                            break;
                        case '→':
                            by = 0xae;
                            break;
                        case '↓':
                            by = 0xaf;
                            break;
                        case '×':
                            by = 0xb4;
                            break;
                        case '÷':
                            by = 0xb8;
                            break;
                        case '’':
                            by = 0xb9;
                            break;
                        case '”':
                            by = 0xba;
                            break;
                        // This run of cases maps lone combining accent marks to single bytes. A
                        // precomposed accented letter such as 'é' is not split into base and mark;
                        // it goes to the default cast.
                        case '̀':
                            by = 0xc1;
                            break;
                        case '́':
                            by = 0xc2;
                            break;
                        case '̂':
                            by = 0xc3;
                            break;
                        case '̃':
                            by = 0xc4;
                            break;
                        case '̄':
                            by = 0xc5;
                            break;
                        case '̆':
                            by = 0xc6;
                            break;
                        case '̇':
                            by = 0xc7;
                            break;
                        case '̈':
                            by = 0xc8;
                            break;
                        case '̊':
                            by = 0xca;
                            break;
                        case '̧':
                            by = 0xcb;
                            break;
                        case '̋':
                            by = 0xcd;
                            break;
                        case '̨':
                            by = 0xce;
                            break;
                        case '̌':
                            by = 0xcf;
                            break;
                        case '―':
                            by = 0xd0;
                            break;
                        case '¹':
                            by = 0xd1;
                            break;
                        case '®':
                            by = 0xd2;
                            break;
                        case '©':
                            by = 0xd3;
                            break;
                        case '™':
                            by = 0xd4;
                            break;
                        case '♪':
                            by = 0xd5;
                            break;
                        case '¬':
                            by = 0xd6;
                            break;
                        case '¦':
                            by = 0xd7;
                            break;
                        // The four fraction chars take four consecutive bytes, 0xdc to 0xdf.
                        case '⅛':
                            by = 0xdc;
                            break;
                        case '⅜':
                            by = 0xdd;
                            break;
                        case '⅝':
                            by = 0xde;
                            break;
                        case '⅞':
                            by = 0xdf;
                            break;
                        // From here on, the cases give bytes from 0xe0 upward to letters and
                        // symbols whose own codes differ from those bytes; for example 'ß'
                        // (U+00DF) becomes 0xfb.
                        case 'Ω':
                            by = 0xe0;
                            break;
                        case 'Æ':
                            by = 0xe1;
                            break;
                        case 'Đ':
                            by = 0xe2;
                            break;
                        case 'ª':
                            by = 0xe3;
                            break;
                        case 'Ħ':
                            by = 0xe4;
                            break;
                        case 'Ĳ':
                            by = 0xe6;
                            break;
                        case 'Ŀ':
                            by = 0xe7;
                            break;
                        case 'Ł':
                            by = 0xe8;
                            break;
                        case 'Ø':
                            by = 0xe9;
                            break;
                        case 'Œ':
                            by = 0xea;
                            break;
                        case 'º':
                            by = 0xeb;
                            break;
                        case 'Þ':
                            by = 0xec;
                            break;
                        case 'Ŧ':
                            by = 0xed;
                            break;
                        case 'Ŋ':
                            by = 0xee;
                            break;
                        case 'ŉ':
                            by = 0xef;
                            break;
                        case 'ĸ':
                            by = 0xf0;
                            break;
                        case 'æ':
                            by = 0xf1;
                            break;
                        case 'đ':
                            by = 0xf2;
                            break;
                        case 'ð':
                            by = 0xf3;
                            break;
                        case 'ħ':
                            by = 0xf4;
                            break;
                        case 'ı':
                            by = 0xf5;
                            break;
                        case 'ĳ':
                            by = 0xf6;
                            break;
                        case 'ŀ':
                            by = 0xf7;
                            break;
                        case 'ł':
                            by = 0xf8;
                            break;
                        case 'ø':
                            by = 0xf9;
                            break;
                        case 'œ':
                            by = 0xfa;
                            break;
                        case 'ß':
                            by = 0xfb;
                            break;
                        case 'þ':
                            by = 0xfc;
                            break;
                        case 'ŧ':
                            by = 0xfd;
                            break;
                        case 'ŋ':
                            by = 0xfe;
                            break;
                        // U+00AD, the soft hyphen, maps to 0xff, the top byte of the table.
                        case '\u00AD':
                            by = 0xff;
                            break;
                        // por defecto asumimos que es simple mente el CódigoAscii
                        default:
                            by = (byte)ch;
                            break;
                    }
                    // Writing at counter rather than i keeps the output packed. With exactly one
                    // byte per char, the two always hold the same value.
                    bytes[counter] = by;
                    counter++;
                }
            }
            catch (Exception ex)
            {
                // The error goes only to the debug output. A caller sees no exception and must
                // compare the returned count with charCount to detect a short conversion.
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
            // As in GetBytes, the ref array is replaced with a new one of byteCount chars.
            // Positions left unfilled stay '\0', and GetString keeps them in the string it
            // returns.
            chars = new char[byteCount];

            byte by;
            char ch;
            int count = 0;
            try
            {
                // Runs byteCount times, so a byteCount below bytes.Length decodes only the first
                // byteCount bytes.
                for (int i = 0; i < byteCount; i++)
                {
                    by = bytes[i];

                    // Each byte is looked up in the reverse table, e.g. 0xa4 decodes to '€' and
                    // 0xae to '→', matching the encode cases. A byte without a case goes to the
                    // default cast and becomes the char with the same code, so 0x41 gives 'A'.
                    switch (by)
                    {
                        // 0x24 gives '$', the same char the default cast would produce.
                        case 0x24:
                            ch = '$';
                            break;
                        case 0xa4:
                            ch = '€';
                            break;
                        case 0xa8:
                            ch = '¤';
                            break;
                        case 0xa9:
                            ch = '‘';
                            break;
                        case 0xaa:
                            ch = '“';
                            break;
                        // There is no case for 0xab. It reaches the default cast and becomes
                        // U+00AB '«', the char the encode table maps to 0xab, so that pair still
                        // round-trips.
                        case 0xac:
                            ch = '←';
                            break;
                        case 0xad:
                            ch = '↑';
                            break;
                        case 0xae:
                            ch = '→';
                            break;
                        case 0xaf:
                            ch = '↓';
                            break;
                        case 0xb4:
                            ch = '×';
                            break;
                        case 0xb8:
                            ch = '÷';
                            break;
                        case 0xb9:
                            ch = '’';
                            break;
                        case 0xba:
                            ch = '”';
                            break;
                        // Bytes 0xc1 to 0xcf decode to lone combining accent marks. A decoded
                        // string may therefore hold a mark that joins the preceding char when
                        // displayed.
                        case 0xc1:
                            ch = '̀';
                            break;
                        case 0xc2:
                            ch = '́';
                            break;
                        case 0xc3:
                            ch = '̂';
                            break;
                        case 0xc4:
                            ch = '̃';
                            break;
                        case 0xc5:
                            ch = '̄';
                            break;
                        case 0xc6:
                            ch = '̆';
                            break;
                        case 0xc7:
                            ch = '̇';
                            break;
                        case 0xc8:
                            ch = '̈';
                            break;
                        case 0xca:
                            ch = '̊';
                            break;
                        case 0xcb:
                            ch = '̧';
                            break;
                        case 0xcd:
                            ch = '̋';
                            break;
                        case 0xce:
                            ch = '̨';
                            break;
                        case 0xcf:
                            ch = '̌';
                            break;
                        case 0xd0:
                            ch = '―';
                            break;
                        case 0xd1:
                            ch = '¹';
                            break;
                        case 0xd2:
                            ch = '®';
                            break;
                        case 0xd3:
                            ch = '©';
                            break;
                        case 0xd4:
                            ch = '™';
                            break;
                        case 0xd5:
                            ch = '♪';
                            break;
                        case 0xd6:
                            ch = '¬';
                            break;
                        case 0xd7:
                            ch = '¦';
                            break;
                        case 0xdc:
                            ch = '⅛';
                            break;
                        case 0xdd:
                            ch = '⅜';
                            break;
                        case 0xde:
                            ch = '⅝';
                            break;
                        case 0xdf:
                            ch = '⅞';
                            break;
                        case 0xe0:
                            ch = 'Ω';
                            break;
                        case 0xe1:
                            ch = 'Æ';
                            break;
                        case 0xe2:
                            ch = 'Đ';
                            break;
                        case 0xe3:
                            ch = 'ª';
                            break;
                        case 0xe4:
                            ch = 'Ħ';
                            break;
                        case 0xe6:
                            ch = 'Ĳ';
                            break;
                        case 0xe7:
                            ch = 'Ŀ';
                            break;
                        case 0xe8:
                            ch = 'Ł';
                            break;
                        case 0xe9:
                            ch = 'Ø';
                            break;
                        case 0xea:
                            ch = 'Œ';
                            break;
                        case 0xeb:
                            ch = 'º';
                            break;
                        case 0xec:
                            ch = 'Þ';
                            break;
                        case 0xed:
                            ch = 'Ŧ';
                            break;
                        case 0xee:
                            ch = 'Ŋ';
                            break;
                        case 0xef:
                            ch = 'ŉ';
                            break;
                        case 0xf0:
                            ch = 'ĸ';
                            break;
                        case 0xf1:
                            ch = 'æ';
                            break;
                        case 0xf2:
                            ch = 'đ';
                            break;
                        case 0xf3:
                            ch = 'ð';
                            break;
                        case 0xf4:
                            ch = 'ħ';
                            break;
                        case 0xf5:
                            ch = 'ı';
                            break;
                        case 0xf6:
                            ch = 'ĳ';
                            break;
                        case 0xf7:
                            ch = 'ŀ';
                            break;
                        case 0xf8:
                            ch = 'ł';
                            break;
                        case 0xf9:
                            ch = 'ø';
                            break;
                        case 0xfa:
                            ch = 'œ';
                            break;
                        case 0xfb:
                            ch = 'ß';
                            break;
                        case 0xfc:
                            ch = 'þ';
                            break;
                        case 0xfd:
                            ch = 'ŧ';
                            break;
                        case 0xfe:
                            ch = 'ŋ';
                            break;
                        case 0xff:
                            ch = '\u00AD';
                            break;
                        // No encode case produces these bytes. Decoding turns each of them into
                        // '?' instead of the char with the same code, so 0xC0 gives '?' and not
                        // 'À'.
                        case 0xA6:
                        case 0xC0:
                        case 0xC9:
                        case 0xCC:
                        case 0xD8:
                        case 0xD9:
                        case 0xDA:
                        case 0xDB:
                        case 0xE5:
                            ch = '?';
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
                // Only an index or null error on bytes can reach this point, when byteCount
                // exceeds bytes.Length. The returned count then tells how many chars were decoded.
                Debug.WriteLine(ex.Message);
                Debug.WriteLine(ex.StackTrace);
            }
            // Equals byteCount unless the catch above ran.
            return count;
        }

        /// <summary>
        /// Returns a string representing an already processed array of bytes.
        /// </summary>
        public string GetString(byte[] bytes)
        {
            // The array allocated here is replaced inside GetChars and the count is not used, so
            // the string always has bytes.Length chars. A null array throws NullReferenceException
            // at bytes.Length.
            char[] chars = new char[bytes.Length];
            int count = GetChars(bytes, bytes.Length, ref chars);
            return new string(chars);
        }

        public string GetString(byte[] bytes, int index, int count)
        {
            // The slice is copied out first so GetChars can start at zero. An index plus count
            // past the end of bytes throws here, outside the catch in GetChars; for example index
            // 4 and count 3 on a 6-byte array fails at i = 2.
            byte[] bytes2 = new byte[count];
            for (int i = 0; i < count; i++) bytes2[i] = bytes[index + i];

            // The string has exactly count chars: bytes {0x48, 0xa4, 0x21} with index 1 and count
            // 2 give "€!".
            char[] chars = new char[count];
            int count2 = GetChars(bytes2, count, ref chars);

            return new string(chars);
        }
    }
}
