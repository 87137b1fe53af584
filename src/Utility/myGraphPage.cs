/*
 * Holds one page of pixels as a Color matrix and moves it to and from BMP data, files and bitmaps.
 * SetResolution must run before the pixels are used, either directly or through the four-argument
 * constructor, because it allocates the matrix the other methods index. Saving goes from the
 * matrix to BMP bytes through GetByteArray, then through decode, flip and write. Loading turns the
 * file into a resized, flipped 24bpp bitmap, then into BMP bytes, expanded from one bit per pixel
 * in mono mode, and passes them to SetDataToMatrix. The colour flag decides how those bytes are
 * read, and changing it clears the page.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace Utility
{

    // Easy copy from control structure 
    public struct resolutionset
    {
        public int Width, Height;
        public int PosY;
        public byte GridSize;
        public bool bUseScrollBar;
        public int ScrollX;
        public int ScrollY;
        public bool bUsePicBox;
        public int PicBoxX;
        public int PicBoxY;

        /// <summary>
        /// Copies each argument into its field. GraphPageContent reads only Width and Height, which
        /// size the pixel matrix.
        /// </summary>
        public resolutionset(int W, int H, byte G, int Y, bool busepb = true, int pbX = 920, int pbY = 7, bool bUseScroll = false, int ScX = 0, int ScY = 0)
        {
            Width = W;
            Height = H;
            GridSize = G;
            this.PosY = Y;
            this.bUseScrollBar = bUseScroll;
            this.bUsePicBox = busepb;
            this.PicBoxX = pbX;
            this.PicBoxY = pbY;
            this.ScrollX = ScX;
            this.ScrollY = ScY;
        }
    }

    public class GraphPageContent
    {
        private bool _IsColorData;
        public bool bIsColorData
        {
            get
            {
                return (_IsColorData);
            }
            set
            {
                // Changing the flag clears the matrix to black first, because the stored pixels
                // were decoded under the old mode. Setting the same value keeps them.
                if (_IsColorData != value)
                {
                    Clear();
                    _IsColorData = value;
                }
            }
        }        // false == mono color,  true == color data

        public byte PageNo;
        public byte ResolutionMode;
        /// <summary>
        /// Page pixels indexed [column, row], Width by Height. The matrix is null until
        /// SetResolution builds it.
        /// </summary>
        public Color[,] xSketchMaker;
        public resolutionset ResolutionInfo;
        public bool Modified;

        /// <summary>
        /// ColorPalette has no public constructor, so an 8bpp bitmap is made only to take its
        /// palette. Entry i is the RRRGGGBB decoding of i, so entry 0xFF is white.
        /// </summary>
        public static ColorPalette CreatePalette()
        {
            Bitmap bmp = new Bitmap(64, 64, PixelFormat.Format8bppIndexed);
            ColorPalette xPalette = bmp.Palette;
            for (int i = 0; i < 256; i++)
            {
                xPalette.Entries[i] = Utility.exTools.ConvertByteToColor((byte)i);
            }
            return (xPalette);
        }


        /// <summary>
        /// Leaves the matrix null and ResolutionMode at 0xFF, so a later SetResolution with any
        /// other mode allocates it.
        /// </summary>
        public GraphPageContent(byte pageNo)
        {
            this.ResolutionMode = 0xFF;
            this.PageNo = pageNo;
            this._IsColorData = false;
            this.Modified = false;
        }

        public GraphPageContent(byte pageNo, bool bIsColor, byte resMode, resolutionset res)
        {
            // Starting at 0xFF makes SetResolution see a change, unless resMode is also 0xFF, in
            // which case no matrix is built.
            this.ResolutionMode = 0xFF;
            this.PageNo = pageNo;
            SetResolution(resMode, res, bIsColor);
        }

        public void Clear()
        {
            for (int i = 0; i < ResolutionInfo.Width; i++)
            {
                for (int j = 0; j < ResolutionInfo.Height; j++)
                {
                    xSketchMaker[i, j] = Color.Black;
                }
            }

            Modified = false;
        }

        public void SetResolution(byte mode, resolutionset res, bool bIsColor)
        {
            // Nothing happens when mode equals the current one, even if res or bIsColor differ. A
            // new mode reallocates the matrix at the new size and clears it to black.
            if (mode != ResolutionMode)
            {
                this._IsColorData = bIsColor;
                ResolutionMode = mode;
                this.ResolutionInfo = res;
                xSketchMaker = null;
                xSketchMaker = new Color[ResolutionInfo.Width, ResolutionInfo.Height];
                Clear();
            }
        }

        public byte[] GetByteArray(bool bSetIntoBMP, Color vDraw, Color vNone)
        {
            int i, j, k;
            byte[] dest;
            int offset;
            Bitmap bmp = null;

            // In BMP mode a blank 24bpp bitmap of page size is encoded to get a complete BMP file,
            // and its pixel-data offset is read from byte 10. Otherwise a bare array of three
            // bytes per pixel is used.
            if (bSetIntoBMP)
            {
                bmp = new Bitmap(ResolutionInfo.Width, ResolutionInfo.Height, PixelFormat.Format24bppRgb);
                dest = exTools.GetByteArrayFromImage(bmp, ImageFormat.Bmp);
                offset = (int)exTools.fGetValueFromBytes(dest, 10, 4);
                bmp.Dispose();
            }
            else
            {
                offset = 0;
                dest = new byte[ResolutionInfo.Width * ResolutionInfo.Height * 3];
            }
            for (j = 0; j < ResolutionInfo.Height; j++)
            {
                for (k = 0; k < ResolutionInfo.Width; k++)
                {
                    // Pixel (k, j) starts at ((j * Width) + k) * 3 past offset; on a 4-wide page,
                    // (1, 2) starts at 27.
                    i = ((j * ResolutionInfo.Width) + k) * 3;
                    // Bytes go out in R, G, B order, or B, G, R into a BMP, with no row padding,
                    // the same layout SetDataToMatrix reads back.
                    dest[i + offset] = bSetIntoBMP ? xSketchMaker[k, j].B : xSketchMaker[k, j].R;
                    dest[i + offset + 1] = xSketchMaker[k, j].G;
                    dest[i + offset + 2] = bSetIntoBMP ? xSketchMaker[k, j].R : xSketchMaker[k, j].B;
                }
            }

            return (dest);
        }

        public bool Save(string path)
        {
            // BMP pixel data runs bottom row first, so the decoded image is upside down relative
            // to the matrix. The vertical flip restores it before writing.
            Bitmap bmp = (Bitmap)exTools.GetImageFromBytes(this.GetByteArray(true, Color.White, Color.Black), true, RotateFlipType.Rotate180FlipX);
            try
            {
                bmp.Save(path, ImageFormat.Bmp);
            }
            catch (Exception)
            {
                bmp.Dispose();
                return (false);
            }
            // Modified is cleared only on success; a failed save returns early.
            bmp.Dispose();
            Modified = false;
            return (true);
        }

        public void SetDataToMatrix(byte[] data, bool bIsBmpData = true)
        {
            int j, k;
            int i;

            bool IsWhite;
            int offset;
            if (bIsBmpData)
            {
                // Byte 10 of a BMP file holds the offset of its pixel data.
                offset = (int)exTools.fGetValueFromBytes(data, 10, 4);
            }
            else
            {
                offset = 0;
            }
            for (j = 0; j < ResolutionInfo.Height; j++)
            {
                for (k = 0; k < ResolutionInfo.Width; k++)
                {
                    i = ((j * ResolutionInfo.Width) + k) * 3;
                    if (offset + i < data.Length)
                    {
                        // Colour mode reads BMP bytes as B, G, R and raw bytes as R, G, B. Mono
                        // mode looks only at the first byte: zero gives white and anything else
                        // gives black.
                        if (this.bIsColorData)
                        {
                            if (bIsBmpData) xSketchMaker[k, j] = Color.FromArgb(data[offset + i + 2], data[offset + i + 1], data[offset + i]);
                            else xSketchMaker[k, j] = Color.FromArgb(data[offset + i], data[offset + i + 1], data[offset + i + 2]);
                        }
                        else
                        {
                            IsWhite = (data[offset + i] == 0);
                            xSketchMaker[k, j] = IsWhite ? Color.White : Color.Black;
                        }
                    }
                }
            }
        }


        // If image size is different, Extend image size to graph size of the page
        public bool Load(string path)
        {
            Size szImage = new Size();

            // A missing file, or one GDI+ cannot decode, returns false and leaves the matrix
            // untouched.
            if (System.IO.File.Exists(path) == false) return (false);
            Image imgSrc;
            try
            {
                imgSrc = Image.FromFile(path);
            }
            catch (Exception)
            {
                return (false);
            }
            // A blank 24bpp bitmap of page size, used only as a BMP byte template for the expanded
            // mono data, three bytes a pixel as SetDataToMatrix reads them.
            Bitmap orgBmp = new Bitmap(this.ResolutionInfo.Width, this.ResolutionInfo.Height, PixelFormat.Format24bppRgb);
            Bitmap newBmp;
            // An image of any other size is stretched to the page size.
            if (imgSrc.Width != this.ResolutionInfo.Width || imgSrc.Height != this.ResolutionInfo.Height)
            {
                szImage.Width = this.ResolutionInfo.Width;
                szImage.Height = ResolutionInfo.Height;
                newBmp = new Bitmap(imgSrc, szImage);
            }
            else
            {
                newBmp = (Bitmap)imgSrc;
            }

            // Converts to 24bpp and flips vertically, so that once the bitmap is encoded as a
            // bottom-up BMP its rows come out in matrix order.
            Bitmap wbmp = Utility.exTools.RotateImage(Utility.exTools.ConvertBitmapFormat(newBmp, System.Drawing.Imaging.PixelFormat.Format24bppRgb), RotateFlipType.Rotate180FlipX);

            byte[] dest;
            if (bIsColorData)
            {
                dest = exTools.GetByteArrayFromImage(wbmp, ImageFormat.Bmp);
                this.SetDataToMatrix(dest, true);
            }
            else
            {
                // Mono path: the image is reduced to 1 bit per pixel. ExpandBit2Byte then writes
                // 0x00 or 0xFF, with step 3, into the first of each pixel's three bytes in the
                // blank template, which is the byte SetDataToMatrix tests.
                Bitmap monoBmp = exTools.ConvertBitmapFormat(wbmp, PixelFormat.Format1bppIndexed);
                dest = exTools.GetByteArrayFromImage(monoBmp, ImageFormat.Bmp);
                monoBmp.Dispose();
                int offset1 = (int)exTools.fGetValueFromBytes(dest, 10, 4);
                byte[] dest2 = exTools.GetByteArrayFromImage(orgBmp, ImageFormat.Bmp);
                int offset2 = (int)exTools.fGetValueFromBytes(dest2, 10, 4);
                exTools.ExpandBit2Byte(ref dest, offset1, ref dest2, offset2, this.ResolutionInfo.Width * this.ResolutionInfo.Height, 0, 0xFF, 3);
                this.SetDataToMatrix(dest2, true);
            }
            wbmp.Dispose();
            orgBmp.Dispose();
            // newBmp needs its own disposal only when resizing created it; otherwise it is imgSrc.
            if (newBmp != imgSrc) newBmp.Dispose();
            imgSrc.Dispose();
            newBmp = null;
            return (true);
        }
        public Bitmap GetBitmap()
        {
            // Copies each matrix cell into a new 32bpp ARGB bitmap, pixel by pixel; the caller
            // owns the result.
            Bitmap bmp = new Bitmap(this.ResolutionInfo.Width, this.ResolutionInfo.Height);
            Graphics g = Graphics.FromImage(bmp);

            int width = this.ResolutionInfo.Width;
            int height = this.ResolutionInfo.Height;
            g.Clear(Color.Black);
            for (int j = 0; j < height; j++)
            {
                for (int k = 0; k < width; k++)
                {
                    bmp.SetPixel(k, j, this.xSketchMaker[k, j]);
                }
            }
            g.Dispose();
            return (bmp);
        }

        /// <summary>
        /// Overlays bmp with its top-left corner at (iPositionToColumn, iPositionToRow). Any
        /// non-black pixel sets its cell to drawColor, black pixels leave cells unchanged, and
        /// parts outside the page are skipped.
        /// </summary>
        public void SetBmpToMatrix(Bitmap bmp, Color drawColor, int iPositionToColumn, int iPositionToRow)
        {
            int j, k;
            int width = this.ResolutionInfo.Width;
            int height = this.ResolutionInfo.Height;

            Color pcol;

            for (j = iPositionToRow; j < height; j++)
            {
                if ((j - iPositionToRow) >= bmp.Height) break;
                if ((j - iPositionToRow) < 0) continue;

                for (k = iPositionToColumn; k < width; k++)
                {
                    if ((k - iPositionToColumn) >= bmp.Width) break;
                    if ((k - iPositionToColumn) < 0) continue;


                    // A negative position starts the loops below zero, and this skip clips those
                    // cells. At column -2, k = -2 and -1 are skipped, and page column 0 takes bmp
                    // column 2.
                    if (k < 0 || j < 0) continue;
                    pcol = bmp.GetPixel(k - iPositionToColumn, j - iPositionToRow);
                    if (!(pcol.R == 0 && pcol.G == 0 && pcol.B == 0))
                    {
                        xSketchMaker[k, j] = drawColor;
                    }
                }
            }
        }

    }
}
