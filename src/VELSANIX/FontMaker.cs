/*
 * Renders characters of a Windows code page with GDI text drawing into 1-bit-per-pixel bitmaps and
 * writes them into a binary font file that begins with a 32-byte header. MakeFont picks one of
 * three builders by byte width and table use. Each builder fills the header through MakeFontHead,
 * opens the output file, then calls GenerateFontData once per character; that method measures the
 * text with get_word_size, draws it into a white bitmap and packs its rows into bytes. The
 * table-based builders reserve 6 bytes per character after the header, fill those entries while
 * writing glyphs, then seek back and rewrite them. Progress goes to Global.progress_MakeFont, and
 * the static AntiAlias flag applies to every instance.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace VELSANIX
{
    /// <summary>
    /// Each MakeFont call is self-contained: the output file, glyph buffers and offset table are
    /// all locals of the chosen builder.
    /// </summary>
    class FontMaker
    {
        /// <summary>
        /// The Struct for Generating Font Data
        /// </summary>
        struct _CharAttr
        {
            /// <summary>
            /// Fixed pitch renders every glyph into a cell FontWidth wide; any other pitch uses the
            /// measured text width.
            /// </summary>
            public Parser._FontPitch FontPitch;
            /// <summary>
            /// Cell width in pixels; MakeAsiaFont halves it for its single-byte section.
            /// </summary>
            public int FontWidth;
            public int FontHeight;
            /// <summary>
            /// Written by GenerateFontData: the final bitmap width after centring and PitchTuning,
            /// clamped at zero; variable-pitch builders store it in front of each glyph.
            /// </summary>
            public int RealWidth;
            public int RealHeight;
            /// <summary>
            /// Signed pixel count added to every glyph width after layout, e.g. -1 trims one column
            /// from each glyph.
            /// </summary>
            public int PitchTuning;
            /// <summary>
            /// Encoded bytes of one character (one or two), decoded with codePage into the string
            /// that is drawn.
            /// </summary>
            public byte[] pData;
            /// <summary>
            /// Output area for packed rows; callers allocate 0x10000 bytes per glyph, so rows times
            /// bytes per row must stay within 65536.
            /// </summary>
            public byte[] pBuffer;
            public Font font;
            public Graphics graphics;
            /// <summary>
            /// Windows code page number used to decode pData, such as a value returned by
            /// charset_to_codepage.
            /// </summary>
            public int codePage;
        };

        private Parser._AsiaDecoder asiaDecoder;
        /// <summary>
        /// Shared by all instances; when set, drawing uses anti-aliased modes, and since any
        /// non-white pixel becomes a set bit, gray edge pixels come out as ink.
        /// </summary>
        public static bool AntiAlias;

        /// <summary>
        /// Make the Font Head, and Store to pHead.
        /// </summary>
        /// <param name="pFontAttr">Font Structure</param>
        /// <param name="pHead">Header</param>
        private void MakeFontHead(Structure._FontAttr pFontAttr, ref byte[] pHead)
        {
            // Fills bytes 0 to 18 of the caller's 32-byte header; 16-bit values go low byte first,
            // e.g. FontHeight 24 gives 0x18 then 0x00. Bytes 14 and 19 to 31 are not written here,
            // so they keep what the array held, which is zero for the freshly allocated arrays the
            // builders pass.
            pHead[0] = 0x42;
            // Byte 1 is 0 for fixed pitch and 1 for any other pitch value.
            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH)
                pHead[1] = 0x00;
            else
                pHead[1] = 0x01;

            if (pFontAttr.FontByte == Parser._FontByte.SINGLE_BYTE)
                pHead[2] = 0x00;
            else
                pHead[2] = 0x01;

            // MakeSingleFont forces UseTable on for variable pitch before calling this, so byte 3
            // reflects the layout actually written.
            if (pFontAttr.UseTable)
                pHead[3] = 0x01;
            else
                pHead[3] = 0x00;

            // Byte 4 only flags whether ItalicWidth is positive; the value itself goes to bytes 17
            // and 18.
            if (pFontAttr.ItalicWidth > 0)
                pHead[4] = 0x01;
            else
                pHead[4] = 0x00;

            pHead[5] = (byte)(pFontAttr.FontHeight % 256);
            pHead[6] = (byte)(pFontAttr.FontHeight / 256);

            pHead[7] = (byte)(pFontAttr.FontWidth % 256);
            pHead[8] = (byte)(pFontAttr.FontWidth / 256);

            // Start and end codes are stored as given, even when a table supplies the actual
            // character list.
            pHead[9] = (byte)(pFontAttr.StartChar % 256);
            pHead[10] = (byte)(pFontAttr.StartChar / 256);

            pHead[11] = (byte)(pFontAttr.EndChar % 256);
            pHead[12] = (byte)(pFontAttr.EndChar / 256);

            // Byte 13 tags the double-byte decoding family; any other decoder value stores zero.
            switch (pFontAttr.AsiaDecode)
            {
                case Parser._AsiaDecoder.TC_FONT:
                    pHead[13] = 0x54;
                    break;
                case Parser._AsiaDecoder.SC_FONT:
                    pHead[13] = 0x47;
                    break;
                case Parser._AsiaDecoder.KR_FONT:
                    pHead[13] = 0x4b;
                    break;
                case Parser._AsiaDecoder.JP_FONT:
                    pHead[13] = 0x4a;
                    break;
                default:
                    pHead[13] = 0x00;
                    break;
            }

            // MakeSingleFont and MakeDoubleTableFont set TotalChar just before this call;
            // MakeAsiaFont leaves the caller's value in place.
            pHead[15] = (byte)(pFontAttr.TotalChar % 256);
            pHead[16] = (byte)(pFontAttr.TotalChar / 256);

            pHead[17] = (byte)(pFontAttr.ItalicWidth % 256);
            pHead[18] = (byte)(pFontAttr.ItalicWidth / 256);
        }

        /// <summary>
        /// Generate Font Data, and Return the Buffer-Size.
        /// </summary>
        /// <param name="pCharData">The Struct for Generating Font Data</param>
        private int GenerateFontData(ref _CharAttr pCharData, int kkk = 0)
        {
            // Returns the packed bitmap size in bytes, ceil(width / 8) times FontHeight, fills
            // pBuffer from index 0 and records RealWidth and RealHeight. kkk is the caller's loop
            // index and matters only for the code page 864 handling below.
            string s = string.Empty;
            int b = 0;
            byte[] pData = new byte[pCharData.pData.Length];
            for (int i = 0; i < pCharData.pData.Length; i++)
                pData[i] = pCharData.pData[i];
            // With code page 864 support on, loop indices 135, 222 and 160 bypass code-page
            // decoding and draw a fixed two-byte UTF-16 sequence instead; every other case decodes
            // pData with the code page. In MakeSingleFont the index is the position in its
            // character list, which equals the code minus StartChar when no table is given.
            if (Global.Support_codepage_864 && (pCharData.codePage == 864) && (kkk == 135))
                s = System.Text.Encoding.Unicode.GetString(new byte[] { 0xFC, 0xFE });
            else if (Global.Support_codepage_864 && (pCharData.codePage == 864) && (kkk == 222))
                s = System.Text.Encoding.Unicode.GetString(new byte[] { 0x94, 0xFE });
            else if (Global.Support_codepage_864 && (pCharData.codePage == 864) && (kkk == 160))
                s = System.Text.Encoding.Unicode.GetString(new byte[] { 0xA5, 0xFE });
            else
                s = System.Text.Encoding.GetEncoding(pCharData.codePage).GetString(pData);
            // Calcuate Text Size
            SizeF size = get_word_size(s, pCharData.font);
            // Original Size for Text
            int tWidth = Convert.ToInt32(size.Width); // Get Text Width
            int tHeight = Convert.ToInt32(size.Height); // Get Text Height
            // clefX and clefY centre the text in the cell: fixed pitch FontWidth 16 with text 10
            // wide and 14 high in a cell 16 high gives clefX = 3 and clefY = 1. Horizontal
            // centring applies only to fixed pitch; text wider or taller than the cell starts at 0
            // and is clipped by the bitmap.
            int clefX, clefY;

            // Generating Font Data
            if (pCharData.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH && tWidth < pCharData.FontWidth)
                clefX = (pCharData.FontWidth - tWidth) / 2;
            else
                clefX = 0;
            if (tHeight < pCharData.FontHeight)
                clefY = (pCharData.FontHeight - tHeight) / 2;
            else
                clefY = 0;
            // Fixed pitch always uses the cell width; variable pitch keeps the measured width,
            // since clefX is 0 there. Height is always FontHeight, whatever was measured.
            if (pCharData.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH)
                tWidth = pCharData.FontWidth;
            else
                tWidth = clefX * 2 + tWidth;
            tHeight = pCharData.FontHeight;

            // Create Bitmap
            Bitmap buffer = null;
            // PitchTuning shifts the final width in both pitches; a result below zero is clamped
            // to 0, which leaves no bitmap, zero bytes per row and a return value of 0.
            tWidth += pCharData.PitchTuning;
            if (tWidth < 0)
                tWidth = 0;
            if (tWidth > 0)
            {
                // A fresh bitmap per glyph, filled white first so that only pixels touched by the
                // text are non-white.
                buffer = new Bitmap(tWidth, tHeight);
                Graphics tGraphics = Graphics.FromImage(buffer);
                Point tPoint = new Point(clefX, clefY);
                if (AntiAlias)
                {
                    tGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    tGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    tGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                }
                tGraphics.FillRectangle(Brushes.White, 0, 0, tWidth, tHeight);
                if (AntiAlias)
                    tGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                // NoPrefix keeps an ampersand from being taken as a mnemonic marker and NoPadding
                // drops the side margin; these are the same flags get_word_size measures with, so
                // the centring offsets line up with the drawn glyph.
                TextRenderer.DrawText(tGraphics, s, pCharData.font, tPoint, Color.Black, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                tGraphics.Dispose();
                
            }

            // Convert Bitmap to Pixel Font Data
            for (int j = 0; j < tHeight; j++)
            {
                // Each row is packed most significant bit first: pixel 0 lands in bit 7 of the
                // row's first byte, and a full byte is flushed after every 8 pixels.
                int bitmap = 0;
                int i;
                for (i = 0; i < tWidth; i++)
                {
                    bitmap <<= 1;
                    Color tColor = buffer.GetPixel(i, j);
                    int RGBValue = tColor.ToArgb();
                    if (RGBValue != Color.White.ToArgb())
                        bitmap |= 1;
                    if (i % 8 == 7)
                    {
                        pCharData.pBuffer[b] = (byte)bitmap;
                        b++;
                        bitmap = 0;
                    }
                }
                // A partial last byte is shifted left so its pixels stay in the high bits; a
                // 10-pixel row gives one full byte plus one byte holding 2 pixels in bits 7 and 6.
                // Every row therefore starts on a byte boundary and takes (width + 7) / 8 bytes,
                // matching the returned size.
                if ((i % 8) != 0)
                {
                    bitmap <<= (8 - (i % 8));
                    pCharData.pBuffer[b] = (byte)bitmap;
                    b++;
                }
            }

            // buffer is null only when the width was 0, and in that case the loops above never
            // read it.
            if (buffer != null)
                buffer.Dispose();
            pCharData.RealWidth = tWidth;
            pCharData.RealHeight = tHeight;
            // Example: width 10 and height 16 give 2 * 16 = 32 bytes; callers shrink pBuffer to
            // this count before writing it.
            return ((((tWidth + 7) / 8) * tHeight));
        }

        /// <summary>
        /// Make Single Font
        /// </summary>
        /// <param name="pFontAttr">Font-Attr</param>
        /// <returns>Create Font Successful Or Not</returns>
        private bool MakeSingleFont(ref Structure._FontAttr pFontAttr)
        {
            // Writes a single-byte font: the header, then, with UseTable, an offset table of 6
            // bytes per character, then each glyph in list order. Returns false on an invalid
            // range or when the file cannot be created; exceptions from later writes are not
            // caught here.
            int w = 0;
            // 257 bytes hold the largest generated range, 0 to 255, which is 256 codes.
            byte[] byCharTable = new byte[257];
            byte[] byFontStruct = new byte[32];
            _CharAttr sCharData = new _CharAttr();
            if (!pFontAttr.UseTable)
            {
                // Without a table the codes are bytes, so the range must lie within 0 to 255; the
                // order check below applies with or without a table.
                if (pFontAttr.StartChar < 0 || pFontAttr.EndChar > 255)
                    return false;
            }
            if (pFontAttr.EndChar < pFontAttr.StartChar)
                return false;
            int tTotalChar = 0;
            byte[] tTable;
            if (!pFontAttr.UseTable)
            {
                // Example: StartChar 32 and EndChar 126 give 95 consecutive codes, 32 through 126.
                tTotalChar = pFontAttr.EndChar - pFontAttr.StartChar + 1;
                for (int i = 0; i < tTotalChar; i++)
                    byCharTable[i] = (byte)(pFontAttr.StartChar + i);
                tTable = byCharTable;
            }
            else
            {
                // With a table, the first TableLength bytes of EncodeTable are rendered, one code
                // each.
                tTable = pFontAttr.EncodeTable;
                tTotalChar = pFontAttr.TableLength;
            }
            // tTable is already chosen above, so a variable-pitch font without a table still
            // renders the StartChar to EndChar range but now also gets an offset table and header
            // byte 3 set, because each glyph has its own width.
            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                pFontAttr.UseTable = true; // Force To Use Table.
            pFontAttr.TotalChar = tTotalChar;
            MakeFontHead(pFontAttr, ref byFontStruct);
            FileStream pFile;
            try
            {
                pFile = new FileStream(pFontAttr.FontName, FileMode.Create);
                pFile.Write(byFontStruct, 0, byFontStruct.Length);
            }
            catch { return false; }
            // Written as zeros first to reserve the space between header and glyphs; the real
            // entries depend on every glyph's size and are written back after the loop.
            byte[] pFontTable = new byte[tTotalChar * 6];
            if (pFontAttr.UseTable)
                pFile.Write(pFontTable, 0, pFontTable.Length);
            sCharData.FontPitch = pFontAttr.FontPitch;
            sCharData.FontWidth = pFontAttr.FontWidth;
            sCharData.FontHeight = pFontAttr.FontHeight;
            // The one-byte pData array is reused for every character; only its content changes per
            // iteration.
            sCharData.pData = new byte[1];
            sCharData.font = pFontAttr.font;
            sCharData.graphics = pFontAttr.graphics;
            sCharData.PitchTuning = pFontAttr.PitchTuning;
            sCharData.codePage = pFontAttr.codePage;
            // nPos is the file offset of the next glyph record; it starts right after the header
            // and table, e.g. 32 + 95 * 6 = 602.
            int nPos = 32 + tTotalChar * 6;
            
            for (int j = 0; j < tTotalChar; j++)
            {
                sCharData.pData[0] = tTable[j];
                // A fresh 64 KiB buffer per glyph, because the previous one was shrunk to its
                // glyph's size before writing.
                sCharData.pBuffer = new byte[0x10000];
                // j is passed as kkk, so the code page 864 substitutions key on the position in
                // the list.
                w = GenerateFontData(ref sCharData, j);
                if (pFontAttr.UseTable)
                {
                    // Entry layout: code, 0, offset low byte, offset high byte; bytes 4 and 5 stay
                    // zero. Only the low 16 bits of nPos are recorded.
                    pFontTable[j * 6] = tTable[j];
                    pFontTable[j * 6 + 1] = 0x00;
                    pFontTable[j * 6 + 2] = (byte)(nPos & 0x00FF);
                    pFontTable[j * 6 + 3] = (byte)((nPos & 0xFF00) >> 8);
                }
                if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                {
                    // Variable pitch puts each glyph's width in front of it as a 2-byte value in
                    // the machine byte order BitConverter uses, and the next offset accounts for
                    // those 2 bytes.
                    byte[] buf = BitConverter.GetBytes((Int16)sCharData.RealWidth);
                    pFile.Write(buf, 0, buf.Length);
                    nPos = nPos + w + 2;
                }
                else
                {
                    nPos = nPos + w;
                }
                // Shrinking to w drops the unused tail, so exactly the packed glyph goes to the
                // file.
                Array.Resize(ref sCharData.pBuffer, w);
                pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                // Progress runs from 0 to below 99; the last of 256 characters gives 255 * 99 /
                // 256 = 98.
                Global.progress_MakeFont = j * 99 / tTotalChar;
            }
            if (pFontAttr.UseTable)
            {
                // Seeking back to offset 32 overwrites the zero placeholder with the completed
                // table without changing the file length.
                pFile.Seek(32, System.IO.SeekOrigin.Begin);
                pFile.Write(pFontTable, 0, tTotalChar * 6);
            }
            pFile.Close();
            return true;
        }

        /// <summary>
        /// Make Asia Font
        /// </summary>
        /// <param name="pFontAttr">Font-Attr</param>
        /// <returns>Create AsiaFont Successful Or Not</returns>
        private bool MakeAsiaFont(ref Structure._FontAttr pFontAttr)
        {
            // Writes a fixed-pitch double-byte font with no offset table: the header, then a
            // single-byte section at half width, then every lead and trail byte pair of the chosen
            // encoding in loop order. With fixed pitch every glyph in a section has the same byte
            // size, so a glyph's position follows from its place in the loops. Any other
            // AsiaDecode value writes only the header.
            byte[] byFontStruct = new byte[32];
            _CharAttr sCharData = new _CharAttr();
            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                return false; // Can't Make Asia Font with Variable Pitch.
            MakeFontHead(pFontAttr, ref byFontStruct);
            FileStream pFile;
            try
            {
                pFile = new FileStream(pFontAttr.FontName, FileMode.Create);
                pFile.Write(byFontStruct, 0, byFontStruct.Length);
            }
            catch { return false; }
            sCharData.FontPitch = pFontAttr.FontPitch;
            sCharData.FontWidth = pFontAttr.FontWidth;
            sCharData.FontHeight = pFontAttr.FontHeight;
            sCharData.font = pFontAttr.font;
            sCharData.graphics = pFontAttr.graphics;
            sCharData.PitchTuning = pFontAttr.PitchTuning;
            sCharData.codePage = pFontAttr.codePage;
            int w;
            switch (pFontAttr.AsiaDecode)
            {
                case Parser._AsiaDecoder.TC_FONT:
                    // Half-width cells for the single-byte range 0x20 to 0x7F, 96 glyphs; e.g.
                    // FontWidth 24 gives 12 plus PitchTuning per glyph.
                    sCharData.FontWidth = pFontAttr.FontWidth / 2;
                    for (int i = 0x20; i <= 0x7F; i++)
                    {
                        sCharData.pData = new byte[1];
                        sCharData.pData[0] = (byte)i;
                        sCharData.pBuffer = new byte[0x10000];
                        w = GenerateFontData(ref sCharData, 0);
                        Array.Resize(ref sCharData.pBuffer, w);
                        pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                    }
                    sCharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0xA1 to 0xFE (94) each pair with trail bytes 0x40 to 0x7E and
                    // then 0xA1 to 0xFE, 157 in all.
                    for (int i = 0xA1; i <= 0xFE; i++)
                    {
                        for (int j = 0x40; j <= 0xFE; j++)
                        {
                            // Reaching 0x7F jumps straight to 0xA1, which is rendered in this same
                            // pass, so trail bytes 0x7F to 0xA0 are skipped.
                            if (j == 0x7F)
                                j = 0xA1;
                            sCharData.pData = new byte[2];
                            sCharData.pData[0] = (byte)i;
                            sCharData.pData[1] = (byte)j;
                            sCharData.pBuffer = new byte[0x10000];
                            w = GenerateFontData(ref sCharData, 0);
                            Array.Resize(ref sCharData.pBuffer, w);
                            pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                        }
                        // The lead index runs 0 to 93, so multiplying by 99 and dividing by 93
                        // reaches 99 on the last lead byte.
                        Global.progress_MakeFont = (i - 0xA1) * 99 / 93;
                    }
                    break;
                case Parser._AsiaDecoder.SC_FONT:
                    sCharData.FontWidth = pFontAttr.FontWidth / 2;
                    for (int i = 0x20; i <= 0x7F; i++)
                    {
                        sCharData.pData = new byte[1];
                        sCharData.pData[0] = (byte)i;
                        sCharData.pBuffer = new byte[0x10000];
                        w = GenerateFontData(ref sCharData, 0);
                        Array.Resize(ref sCharData.pBuffer, w);
                        pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                    }
                    sCharData.FontWidth = pFontAttr.FontWidth;
                    // Every lead byte 0x81 to 0xFE (126) pairs with every trail byte 0x40 to 0xFE
                    // (191), 0x7F included, giving 24066 glyphs.
                    for (int i = 0x81; i <= 0xFE; i++)
                    {
                        for (int j = 0x40; j <= 0xFE; j++)
                        {
                            sCharData.pData = new byte[2];
                            sCharData.pData[0] = (byte)i;
                            sCharData.pData[1] = (byte)j;
                            sCharData.pBuffer = new byte[0x10000];
                            w = GenerateFontData(ref sCharData, 0);
                            Array.Resize(ref sCharData.pBuffer, w);
                            pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                        }
                        // The divisor 125 is the last lead index, so progress reaches 99.
                        Global.progress_MakeFont = (i - 0x81) * 99 / 125;
                    }
                    break;
                case Parser._AsiaDecoder.KR_FONT:
                    sCharData.FontWidth = pFontAttr.FontWidth / 2;
                    for (int i = 0x20; i <= 0x7F; i++)
                    {
                        sCharData.pData = new byte[1];
                        sCharData.pData[0] = (byte)i;
                        sCharData.pBuffer = new byte[0x10000];
                        w = GenerateFontData(ref sCharData, 0);
                        Array.Resize(ref sCharData.pBuffer, w);
                        pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                    }
                    sCharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0xA1 to 0xFE pair with trail bytes 0xA0 to 0xFE, 94 by 95 pairs.
                    for (int i = 0xA1; i <= 0xFE; i++)
                    {
                        for (int j = 0xA0; j <= 0xFE; j++)
                        {
                            sCharData.pData = new byte[2];
                            sCharData.pData[0] = (byte)i;
                            sCharData.pData[1] = (byte)j;
                            sCharData.pBuffer = new byte[0x10000];
                            w = GenerateFontData(ref sCharData, 0);
                            Array.Resize(ref sCharData.pBuffer, w);
                            pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                        }
                        Global.progress_MakeFont = (i - 0xA1) * 99 / 93;
                    }
                    break;
                case Parser._AsiaDecoder.JP_FONT:
                    sCharData.FontWidth = pFontAttr.FontWidth / 2;
                    // The single-byte section covers 0x20 to 0x7F and then 0xA0 to 0xDF, 96 + 64 =
                    // 160 half-width glyphs; reaching 0x80 jumps to 0xA0 in the same pass.
                    for (int i = 0x20; i <= 0xDF; i++)
                    {
                        if (i == 0x80)
                            i = 0xa0;
                        sCharData.pData = new byte[1];
                        sCharData.pData[0] = (byte)i;
                        sCharData.pBuffer = new byte[0x10000];
                        w = GenerateFontData(ref sCharData, 0);
                        Array.Resize(ref sCharData.pBuffer, w);
                        pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                    }
                    sCharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0x81 to 0x9F and then 0xE0 to 0xFC, 31 + 29 = 60, each pair with
                    // all trail bytes 0x40 to 0xFC (189), 0x7F included.
                    for (int i = 0x81; i <= 0xFC; i++)
                    {
                        if (i == 0xA0)
                            i = 0xE0;
                        for (int j = 0x40; j <= 0xFC; j++)
                        {
                            sCharData.pData = new byte[2];
                            sCharData.pData[0] = (byte)i;
                            sCharData.pData[1] = (byte)j;
                            sCharData.pBuffer = new byte[0x10000];
                            w = GenerateFontData(ref sCharData, 0);
                            Array.Resize(ref sCharData.pBuffer, w);
                            pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                        }
                        // The divisor 123 is 0xFC minus 0x81, so the last lead byte reports 99.
                        Global.progress_MakeFont = (i - 0x81) * 99 / 123;
                    }
                    break;
            }
            pFile.Close();
            return true;
        }

        /// <summary>
        /// Make Double Byte Table Font
        /// </summary>
        /// <param name="pFontAttr">Font-Attr</param>
        /// <returns>Create Double Byte Table Font Successful Or Not</returns>
        private bool MakeDoubleTableFont(ref Structure._FontAttr pFontAttr)
        {
            // Writes a table-driven double-byte font: EncodeTable holds two bytes per character,
            // so it must have at least 2 * TableLength bytes. The flow matches MakeSingleFont's
            // table path but has no range checks, and UseTable is not forced for variable pitch.
            byte[] byFontStruct = new byte[32];
            _CharAttr sCharData = new _CharAttr();
            int tTotalChar = pFontAttr.TableLength;
            pFontAttr.TotalChar = tTotalChar;
            byte[] pFontTable = new byte[tTotalChar * 6];
            MakeFontHead(pFontAttr, ref byFontStruct);
            FileStream pFile;
            try
            {
                pFile = new FileStream(pFontAttr.FontName, FileMode.Create);
                pFile.Write(byFontStruct, 0, byFontStruct.Length);
            }
            catch { return false; }
            // A zero placeholder reserving the table area; it is filled in and rewritten after the
            // loop.
            if (pFontAttr.UseTable)
                pFile.Write(pFontTable, 0, pFontTable.Length);
            sCharData.FontPitch = pFontAttr.FontPitch;
            sCharData.FontWidth = pFontAttr.FontWidth;
            sCharData.FontHeight = pFontAttr.FontHeight;
            sCharData.font = pFontAttr.font;
            sCharData.graphics = pFontAttr.graphics;
            sCharData.PitchTuning = pFontAttr.PitchTuning;
            sCharData.codePage = pFontAttr.codePage;
            // The offset of the first glyph record, right after the header and table.
            int nPos = 32 + tTotalChar * 6;
            for (int j = 0; j < tTotalChar; j++)
            {
                sCharData.pData = new byte[2];
                sCharData.pData[0] = pFontAttr.EncodeTable[j * 2];
                sCharData.pData[1] = pFontAttr.EncodeTable[j * 2 + 1];
                sCharData.pBuffer = new byte[0x10000];
                // kkk is 0, so the code page 864 substitutions never apply here.
                int w = GenerateFontData(ref sCharData, 0);
                Array.Resize(ref sCharData.pBuffer, w);
                if (pFontAttr.UseTable)
                {
                    // Entry layout: both code bytes, then the glyph offset's low and high byte;
                    // (byte)nPos keeps the low 8 bits just as the masked form does. Bytes 4 and 5
                    // stay zero.
                    pFontTable[j * 6] = pFontAttr.EncodeTable[j * 2];
                    pFontTable[j * 6 + 1] = pFontAttr.EncodeTable[j * 2 + 1];
                    pFontTable[j * 6 + 2] = (byte)(nPos);
                    pFontTable[j * 6 + 3] = (byte)((nPos & 0xFF00) >> 8);
                }
                if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                {
                    // The width goes in front of each variable-pitch glyph as 2 bytes, and the
                    // next offset skips past them.
                    byte[] buf = BitConverter.GetBytes((Int16)sCharData.RealWidth);
                    pFile.Write(buf, 0, buf.Length);
                    nPos = nPos + w + 2;
                }
                else
                {
                    nPos = nPos + w;
                }
                pFile.Write(sCharData.pBuffer, 0, sCharData.pBuffer.Length);
                // Progress stays below 99, e.g. j = 999 of 1000 gives 98.
                Global.progress_MakeFont = j * 99 / tTotalChar;
            }
            if (pFontAttr.UseTable)
            {
                // Returns to offset 32 to replace the placeholder with the filled table.
                pFile.Seek(32, System.IO.SeekOrigin.Begin);
                pFile.Write(pFontTable, 0, tTotalChar * 6);
            }
            pFile.Close();
            return true;
        }

        /// <summary>
        /// Make Font Command.
        /// </summary>
        /// <param name="pFontAttr">Font Structure</param>
        /// <returns>Create Successful Or Not</returns>
        public bool MakeFont(ref Structure._FontAttr pFontAttr)
        {
            // Chooses the builder from FontByte and UseTable: single-byte fonts go to
            // MakeSingleFont whatever UseTable is, double-byte fonts without a table to
            // MakeAsiaFont and with one to MakeDoubleTableFont. Any other FontByte leaves the
            // result false and writes nothing. Because pFontAttr is passed by ref, changes a
            // builder makes, such as TotalChar, reach the caller.
            bool bStatus = false;
            asiaDecoder = pFontAttr.AsiaDecode;
            if (pFontAttr.FontByte == Parser._FontByte.SINGLE_BYTE)
                bStatus = MakeSingleFont(ref pFontAttr);
            else if (pFontAttr.FontByte == Parser._FontByte.DOUBLE_BYTE && !pFontAttr.UseTable)
                bStatus = MakeAsiaFont(ref pFontAttr);
            else if (pFontAttr.FontByte == Parser._FontByte.DOUBLE_BYTE && pFontAttr.UseTable)
                bStatus = MakeDoubleTableFont(ref pFontAttr);

            return bStatus;
        }

        /// <summary>
        /// Maps a GDI charset number, as found in Font.GdiCharSet, to the Windows code page used
        /// for decoding; 0 and any unlisted value give 1252.
        /// </summary>
        public static int charset_to_codepage(byte charset)
        {
            int codepage;
            switch (charset)
            {
                case 0:
                    codepage = 1252; //Western
                    break;
                case 128:
                    codepage = 932;  //JAPAN
                    break;
                case 129:
                    codepage = 949;  //Korean
                    break;
                case 134:
                    codepage = 936;  //GBK
                    break;
                case 136:
                    codepage = 950;  //BIG5
                    break;
                case 161:
                    codepage = 1253; //Greek
                    break;
                case 162:
                    codepage = 1254; //Turkish
                    break;
                case 163:
                    codepage = 1258; //Vietnamese
                    break;
                case 177:
                    codepage = 1255; //Hebrew
                    break;
                case 178:
                    codepage = 1256; //Arabic
                    break;
                case 186:
                    codepage = 1257; //BALTIC
                    break;
                case 204:
                    codepage = 1251; //RUSSIAN
                    break;
                case 222:
                    codepage = 874;  //THAI
                    break;
                case 238:
                    codepage = 1250; //East Europe
                    break;
                default:
                    codepage = 1252; //Western
                    break;
            }
            return codepage; ;
        }

        /// <summary>
        /// Get the Correctly Pixels of String. (Include the Gap)
        /// </summary>
        /// <param name="word">String</param>
        /// <param name="font">Font</param>
        public static Size get_word_size(string word, Font font)
        {
            // Measures a copy of the font with its size rounded to a whole number under
            // Math.Round's default round-half-to-even, e.g. 10.5 becomes 10 and 11.5 becomes 12;
            // GenerateFontData still draws with the unrounded font.
            Font myFont = new Font(font.Name, (float)Math.Round(font.Size), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            // The word is measured with a trailing dash and the dash is measured alone, so the
            // width includes the advance up to where a following character would start, not just
            // the inked extent. The layout limit is 2048 by 2048.
            var size = TextRenderer.MeasureText(word + "-", myFont, new Size(2048, 2048), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            var size2 = TextRenderer.MeasureText("-", myFont, new Size(2048, 2048), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            myFont.Dispose();
            // Only 95 percent of the dash width is removed, leaving a little extra: a
            // word-plus-dash width of 30 and a dash of 6 give 30 - 5.7 = 24.3, stored as 24. The
            // height comes from the word-plus-dash measurement unchanged.
            double a = size2.Width * 0.95;
            double w = size.Width - a;
            size.Width = Convert.ToInt32(w);
            return size;
        }
    }
}
