/*
 * Static helpers for pixel and byte work. They pack colours into one RRRGGGBB byte and expand them
 * back, pack and unpack one-bit pixels, threshold pixels to black and white, and convert, flip and
 * encode GDI+ bitmaps and draw text into them. They also compute CRC-16 and CRC-32 checksums, run
 * in-place table, XOR, AND and OR passes over byte ranges, convert between bytes, hex text, UTF-16
 * text and little-endian integers, and offset dates. The only shared state is the CRC-32 lookup
 * table, built under a lock on the first fGetCRC32 call. GraphPageContent loads and saves pages
 * through the bitmap, BMP-offset and bit-expansion helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WinAPI;


namespace Utility
{
    public class exTools
    {

        /// <summary>
        /// Bit3ToByte ORs these masks together so a 3-bit value spreads over a whole byte: bit 2
        /// sets the top two bits, bit 1 the middle three and bit 0 the low three.
        /// </summary>
        const byte HighBits = 192;      /* 1100 0000 */
        const byte MiddleBits = 56;     /* 0011 1000 */
        const byte LowBits = 7;         /* 0000 0111 */


        /// <summary>
        /// Builds a cursor from any image. The image is copied into a Bitmap and turned into an
        /// icon handle, and that icon's info is read back. The hotspot is then set in pixels from
        /// the top-left corner, and a new handle is created from the edited info.
        /// </summary>
        public static Cursor CreateCursor(Image img, int xHotSpot, int yHotSpot)
        {
            Bitmap bmp = new Bitmap(img);

            USER.IconInfo tmp = new USER.IconInfo();
            USER.GetIconInfo(bmp.GetHicon(), ref tmp);
            tmp.xHotspot = xHotSpot;
            tmp.yHotspot = yHotSpot;
            tmp.fIcon = false;  //To trick it into being a Cursor

            return new Cursor(USER.CreateIconIndirect(ref tmp));
        }

        /// <summary>
        /// Scales a 3-bit value to 0..255 with the masks above, reading only its low three bits: 0
        /// gives 0x00, 4 gives 0xC0, 5 gives 0xC7 and 7 gives 0xFF.
        /// </summary>
        public static byte Bit3ToByte(byte v)
        {
            byte val = 0;
            if ((v & 0x04) != 0)
                val |= HighBits;
            if ((v & 0x02) != 0)
                val |= MiddleBits;
            if ((v & 0x01) != 0)
                val |= LowBits;
            return val;
        }
        /// <summary>
        /// Scales a 2-bit value to a byte: bit 0 adds 0x7F and bit 1 adds 0xC0, so 0, 1, 2 and 3
        /// map to 0x00, 0x7F, 0xC0 and 0xFF. Higher bits are ignored.
        /// </summary>
        public static byte Bit2ToByte(byte v)
        {
            byte val = 0;
            if ((v & 0x01) != 0)
                val |= 0x7F;
            if ((v & 0x02) != 0)
                val |= 0xC0;
            return val;
        }

        /// <summary>
        /// Packs 8-bit red, green and blue into one RRRGGGBB byte from their top 3, 3 and 2 bits.
        /// For example, r=0xFF, g=0x80 and b=0x40 give 0xE0 | 0x10 | 0x01 = 0xF1.
        /// </summary>
        public static byte Convert3ByteToByte(byte r, byte g, byte b)
        {
            r >>= 5;
            g = (byte)(g >> 5);
            b = (byte)(b >> 6);
            return (byte)(r << 5 | g << 2 | b);
        }

        /// <summary>
        /// Treats each argument as a 2-bit level and expands it with Bit2ToByte into an opaque
        /// colour. Bits above the low two are dropped.
        /// </summary>
        public static Color ConvertByteToColor(byte r, byte g, byte b)
        {
            r = Bit2ToByte(r);
            g = Bit2ToByte(g);
            b = Bit2ToByte(b);
            return Color.FromArgb(0xFF, r, g, b);
        }

        /// <summary>
        /// Unpacks an RRRGGGBB byte: the 3-bit red and green fields go through Bit3ToByte, the
        /// 2-bit blue field through Bit2ToByte.
        /// </summary>
        public static Color ConvertByteToColor(byte v)
        {
            // Example: 0xFF splits into 7, 7 and 3, which each expand to 255 and give white, while
            // 0x00 gives black.
            byte r = Bit3ToByte((byte)((v & 0xE0) >> 5));
            int g = Bit3ToByte((byte)((v & 0x1C) >> 2));
            int b = Bit2ToByte((byte)(v & 0x03));
            return System.Drawing.Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Expands a packed bit run, most significant bit first, into one byte per bit, step bytes
        /// apart; src needs at least len / 8 bytes (rounded up) from offset, and target needs
        /// len * step bytes from offset2.
        /// </summary>
        public static void ExpandBit2Byte(ref byte[] src, int offset, ref byte[] target, int offset2, int len, byte ValFor0, byte ValFor1, int step = 1)
        {
            for (int p = 0; p < len; p++)
            {
                // Pixel p's bit is in byte p / 8, counted from the top bit. For p = 9 the code
                // tests mask 0x40 of the second source byte and writes target[9 * step + offset2].
                target[p * step + offset2] = ((src[offset + (p / 8)] & (0x01 << (7 - (p % 8)))) == 0) ? ValFor0 : ValFor1;
            }
        }

        /// <summary>
        /// Thresholds len 4-byte pixels into one byte each. Bytes 1, 2 and 3 of a pixel are
        /// weighted 30, 59 and 11 percent, and byte 0 is ignored. The result stays in 0..255: three
        /// 255 bytes give 25500 / 100 = 255. A pixel at or above CriteriaVal gets ValFor1, and any
        /// other gets ValFor0.
        /// </summary>
        public static void ConvertToBW(ref byte[] src, int offset, ref byte[] target, int offset2, int len, byte CriteriaVal, byte ValFor0, byte ValFor1)
        {
            int luminance;
            for (int p = 0; p < len; p++)
            {
                luminance = ((src[offset + p * 4 + 1] * 30) + (src[offset + p * 4 + 2] * 59) + (src[offset + p * 4 + 3] * 11)) / 100;
                target[p + offset2] = (luminance >= CriteriaVal) ? ValFor1 : ValFor0;
            }
        }
        /// <summary>
        /// An empty path reports the assembly holding this code; any other path loads the assembly
        /// file there. Any failure yields the error text instead of an exception, and that includes
        /// a null path, because its Length read throws inside the try. Callers must compare against
        /// that text rather than catch.
        /// </summary>
        public static string GetAssemblyVersion(string path = "")
        {
            string Info = string.Empty;
            try
            {
                if (path.Length == 0)
                    Info = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                else
                    Info = Assembly.LoadFile(path).GetName().Version.ToString();
            }
            catch (Exception)
            {
                Info = "Error : Can not get Version info";
            }
            return Info;
        }
        
        /// <summary>
        /// Locking the source in the target format makes GDI+ hand over its pixels already
        /// converted. A plain copy of Stride * Height bytes therefore fills the new bitmap, which
        /// has the same size and format and so the same stride. The source is left unchanged, and
        /// the caller owns the returned bitmap.
        /// </summary>
        public static Bitmap ConvertBitmapFormat(Bitmap bitmap, PixelFormat targetFormat)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            Bitmap dst = new Bitmap(bitmap.Width, bitmap.Height, targetFormat);

            BitmapData bitmap_data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, targetFormat);
            BitmapData dst_data = dst.LockBits(rect, ImageLockMode.WriteOnly, targetFormat);

            Kernel.CopyMemory(dst_data.Scan0, bitmap_data.Scan0, bitmap_data.Stride * bitmap_data.Height);

            bitmap.UnlockBits(bitmap_data);
            dst.UnlockBits(dst_data);
            return (dst);
        }

        /// <summary>
        /// Rotates the given image in place and returns that same object, so the caller's image
        /// changes too. The image must be a Bitmap or the cast throws. The default Rotate180FlipX
        /// amounts to a vertical flip.
        /// </summary>
        public static Bitmap RotateImage(Image img, RotateFlipType way = RotateFlipType.Rotate180FlipX)
        {
            Bitmap bmp = (Bitmap)img;
            bmp.RotateFlip(way);
            return (bmp);
        }
        /// <summary>
        /// Same in-place rotation, passed by ref and with no return value.
        /// </summary>
        public static void RotateImage(ref Bitmap img, RotateFlipType way = RotateFlipType.Rotate180FlipX)
        {
            img.RotateFlip(way);
        }
        /// <summary>
        /// Packs one byte per pixel, row by row, into one bit per pixel, top bit first, and any
        /// nonzero byte gives 1. Each row is padded to whole bytes: with ColWidth 10 a row takes 2
        /// bytes, and pixel (col 9, row 1) sets mask 0x40 in Bits[3].
        /// </summary>
        public static byte[] ConvertByteToBit(byte[] byteData, int offset, int ColWidth, int RowHeight)
        {
            byte[] Bits;
            int byteRowWidth = ColWidth / 8 + ((ColWidth % 8 == 0) ? 0 : 1);

            Bits = new byte[byteRowWidth * RowHeight];

            int bit;
            int bpos, vidx, vbit;

            for (int rows = 0; rows < RowHeight; rows++)
            {
                for (int cols = 0; cols < ColWidth; cols++)
                {
                    // Start bit -> Last bit.  And, raw data order is RowFirst
                    bpos = (cols / 8);          // byte position to fill 
                    vbit = (cols % 8);          // Bit position to fill
                    vidx = (rows * byteRowWidth) + bpos;
                    bit = (byteData[offset + (rows * ColWidth) + cols] > 0) ? 1 : 0;
                    Bits[vidx] |= (byte)(bit << (7 - vbit));
                }
            }
            return Bits;
        }
        /// <summary>
        /// Encodes the whole image in fmt, file header included, and returns those bytes. A null
        /// image returns null.
        /// </summary>
        public static byte[] GetByteArrayFromImage(Bitmap img, ImageFormat fmt)
        {
            if (img == null) return null;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            img.Save(ms, fmt);
            return (ms.ToArray());
        }
        /// <summary>
        /// Decodes encoded image bytes. The stream stays open because Image.FromStream needs it for
        /// as long as the image lives. When bROM is true the image is rotated in place before it is
        /// returned; the default rotation is a vertical flip.
        /// </summary>
        public static Image GetImageFromBytes(byte[] imgDataArray, bool bROM = true, RotateFlipType way = RotateFlipType.Rotate180FlipX)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream(imgDataArray);
            Image img = Image.FromStream(ms);

            if (bROM) img.RotateFlip(way);
            return (img);
        }



        /// <summary>
        /// Reduces each of the 256 entries to an RRRGGGBB byte, the layout Convert3ByteToByte
        /// builds, from the top 3 bits of red and green and the top 2 bits of blue. The palette
        /// must hold at least 256 entries. White gives 0xE0 | 0x1C | 0x03 = 0xFF.
        /// </summary>
        public static byte[] GetPaletteValue(ref ColorPalette x)
        {
            int i;
            Color v;
            byte[] palette = new byte[256];
            for (i = 0; i < 256; i++)
            {
                v = x.Entries[i];
                palette[i] = (byte)(v.R & 0xE0);
                palette[i] |= (byte)((v.G & 0xE0) >> 3);
                palette[i] |= (byte)((v.B & 0xC0) >> 6);
            }
            return (palette);
        }
        /// <summary>
        /// Measures the text on a throwaway 1 x 1 bitmap using a pixel-sized font, and truncates
        /// each dimension to whole pixels. The result can serve as CreateImageFromText's bmpSize.
        /// </summary>
        public static Size GetTextImageSize(string sImageText, string fntName = "Georgia", FontStyle fntStyle = FontStyle.Regular, int fntSize = 20)
        {
            Bitmap objBmpImage = new Bitmap(1, 1);
            Size SizeText = new Size();

            // Create the Font object for the image text drawing.
            Font objFont = new Font(fntName, fntSize, fntStyle, GraphicsUnit.Pixel);
            Graphics objGraphics = Graphics.FromImage(objBmpImage);

            SizeText.Width = (int)objGraphics.MeasureString(sImageText, objFont).Width;
            SizeText.Height = (int)objGraphics.MeasureString(sImageText, objFont).Height;
            objGraphics.Dispose();
            objFont.Dispose();
            objBmpImage.Dispose();
            return (SizeText);
        }

        // Create a Bitmap of the text which will be drawn in image.
        public static Bitmap CreateImageFromText(Size bmpSize, string sImageText, Color forecolor, Color backcolor, string fntName = "Georgia", FontStyle fntStyle = FontStyle.Regular, int fntSize = 20, bool bMultiline = false)
        {
            // Create the Font object for the image text drawing.
            Font objFont = new Font(fntName, fntSize, fntStyle, GraphicsUnit.Pixel);

            // Create the bitmap to draw the text on.
            Bitmap objBmpImage = new Bitmap(bmpSize.Width, bmpSize.Height, PixelFormat.Format32bppRgb);

            Graphics objGraphics = Graphics.FromImage(objBmpImage);
            SolidBrush objBrush = new SolidBrush(forecolor);

            // The background is filled before drawing, so the antialiased glyph edges blend into
            // backcolor.
            objGraphics.Clear(backcolor);

            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // With bMultiline the text wraps inside the whole bitmap. Otherwise it is drawn in one
            // run from the top-left corner, and anything past the edge is clipped.
            if (bMultiline)
            {
                // Now Draw the text.
                objGraphics.DrawString(sImageText, objFont, objBrush, new Rectangle(0, 0, bmpSize.Width, bmpSize.Height));
            }
            else
            {
                // Now Draw the text.
                objGraphics.DrawString(sImageText, objFont, objBrush, 0, 0);
            }


            // Flush all graphics changes to the bitmap.
            objGraphics.Flush();
            // The font, brush and Graphics are released here, but the bitmap goes to the caller,
            // who must dispose it.
            objGraphics.Dispose();
            objBrush.Dispose();
            objFont.Dispose();

            return (objBmpImage);
        }
        /// <summary>
        /// Draws the text straight onto drawBmp at (x, y). One-bit-per-pixel text rendering means
        /// each pixel is either fully forecolor or left untouched, unlike the antialiased
        /// CreateImageFromText.
        /// </summary>
        public static void DrawTextImage(Bitmap drawBmp, int x, int y, string sImageText, Color forecolor, Color backcolor, string fntName = "Georgia", FontStyle fntStyle = FontStyle.Regular, int fntSize = 20)
        {
            // Create the Font object for the image text drawing.
            Font objFont = new Font(fntName, fntSize, fntStyle, GraphicsUnit.Pixel);

            Graphics objGraphics = Graphics.FromImage(drawBmp);
            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            objGraphics.DrawString(sImageText, objFont, new SolidBrush(forecolor), x, y);

            // Flush all graphics changes to the bitmap.
            objGraphics.Flush();
        }


        /// <summary>
        /// Blocks the calling thread for iMin minutes plus iSec seconds by waiting on an event that
        /// nothing sets, so 1 min 30 s waits 90000 ms. A total of zero or less returns at once
        /// after the zero-length sleep yields the time slice.
        /// </summary>
        public static void CountDown(int iMin, int iSec)
        {
            ManualResetEvent oManualResetEvent = new ManualResetEvent(false);
            int tmilSec = (iMin * 60 + iSec) * 1000;
            Thread.Sleep(0);

            if (tmilSec > 0) oManualResetEvent.WaitOne(tmilSec);
        }




        // Generate CRC32(Cyclical Redundancy Code 32) table.
        static uint[] crc32_Table;


        /// <summary>
        /// Fills crc32_Table, which must already hold 256 entries, with the reflected CRC-32 table
        /// for polynomial 0xEDB88320. Entry i is i shifted right eight times, XORing in the
        /// polynomial whenever a 1 bit drops out.
        /// </summary>
        private static void _fGenerateCRC32Table()
        {
            uint i, j, Poly;
            Poly = 0xEDB88320;
            for (i = 0; i < 256; i++)
            {
                uint nPolynomial = i;
                for (j = 8; j > 0; j--)
                {
                    if ((nPolynomial & 0x1) > 0)
                    {
                        nPolynomial = (nPolynomial >> 1) ^ Poly;
                    }
                    else
                    {
                        nPolynomial >>= 1;
                    }
                }
                crc32_Table[i] = nPolynomial;
            }
        }

        // Calculate and return the CRC(Cyclical Redundancy Code) 16.
        public static ushort fGetCRC16(ref byte[] data, int posStart)
        {
            return fGetCRC16(ref data, posStart, data.Length);
        }

        /// <summary>
        /// Computes CRC-16 with initial value 0xFFFF, reflected polynomial 0xA001 and no final XOR,
        /// the CRC-16/MODBUS form. Here length is the index to stop before, not a count: bytes
        /// posStart through length - 1 are read. The two-argument overload passes data.Length to
        /// run to the end.
        /// </summary>
        public static ushort fGetCRC16(ref byte[] data, int posStart, int length)
        {
            ushort word_Data;
            word_Data = 0xFFFF;
            char oddflag;
            for (int i = posStart; i < length; i++)
            {
                word_Data ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    oddflag = (char)(word_Data & 0x0001);
                    word_Data >>= 1;
                    word_Data &= 0x7fff;
                    if (oddflag == 1)
                        word_Data ^= 0xA001;
                }
            }
            return word_Data;
        }

        // Calculate and return the CRC(Cyclical Redundancy Code) 32.
        public static uint fGetCRC32(ref byte[] buf, int posStart, int len)
        {
            // The table is built lazily on first use, under a lock so that no call reads it half
            // filled.
            lock (typeof(exTools)) if (crc32_Table == null) InitCRC32();

            // Standard CRC-32: start at all ones, do one table lookup per byte, and invert at the
            // end. The ASCII bytes of 123456789 give 0xCBF43926. Here len is a count of bytes from
            // posStart.
            uint ret = 0xFFFFFFFF;
            for (int i = 0; i < len; i++)
                ret = ((ret >> 8) & 0x00ffffff) ^ crc32_Table[(ret ^ buf[posStart + i]) & 0xFF];
            return (ret ^ 0xFFFFFFFF);
        }
        // Initialize a CRC32 table.In point of fact, it needs to defer till the first call.
        private static void InitCRC32()
        {
            // A call that finds the table already built leaves it alone. The allocation must come
            // before filling, because the generator writes into the array.
            if (crc32_Table == null)
            {
                crc32_Table = new uint[256];
                _fGenerateCRC32Table();
            }
        }
        
        /// <summary>
        /// Gives the value of '0'..'9' and uppercase 'A'..'F'. Characters below ':' subtract '0'
        /// and others subtract '7' (55), so 'A' gives 10. Input must be uppercase.
        /// </summary>
        private static int getHexVal(char hex)
        {
            return hex - ((hex < ':') ? '0' : '7');
        }
        /// <summary>
        /// The same mapping on an ASCII code: 48 gives 0 and 65 gives 10.
        /// </summary>
        private static int getHexVal(byte hex)
        {
            return hex - ((hex < 58) ? 48 : 55);
        }
 

        // XCHG(matrix replacement)
        public static void fXCHG(ref byte[] data, ref byte[] table, int offset = 0, int cnt = -1)
        {
            int maxIdx;
            // fXCHG, fXOR, fAND and fOR all share this range rule. A cnt of -1 runs to the end,
            // and an end past the array is clamped. With offset 2 and cnt 10 on an 8-byte array,
            // indices 2..7 are processed.
            if (cnt == -1) maxIdx = data.Length;
            else if ((cnt + offset) > data.Length) maxIdx = data.Length;
            else maxIdx = cnt + offset;
            for (int i = offset; i < maxIdx; i++)
            {
                // Each byte is replaced by its own entry in table, so table needs an entry for
                // every byte value that occurs, which is 256 for arbitrary data.
                data[i] = table[data[i]];
            }
        }

        // XOR
        public static void fXOR(ref byte[] data, int offset = 0, int cnt = -1, byte val = 0xFF)
        {
            int maxIdx;
            if (cnt == -1) maxIdx = data.Length;
            else if ((cnt + offset) > data.Length) maxIdx = data.Length;
            else maxIdx = cnt + offset;

            for (int i = offset; i < maxIdx; i++)
            {
                // With the default 0xFF every byte in range is inverted.
                data[i] ^= val;
            }
        }
        // AND
        public static void fAND(ref byte[] data, int offset = 0, int cnt = -1, byte val = 0xFF)
        {
            int maxIdx;
            if (cnt == -1) maxIdx = data.Length;
            else if ((cnt + offset) > data.Length) maxIdx = data.Length;
            else maxIdx = cnt + offset;

            for (int i = offset; i < maxIdx; i++)
            {
                // With the default 0xFF nothing changes; pass a mask to clear bits.
                data[i] &= val;
            }
        }

        // OR
        public static void fOR(ref byte[] data, int offset = 0, int cnt = -1, byte val = 0x00)
        {
            int maxIdx;
            if (cnt == -1) maxIdx = data.Length;
            else if ((cnt + offset) > data.Length) maxIdx = data.Length;
            else maxIdx = cnt + offset;

            for (int i = offset; i < maxIdx; i++)
            {
                // With the default 0x00 nothing changes; pass the bits to set.
                data[i] |= val;
            }
        }



        // string → binary
        public static byte[] fConvertHexStringToBinary(string hex)
        {
            // Two characters make one byte, so odd-length input returns null. Uppercasing first
            // lets getHexVal read lowercase digits too, so "1a2B" becomes { 0x1A, 0x2B }.
            if (hex.Length % 2 == 1) return null;
            string workStr = hex.ToUpper();
            byte[] bytes = Encoding.ASCII.GetBytes(workStr);

            if (bytes.Length % 2 == 1) return null;

            byte[] binary = new byte[bytes.Length >> 1];
            for (int i = 0; i < binary.Length; i++)
            {
                binary[i] = (byte)((getHexVal(workStr[i << 1]) << 4) + getHexVal(workStr[(i << 1) + 1]));
            }
            return binary;
        }


        // binary → string
        public static string fGetHexString(byte[] data, int startIdx = 0, int len = 0, int lineBytes = 0)
        {
            // cnt is the 1-based position in data. linBytecnt counts every byte, skipped ones
            // included, so line breaks fall by absolute position. A len of 0 runs to the end; any
            // other len stops after len bytes, so five bytes with startIdx 1 and len 2 emit bytes
            // 1 and 2. Null data gives an empty string.
            int cnt = 0, linBytecnt = 0;
            string hexString = string.Empty;
            if (data == null) return (hexString);
            foreach (byte b in data)
            {
                linBytecnt++;
                cnt++;
                if (cnt > startIdx)
                    hexString += b.ToString("X02");
                if (len != 0)
                    if (cnt - startIdx == len) break;

                if ((lineBytes > 0) && (linBytecnt >= lineBytes))
                {
                    linBytecnt = 0;
                    hexString += "\r\n";
                }
            }
            return hexString;
        }

        // binary → string
        public static string fGetCArrayString(byte[] data, int startIdx = 0, int lineBytes = 16)
        {
            int posPer = 0;
            // The header counts the bytes from startIdx. Each byte is written as 0x.., with a
            // comma after every byte but the array's last, and a line break follows every
            // lineBytes values. Data { 1, 2 } gives the header, a line break, then 0x01,0x02 } .
            string hexString = " Matrix[" + (data.Length - startIdx).ToString() + "] = {\r\n";
            for (int i = startIdx; i < data.Length; i++)
            {
                posPer++;
                hexString += "0x";
                hexString += data[i].ToString("X02");
                if (i < (data.Length - 1)) hexString += ",";
                if (posPer >= lineBytes)
                {
                    posPer = 0;
                    hexString += "\r\n";
                }
            }
            hexString += " } ";
            return hexString;
        }


        // binary → unicode string
        public static string fBinToUnicodeString(byte[] bc)
        {
            Int32 i;

            // Builds big-endian UTF-16 bytes from mixed single-byte and two-byte text. Bytes 0x41
            // 0x42 give "AB". Unused buffer bytes stay zero, so the decoded string ends in '\0'
            // characters.
            byte[] buf = new byte[(bc.Length + 1) * 2];
            i = 0;
            for (Int32 j = 0; j < bc.Length; j++)
            {
                // Reading stops at the first CR LF pair, and neither byte is kept.
                if (bc[j] == 13 && j + 1 < bc.Length && bc[j + 1] == 10)
                    break;
                if (j + 1 == bc.Length)
                {
                    buf[i++] = 0x0;
                    buf[i++] = bc[j];
                    break;
                }
                else
                {
                    // A byte below 128 followed by a nonzero byte is one ASCII character and gets
                    // a zero high byte. Any other byte is paired with the next as one code unit,
                    // and the loop skips past both.
                    if (bc[j] < 128 && bc[j + 1] != 0)
                    {
                        buf[i++] = 0x0;
                        buf[i++] = bc[j];
                    }
                    else
                    {
                        buf[i++] = bc[j++];
                        buf[i++] = bc[j];
                    }
                }
            }
            // Two trailing zero bytes end the buffer, which is sized at twice the input plus two so
            // that they fit.
            buf[i++] = 0x0;
            buf[i] = 0x0;
            return System.Text.Encoding.BigEndianUnicode.GetString(buf);
        }

        public static System.Collections.Generic.List<string> fSplitContentToStrings(string content)
        {
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

            string line;
            int startPos = 0;
            int fp;

            do
            {
                // Each search starts one past the last break, so every piece after the first keeps
                // its leading '\r' and any '\n' after it. fp is therefore either -1 or positive.
                // Empty pieces are dropped: "a\r\nb" yields "a" and "\r\nb", and an empty string
                // yields an empty list.
                fp = content.IndexOf('\r', Math.Min(startPos + 1, content.Length));

                if (fp > 0)
                {
                    line = content.Substring(startPos, fp - startPos);
                }
                else
                {
                    line = content.Substring(startPos);
                }

                if (line.Length > 0)
                    items.Add(line);

                startPos = fp;
            }
            while (fp != -1);
            return items;
        }


        /// <summary>
        /// Removes every space character one at a time, rebuilding the string on each pass. Tabs
        /// and other whitespace are kept.
        /// </summary>
        public static string fRemoveSpace(string data)
        {
            while (true)
            {
                int i = data.IndexOf(' ');
                if (i < 0) break;
                data = data.Substring(0, i) + data.Substring(i + 1);
            }
            return data;
        }

        /// <summary>
        /// Little-endian, low byte first: 0x12345678 gives 78 56 34 12, and -1 gives four 0xFF
        /// bytes.
        /// </summary>
        public static byte[] fConvt4bytes(int data)
        {
            byte[] res = new byte[4];
            int v = data;
            for (int i = 0; i < 4; i++)
            {
                res[i] = (byte)(v & 0xFF);
                v >>= 8;
            }
            return res;
        }
        /// <summary>
        /// Same layout, written into bytedata at offset, which needs four bytes from there.
        /// </summary>
        public static void fConvt4bytes(int data, ref byte[] bytedata, int offset)
        {
            int v = data;
            for (int i = 0; i < 4; i++)
            {
                bytedata[i + offset] = (byte)(v & 0xFF);
                v >>= 8;
            }
        }
        /// <summary>
        /// Reads up to 8 bytes little-endian by walking from the last byte down and shifting each
        /// one in; a larger len is cut to 8. Bytes 36 00 00 00 give 54. GraphPageContent reads a
        /// BMP's pixel-data offset at byte 10 this way.
        /// </summary>
        public static UInt64 fGetValueFromBytes(byte[] buf, int pos, int len)
        {
            UInt64 res = 0;
            if (len > 8) len = 8;
            for (int i = len - 1; i >= 0; i--)
            {
                res <<= 8;
                res += buf[pos + i];
            }
            return res;
        }

        /// <summary>
        /// ASCII encoding turns each non-ASCII character into '?', so the round trip differs from
        /// the input exactly when such a character is present. "abc" gives false, and any character
        /// above 127 makes the result true.
        /// </summary>
        public static bool IsUniCodeString(string veriString)
        {
            Encoding ascii = Encoding.ASCII;
            byte[] btStr = ascii.GetBytes(veriString.ToCharArray());
            string newStr = ascii.GetString(btStr);
            return (veriString != newStr);
        }
        public static void fStringToAsciiBytes(string ucs, ref byte[] data)
        {
            // Copies one byte per character into the start of data, which must be at least as long
            // as ucs.
            Array.Copy(System.Text.ASCIIEncoding.ASCII.GetBytes(ucs.ToCharArray()), data, ucs.Length);
        }
        public static byte[] fStringToAsciiBytes(string ucs)
        {
            return (System.Text.ASCIIEncoding.ASCII.GetBytes(ucs.ToCharArray()));
        }

        /// <summary>
        /// Mixed-sign day and hour values return the time unchanged; otherwise the span is added,
        /// or its length subtracted when nDays is negative, so a negative hour with zero days is
        /// added.
        /// </summary>
        public static System.DateTime fGetTimeOffset(System.DateTime refTime, int nDays, int nHours)
        {
            if (nDays * nHours < 0) return (refTime);
            // With nDays -1 and nHours -2 the span is -26 hours, and its length is subtracted,
            // moving 26 hours back. With 0 days and -3 hours the product is 0, so the span is
            // added, moving 3 hours back.
            TimeSpan tm = new System.TimeSpan(nDays, nHours, 0, 0);
            if ((nDays) >= 0)
                return (refTime.Add(tm));
            else
                return (refTime.Subtract(tm.Duration()));
        }

        public static int fGetWeekNumber(System.DateTime dtPassed)
        {
            // Week 1 is the week holding 1 January, weeks start on Monday, and the current
            // culture's calendar applies, so 1 January is always week 1.
            return (System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(dtPassed, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday));
        }
    }
}
