/*
 * Renders the glyphs of a Windows font into packed one-bit-per-pixel bitmaps and writes them,
 * after a 32-byte header, to a font file. MakeFont is the entry point: it stores the Asian decoder
 * setting, then sends single-byte fonts to MakeSingleFont, double-byte fonts without a table to
 * MakeAsiaFont, and double-byte fonts with a table to MakeDoubleTableFont. Each of these builds
 * the header with MakeFontHead and calls GenerateFontData once per character code, passing a
 * reused _CharAttr by ref. For table layouts they write a zeroed placeholder index first and then
 * seek back and overwrite it once every glyph offset is known. Progress goes to an optional
 * BackgroundWorker through Progress_MakeFont.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Parser;
using VELSANIX.GlobalData.Structure;

namespace VELSANIX.Utilities.BitmapFontManager
{
    internal class FontMaker
    {
        /// <summary>
        /// Optional worker used only for progress reports. When it is null, progress values are
        /// stored but not reported.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// Set by MakeFont on each call and read by MakeAsiaFont, so MakeAsiaFont depends on
        /// MakeFont having run first.
        /// </summary>
        private _AsiaDecoder asiaDecoder;
        /// <summary>
        /// Static, so this setting is shared by every FontMaker instance. It switches on
        /// anti-aliased smoothing and text hints in GenerateFontData.
        /// </summary>
        public static bool AntiAlias;
        public int progress_MakeFont;

        /// <summary>
        /// Setting this reports the value through the worker. ReportProgress throws if the worker
        /// was not created with WorkerReportsProgress enabled.
        /// </summary>
        public int Progress_MakeFont
        {
            get { return progress_MakeFont; }
            set
            {
                progress_MakeFont = value;
                if (bw != null)
                {
                    bw.ReportProgress(progress_MakeFont);
                }
            }
        }

        public FontMaker(System.ComponentModel.BackgroundWorker _bw)
        {
            bw = _bw;
        }

        /// <summary>
        /// Fills the 32-byte header that the caller allocated. Bytes 1 to 4 are 0/1 flags for
        /// variable pitch, double byte, table use and italic width. Each 16-bit quantity is stored
        /// low byte first through %256 and /256. Bytes 14 and 19 onward are never written, so they
        /// keep their zero values.
        /// </summary>
        private void MakeFontHead(_FontAttr pFontAttr, ref byte[] pHead)
        {
            pHead[0] = 66;
            if (pFontAttr.FontPitch == _FontPitch.FONT_FIXED_PITCH)
            {
                pHead[1] = 0;
            }
            else
            {
                pHead[1] = 1;
            }
            if (pFontAttr.FontByte == _FontByte.SINGLE_BYTE)
            {
                pHead[2] = 0;
            }
            else
            {
                pHead[2] = 1;
            }
            if (pFontAttr.UseTable)
            {
                pHead[3] = 1;
            }
            else
            {
                pHead[3] = 0;
            }
            if (pFontAttr.ItalicWidth > 0)
            {
                pHead[4] = 1;
            }
            else
            {
                pHead[4] = 0;
            }
            // For example, FontHeight 300 gives 300 % 256 = 44 in byte 5 and 300 / 256 = 1 in byte
            // 6.
            pHead[5] = (byte)(pFontAttr.FontHeight % 256);
            pHead[6] = (byte)(pFontAttr.FontHeight / 256);
            pHead[7] = (byte)(pFontAttr.FontWidth % 256);
            pHead[8] = (byte)(pFontAttr.FontWidth / 256);
            pHead[9] = (byte)(pFontAttr.StartChar % 256);
            pHead[10] = (byte)(pFontAttr.StartChar / 256);
            pHead[11] = (byte)(pFontAttr.EndChar % 256);
            pHead[12] = (byte)(pFontAttr.EndChar / 256);
            // Byte 13 holds a fixed code for each of the four decoders. Any other decoder value
            // writes 0.
            switch (pFontAttr.AsiaDecode)
            {
                case _AsiaDecoder.TC_FONT:
                    pHead[13] = 84;
                    break;
                case _AsiaDecoder.SC_FONT:
                    pHead[13] = 71;
                    break;
                case _AsiaDecoder.KR_FONT:
                    pHead[13] = 75;
                    break;
                case _AsiaDecoder.JP_FONT:
                    pHead[13] = 74;
                    break;
                default:
                    pHead[13] = 0;
                    break;
            }
            pHead[15] = (byte)(pFontAttr.TotalChar % 256);
            pHead[16] = (byte)(pFontAttr.TotalChar / 256);
            pHead[17] = (byte)(pFontAttr.ItalicWidth % 256);
            pHead[18] = (byte)(pFontAttr.ItalicWidth / 256);
        }

        /// <summary>
        /// Renders one character code into pCharData.pBuffer as rows of bits, most significant bit
        /// first, and returns the byte count. It sets RealWidth and RealHeight on the caller's
        /// struct, which is why the struct is passed by ref. kkk is only compared in the code page
        /// 864 special cases.
        /// </summary>
        private int GenerateFontData(ref _CharAttr pCharData, int kkk = 0)
        {
            string str = String.Empty;
            int num2 = 0;
            // Copies the code bytes so the decode step works on its own array.
            byte[] buffer = new byte[pCharData.pData.Length];
            for (int j = 0; j < pCharData.pData.Length; j++)
                buffer[j] = pCharData.pData[j];

            // When 864 support is on, three values of kkk decode fixed UTF-16 byte pairs instead
            // of the code page bytes. MakeSingleFont passes the loop index as kkk, so these cases
            // match positions in the character list. The other callers leave kkk at 0.
            if (Global.Support_codepage_864 && pCharData.codePage == 864 && kkk == 0x87)
            {
                str = Encoding.Unicode.GetString(new byte[] { 0xfc, 0xfe });
            }
            else if (Global.Support_codepage_864 && pCharData.codePage == 864 && kkk == 0xde)
            {
                str = Encoding.Unicode.GetString(new byte[] { 0x94, 0xfe });
            }
            else if (Global.Support_codepage_864 && pCharData.codePage == 864 && kkk == 0xa0)
            {
                str = Encoding.Unicode.GetString(new byte[] { 0xa5, 0xfe });
            }
            else
            {
                // Ordinary path: the one or two code bytes are decoded with the glyph's code page.
                str = Encoding.GetEncoding(pCharData.codePage).GetString(buffer);
            }

            // The measured width has part of a trailing dash subtracted (see get_word_size). The
            // height comes straight from TextRenderer.
            SizeF ef = (SizeF)get_word_size(str, pCharData.font);
            int num = Convert.ToInt32(ef.Width);
            int num3 = Convert.ToInt32(ef.Height);
            int x;
            // Only fixed-pitch glyphs narrower than the cell are centred horizontally.
            // Variable-pitch glyphs always get x = 0.
            if ((pCharData.FontPitch == _FontPitch.FONT_FIXED_PITCH) && (num < pCharData.FontWidth))
            {
                x = (pCharData.FontWidth - num) / 2;
            }
            else
            {
                x = 0;
            }
            int y;
            // Vertical centring applies to both pitches. For example, a measured height of 12 in a
            // 16-pixel cell gives y = 2.
            if (num3 < pCharData.FontHeight)
            {
                y = (pCharData.FontHeight - num3) / 2;
            }
            else
            {
                y = 0;
            }
            // Fixed pitch always uses the cell width. For variable pitch x is 0 here, so the width
            // stays the measured width. The height is always forced to the cell height.
            if (pCharData.FontPitch == _FontPitch.FONT_FIXED_PITCH)
            {
                num = pCharData.FontWidth;
            }
            else
            {
                num = (x * 2) + num;
            }
            num3 = pCharData.FontHeight;
            Bitmap img = null;

            // PitchTuning adds to or subtracts from every glyph's width. A negative result is
            // clamped to 0 below.
            num += pCharData.PitchTuning;

            if (num < 0) num = 0;

            // With width 0 no bitmap is created. The pixel loop below then never calls GetPixel,
            // and the glyph produces 0 bytes.
            if (num > 0)
            {
                img = new Bitmap(num, num3);
                Graphics graphics1 = Graphics.FromImage(img);
                Point p = new Point(x, y);
                // The anti-alias settings are applied before the background fill and the draw, so
                // they affect both.
                if (AntiAlias)
                {
                    graphics1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    graphics1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                }

                // The cell is painted white first because the bit packer below treats every
                // non-white pixel as ink.
                graphics1.FillRectangle(Brushes.White, 0, 0, num, num3);
                if (AntiAlias)
                {
                    graphics1.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                }
                TextRenderer.DrawText(graphics1, str, pCharData.font, p, Color.Black, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                graphics1.Dispose();
            }
            // Packs each row from left to right. Every 8 pixels produce one byte, and the row ends
            // on a whole byte.
            for (int i = 0; i < num3; i++)
            {
                int num6 = 0;
                for (int j = 0; j < num; j++)
                {
                    num6 = num6 << 1;
                    Color pixel = img.GetPixel(j, i);
                    int num8 = pixel.ToArgb();
                    // Any colour other than pure white sets the bit. With AntiAlias, grey edge
                    // pixels therefore become ink too.
                    if (!num8.Equals(Color.White.ToArgb()))
                    {
                        num6 |= 1;
                    }
                    if ((j % 8) == 7)
                    {
                        pCharData.pBuffer[num2] = (byte)num6;
                        num2++;
                        num6 = 0;
                    }
                }
                // Pads a partial last byte with zero bits on the right. For example, width 10
                // leaves 2 bits, which are shifted left by 6.
                if ((num % 8) != 0)
                {
                    num6 = num6 << (8 - (num % 8));
                    pCharData.pBuffer[num2] = (byte)num6;
                    num2++;
                }
            }
            if (img != null)
            {
                img.Dispose();
            }
            pCharData.RealWidth = num;
            pCharData.RealHeight = num3;
            // Byte count is rows × bytes per row. For example, width 10 and height 16 give ((10 +
            // 7) / 8) × 16 = 32. The caller's pBuffer must be at least this large.
            return (((num + 7) / 8) * num3);
        }

        /// <summary>
        /// Writes a single-byte font: the header, an optional 6-byte-per-entry index, and then one
        /// bitmap per code. It returns false when the range is invalid or the file cannot be
        /// created.
        /// </summary>
        private bool MakeSingleFont(ref _FontAttr pFontAttr)
        {
            int length = 0;
            byte[] pByte = new byte[0x101];
            byte[] buffer2 = new byte[0x20];
            _CharAttr _charAttr = new _CharAttr();
            // Without a table the codes come from StartChar..EndChar, so they must fit in 0..255.
            // The 257-byte pByte array holds at most 256 of them.
            if (!pFontAttr.UseTable)
            {
                if ((pFontAttr.StartChar < 0) || (pFontAttr.EndChar > 0xff))
                {
                    return false;
                }
            }
            // The order check also runs when a table is used, even though the table supplies its
            // own codes and length.
            if (pFontAttr.EndChar < pFontAttr.StartChar)
            {
                return false;
            }

            int num3;
            byte[] buffer3;

            if (!pFontAttr.UseTable)
            {
                num3 = (pFontAttr.EndChar - pFontAttr.StartChar) + 1;
                for (int j = 0; j < num3; j++)
                {
                    pByte[j] = (byte)(pFontAttr.StartChar + j);
                }
                buffer3 = pByte;
            }
            else
            {
                buffer3 = pFontAttr.EncodeTable;
                num3 = pFontAttr.TableLength;
            }
            // Variable-pitch fonts always get an index, because glyph sizes differ. The change is
            // made on the caller's struct before the header is built, so header byte 3 reflects
            // it.
            if (pFontAttr.FontPitch == _FontPitch.FONT_VARIABLE_PITCH)
            {
                pFontAttr.UseTable = true;
            }
            pFontAttr.TotalChar = num3;
            MakeFontHead(pFontAttr, ref buffer2);
            FileStream stream;

            try
            {
                stream = new FileStream(pFontAttr.FontName, FileMode.Create);
                stream.Write(buffer2, 0, buffer2.Length);
            }
            catch
            {
                return false;
            }

            // Zeroed index written now to reserve space. It is overwritten at offset 0x20 after
            // all offsets are known.
            byte[] buffer = new byte[num3 * 6];
            if (pFontAttr.UseTable)
            {
                stream.Write(buffer, 0, buffer.Length);
            }
            _charAttr.FontPitch = pFontAttr.FontPitch;
            _charAttr.FontWidth = pFontAttr.FontWidth;
            _charAttr.FontHeight = pFontAttr.FontHeight;
            _charAttr.pData = new byte[1];
            _charAttr.font = pFontAttr.font;
            _charAttr.graphics = pFontAttr.graphics;
            _charAttr.PitchTuning = pFontAttr.PitchTuning;
            _charAttr.codePage = pFontAttr.codePage;
            // The first glyph starts right after the header and the index. For example, 96
            // characters give 0x20 + 96 × 6 = 608.
            int num4 = 0x20 + (num3 * 6);
            for (int i = 0; i < num3; i++)
            {
                _charAttr.pData[0] = buffer3[i];
                _charAttr.pBuffer = new byte[0x10000];
                length = GenerateFontData(ref _charAttr, i);
                if (pFontAttr.UseTable)
                {
                    // Each entry holds the code, a zero byte, and the glyph's file offset as two
                    // bytes, low first. The last two bytes of each entry stay zero.
                    buffer[i * 6] = buffer3[i];
                    buffer[(i * 6) + 1] = 0;
                    buffer[(i * 6) + 2] = (byte)(num4 & 0xff);
                    buffer[(i * 6) + 3] = (byte)((num4 & 0xff00) >> 8);
                }
                // Variable-pitch glyphs are preceded by a 2-byte width in host byte order. The
                // offset advances by those 2 bytes plus the bitmap, so each index entry points at
                // its width word.
                if (pFontAttr.FontPitch == _FontPitch.FONT_VARIABLE_PITCH)
                {
                    byte[] bytes = BitConverter.GetBytes((short)_charAttr.RealWidth);
                    stream.Write(bytes, 0, bytes.Length);
                    num4 += (length + 2);
                }
                else
                {
                    num4 += length;
                }
                // Trims the 64 KB scratch buffer to the glyph's real size before writing. A new
                // buffer is allocated for the next character.
                Array.Resize<byte>(ref _charAttr.pBuffer, length);
                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                // Scaled to 0..98 across the loop. It never reaches 99 inside the loop.
                Progress_MakeFont = (i * 99) / num3;
            }
            // The index is only complete now, so it is written over the zeroed placeholder.
            if (pFontAttr.UseTable)
            {
                stream.Seek(0x20L, SeekOrigin.Begin);
                stream.Write(buffer, 0, num3 * 6);
            }
            stream.Close();
            return true;
        }

        /// <summary>
        /// Writes a fixed-pitch double-byte font with no index. Glyphs follow the header in a fixed
        /// code order: half-width single-byte codes first, then the double-byte grid for the
        /// selected decoder. If the decoder matches no case, only the header is written and the
        /// method still returns true.
        /// </summary>
        private bool MakeAsiaFont(ref _FontAttr pFontAttr)
        {
            byte[] buffer = new byte[0x20];
            _CharAttr _charAttr = new _CharAttr();
            // Without an index the glyphs can only be located by position, so variable pitch is
            // rejected.
            if (pFontAttr.FontPitch == _FontPitch.FONT_VARIABLE_PITCH)
            {
                return false;
            }
            MakeFontHead(pFontAttr, ref buffer);
            FileStream stream;
            try
            {
                stream = new FileStream(pFontAttr.FontName, FileMode.Create);
                stream.Write(buffer, 0, buffer.Length);
            }
            catch
            {
                return false;
            }
            _charAttr.FontPitch = pFontAttr.FontPitch;
            _charAttr.FontWidth = pFontAttr.FontWidth;
            _charAttr.FontHeight = pFontAttr.FontHeight;
            _charAttr.font = pFontAttr.font;
            _charAttr.graphics = pFontAttr.graphics;
            _charAttr.PitchTuning = pFontAttr.PitchTuning;
            _charAttr.codePage = pFontAttr.codePage;
            // Switches on the field set by MakeFont, not on pFontAttr.AsiaDecode directly.
            switch (asiaDecoder)
            {
                case _AsiaDecoder.TC_FONT:
                    {
                        // Single-byte codes 0x20..0x7F (96 glyphs) are drawn at half the cell
                        // width. The full width is restored before the double-byte grid.
                        _charAttr.FontWidth = pFontAttr.FontWidth / 2;

                        for (var i = 0x20; i <= 0x7f; i++)
                        {
                            _charAttr.pData = new byte[1];
                            _charAttr.pData[0] = (byte)i;
                            _charAttr.pBuffer = new byte[0x10000];
                            var num2 = GenerateFontData(ref _charAttr);
                            Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                            stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                        }

                        _charAttr.FontWidth = pFontAttr.FontWidth;

                        // The grid uses lead bytes 0xA1..0xFE. Trail bytes run 0x40..0x7E and then
                        // 0xA1..0xFE, giving 63 + 94 = 157 glyphs per lead byte.
                        for (var i = 0xa1; i <= 0xfe; i++)
                        {
                            for (var j = 0x40; j <= 0xfe; j++)
                            {
                                // The jump happens inside the loop body, so trail values
                                // 0x7F..0xA0 produce no glyphs.
                                if (j == 0x7f)
                                {
                                    j = 0xa1;
                                }
                                _charAttr.pData = new byte[2];
                                _charAttr.pData[0] = (byte)i;
                                _charAttr.pData[1] = (byte)j;
                                _charAttr.pBuffer = new byte[0x10000];
                                var num2 = GenerateFontData(ref _charAttr);
                                Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                            }
                            // The denominator 0x5D (93) equals the last lead byte minus the first.
                            // The final lead 0xFE therefore reports 93 × 99 / 93 = 99.
                            Progress_MakeFont = ((i - 0xa1) * 0x63) / 0x5d;
                        }
                    }
                    break;
                case _AsiaDecoder.SC_FONT:
                    {
                        _charAttr.FontWidth = pFontAttr.FontWidth / 2;
                        for (var i = 0x20; i <= 0x7f; i++)
                        {
                            _charAttr.pData = new byte[1];
                            _charAttr.pData[0] = (byte)i;
                            _charAttr.pBuffer = new byte[0x10000];
                            var num2 = GenerateFontData(ref _charAttr);
                            Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                            stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                        }
                        _charAttr.FontWidth = pFontAttr.FontWidth;
                        // Lead bytes 0x81..0xFE (126), each with every trail byte 0x40..0xFE
                        // including 0x7F, give 191 glyphs per lead byte.
                        for (var i = 0x81; i <= 0xfe; i++)
                        {
                            for (var j = 0x40; j <= 0xfe; j++)
                            {
                                _charAttr.pData = new byte[2];
                                _charAttr.pData[0] = (byte)i;
                                _charAttr.pData[1] = (byte)j;
                                _charAttr.pBuffer = new byte[0x10000];
                                var num2 = GenerateFontData(ref _charAttr);
                                Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                            }
                            // The last lead byte 0xFE gives 0x7D (125) × 99 / 125 = 99.
                            Progress_MakeFont = ((i - 0x81) * 0x63) / 0x7d;
                        }
                    }
                    break;
                case _AsiaDecoder.KR_FONT:
                    {
                        _charAttr.FontWidth = pFontAttr.FontWidth / 2;
                        for (var i = 0x20; i <= 0x7f; i++)
                        {
                            _charAttr.pData = new byte[1];
                            _charAttr.pData[0] = (byte)i;
                            _charAttr.pBuffer = new byte[0x10000];
                            var num2 = GenerateFontData(ref _charAttr);
                            Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                            stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                        }
                        _charAttr.FontWidth = pFontAttr.FontWidth;
                        for (var i = 0xa1; i <= 0xfe; i++)
                        {
                            // Lead bytes 0xA1..0xFE, each with trail bytes 0xA0..0xFE, give 95
                            // glyphs per lead byte.
                            for (var j = 0xa0; j <= 0xfe; j++)
                            {
                                _charAttr.pData = new byte[2];
                                _charAttr.pData[0] = (byte)i;
                                _charAttr.pData[1] = (byte)j;
                                _charAttr.pBuffer = new byte[0x10000];
                                var num2 = GenerateFontData(ref _charAttr);
                                Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                            }
                            Progress_MakeFont = ((i - 0xa1) * 0x63) / 0x5d;
                        }
                    }
                    break;
                case _AsiaDecoder.JP_FONT:
                    {
                        _charAttr.FontWidth = pFontAttr.FontWidth / 2;
                        // The single-byte half-width glyphs cover 0x20..0x7F and then 0xA0..0xDF,
                        // for 96 + 64 = 160 glyphs.
                        for (var i = 0x20; i <= 0xdf; i++)
                        {
                            if (i == 0x80)
                            {
                                i = 0xa0;
                            }
                            _charAttr.pData = new byte[1];
                            _charAttr.pData[0] = (byte)i;
                            _charAttr.pBuffer = new byte[0x10000];
                            var num2 = GenerateFontData(ref _charAttr);
                            Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                            stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                        }
                        _charAttr.FontWidth = pFontAttr.FontWidth;
                        // Lead bytes run 0x81..0x9F and then 0xE0..0xFC, each with trail bytes
                        // 0x40..0xFC (189 per lead byte). Progress still uses 0x7B (123), which
                        // equals 0xFC − 0x81, so the last lead reports 99.
                        for (var i = 0x81; i <= 0xfc; i++)
                        {
                            if (i == 160)
                            {
                                i = 0xe0;
                            }
                            for (var j = 0x40; j <= 0xfc; j++)
                            {
                                _charAttr.pData = new byte[2];
                                _charAttr.pData[0] = (byte)i;
                                _charAttr.pData[1] = (byte)j;
                                _charAttr.pBuffer = new byte[0x10000];
                                var num2 = GenerateFontData(ref _charAttr);
                                Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                            }
                            Progress_MakeFont = ((i - 0x81) * 0x63) / 0x7b;
                        }
                    }
                    break;
            }
            stream.Close();
            return true;
        }

        /// <summary>
        /// Writes a double-byte font whose codes come from EncodeTable as consecutive byte pairs.
        /// EncodeTable must hold at least 2 × TableLength bytes. The index layout and offset
        /// arithmetic match MakeSingleFont, except that each entry stores both code bytes.
        /// </summary>
        private bool MakeDoubleTableFont(ref _FontAttr pFontAttr)
        {
            byte[] buffer = new byte[0x20];
            _CharAttr _charAttr = new _CharAttr();
            int tableLength = pFontAttr.TableLength;
            pFontAttr.TotalChar = tableLength;
            byte[] buffer2 = new byte[tableLength * 6];

            MakeFontHead(pFontAttr, ref buffer);
            FileStream stream;

            try
            {
                stream = new FileStream(pFontAttr.FontName, FileMode.Create);
                stream.Write(buffer, 0, buffer.Length);
            }
            catch
            {
                return false;
            }
            // MakeFont only routes here when UseTable is true, so on that path the index is always
            // reserved and written.
            if (pFontAttr.UseTable)
            {
                stream.Write(buffer2, 0, buffer2.Length);
            }
            _charAttr.FontPitch = pFontAttr.FontPitch;
            _charAttr.FontWidth = pFontAttr.FontWidth;
            _charAttr.FontHeight = pFontAttr.FontHeight;
            _charAttr.font = pFontAttr.font;
            _charAttr.graphics = pFontAttr.graphics;
            _charAttr.PitchTuning = pFontAttr.PitchTuning;
            _charAttr.codePage = pFontAttr.codePage;
            var num3 = 0x20 + (tableLength * 6);
            for (var i = 0; i < tableLength; i++)
            {
                _charAttr.pData = new byte[2];
                // Entry i takes its lead byte from EncodeTable[2i] and its trail byte from
                // EncodeTable[2i+1].
                _charAttr.pData[0] = pFontAttr.EncodeTable[i * 2];
                _charAttr.pData[1] = pFontAttr.EncodeTable[(i * 2) + 1];
                _charAttr.pBuffer = new byte[0x10000];
                var num2 = GenerateFontData(ref _charAttr);
                Array.Resize<byte>(ref _charAttr.pBuffer, num2);
                if (pFontAttr.UseTable)
                {
                    buffer2[i * 6] = pFontAttr.EncodeTable[i * 2];
                    buffer2[(i * 6) + 1] = pFontAttr.EncodeTable[(i * 2) + 1];
                    buffer2[(i * 6) + 2] = (byte)(num3 & 0xff);
                    buffer2[(i * 6) + 3] = (byte)((num3 & 0xff00) >> 8);
                }
                if (pFontAttr.FontPitch == _FontPitch.FONT_VARIABLE_PITCH)
                {
                    byte[] bytes = BitConverter.GetBytes((short)_charAttr.RealWidth);
                    stream.Write(bytes, 0, bytes.Length);
                    num3 += (num2 + 2);
                }
                else
                {
                    num3 += num2;
                }
                stream.Write(_charAttr.pBuffer, 0, _charAttr.pBuffer.Length);
                // If TableLength is 0 the loop body never runs, so this division is never reached.
                Progress_MakeFont = (i * 0x63) / tableLength;
            }
            if (pFontAttr.UseTable)
            {
                stream.Seek(0x20L, SeekOrigin.Begin);
                stream.Write(buffer2, 0, tableLength * 6);
            }
            stream.Close();
            return true;
        }

        /// <summary>
        /// Returns false for a FontByte value that matches no branch, without creating a file.
        /// </summary>
        public bool MakeFont(ref _FontAttr pFontAttr)
        {
            var flag = false;
            // This must be assigned before dispatch because MakeAsiaFont reads the field rather
            // than its parameter.
            asiaDecoder = pFontAttr.AsiaDecode;
            if (pFontAttr.FontByte == _FontByte.SINGLE_BYTE)
            {
                flag = MakeSingleFont(ref pFontAttr);
            }
            else if ((pFontAttr.FontByte == _FontByte.DOUBLE_BYTE) && (!pFontAttr.UseTable))
            {
                flag = MakeAsiaFont(ref pFontAttr);
            }
            else if ((pFontAttr.FontByte == _FontByte.DOUBLE_BYTE) && pFontAttr.UseTable)
            {
                flag = MakeDoubleTableFont(ref pFontAttr);
            }
            return flag;
        }

        /// <summary>
        /// Measures a string with a copy of the font rounded to a whole point size. The copy is
        /// measured with a trailing dash and then 95% of the dash's own width is subtracted, so the
        /// result keeps trailing space that a plain measurement would drop.
        /// </summary>
        public static Size get_word_size(string word, Font font)
        {
            // The copy is disposed after measuring. The caller's font is left untouched.
            var font2 = new Font(font.Name, (float)Math.Round((double)font.Size), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            Size proposedSize = new Size(2048, 2048);
            var proposedSize2 = TextRenderer.MeasureText(word + "-", font2, proposedSize, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            var size2 = TextRenderer.MeasureText("-", font2, proposedSize, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            font2.Dispose();
            // Example: "A-" measures 30 and "-" measures 8, so 30 − 7.6 = 22.4, which
            // Convert.ToInt32 rounds to 22. The height is taken from the combined measurement
            // unchanged.
            var num = size2.Width * 0.95;
            var num2 = proposedSize2.Width - num;
            proposedSize2.Width = Convert.ToInt32(num2);
            return proposedSize2;
        }

        /// <summary>
        /// Maps a GDI charset byte to a Windows code page number for Encoding.GetEncoding. Unlisted
        /// charsets fall back to 1252, the same value returned for charset 0.
        /// </summary>
        public static int charset_to_codepage(byte charset)
        {
            switch (charset)
            {
                case 0x00: return 1252;
                case 0x80: return 932;
                case 0x81: return 949;
                case 0x86: return 936;
                case 0x88: return 950;
                case 0xA1: return 1253;
                case 0xA2: return 1254;
                case 0xA3: return 1258;
                case 0xB1: return 1255;
                case 0xB2: return 1256;
                case 0xBA: return 1257;
                case 0xCC: return 1251;
                case 0xDE: return 874;
                case 0xEE: return 1250;
                default: return 1252;
            }
        }

        /// <summary>
        /// Per-glyph working state that the builders fill and GenerateFontData reads. pData holds
        /// the one or two code bytes. pBuffer is a caller-allocated output buffer. RealWidth and
        /// RealHeight are written back after each render.
        /// </summary>
        private struct _CharAttr
        {
            public _FontPitch FontPitch;
            public int FontWidth;
            public int FontHeight;
            public int RealWidth;
            public int RealHeight;
            public int PitchTuning;
            public byte[] pData;
            public byte[] pBuffer;
            public Font font;
            public Graphics graphics;
            public int codePage;
        }
    }
}
