/*
 * Tests the page drawing matrix, the exTools conversions, the INI and EzRegistry settings, the
 * serial wrapper and ListViewEx's embedded controls, each test building its own objects. Only the
 * UART read test talks to Device.Port and so needs the device script that the Device fixture
 * starts. Files are written under unique names in the temp folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using NUnit.Framework;
using Utility;

namespace EzDisplay.Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on.
    /// </summary>
    [TestFixture]
    public class RuleTests
    {
        /// <summary>
        /// Builds a resolution of w by h; the last two arguments are the same in every test.
        /// </summary>
        static resolutionset Res(int w, int h)
        {
            return new resolutionset(w, h, 8, 80);
        }

        [Test]
        public void GraphPage_NewResolutionClearsButTheSameModeKeepsTheDrawing()
        {
            GraphPageContent page = new GraphPageContent(0, true, 0, Res(8, 8));
            page.xSketchMaker[1, 1] = Color.Red;
            // Same mode index 0 at a larger size keeps the drawing, so the pixel at [1,1] stays
            // red.
            page.SetResolution(0, Res(16, 16), true);
            Assert.AreEqual(Color.Red, page.xSketchMaker[1, 1]);
            // Mode 3 at 32 by 16 reallocates the matrix: its first dimension is the width, 32, and
            // the old pixel is black again.
            page.SetResolution(3, Res(32, 16), true);
            Assert.AreEqual(32, page.xSketchMaker.GetLength(0));
            Assert.AreEqual(Color.Black, page.xSketchMaker[1, 1]);
        }

        [Test]
        public void GraphPage_SavedBmpLoadsBackUpright()
        {
            GraphPageContent page = new GraphPageContent(0, true, 0, Res(8, 4));
            page.xSketchMaker[1, 0] = Color.Red;
            page.xSketchMaker[6, 3] = Color.Blue;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            // The page is 8 by 4; the bitmap's row 0 holding red at x 1 and row 3 holding black
            // show the file is written top row first, not flipped.
            Assert.IsTrue(page.Save(path));
            using (Bitmap saved = new Bitmap(path))
            {
                Assert.AreEqual(Color.Red.ToArgb(), saved.GetPixel(1, 0).ToArgb());
                Assert.AreEqual(Color.Black.ToArgb(), saved.GetPixel(1, 3).ToArgb());
            }
            GraphPageContent other = new GraphPageContent(1, true, 1, Res(8, 4));
            // Loading into a second page of the same size restores both coloured pixels; a missing
            // file makes Load return false.
            Assert.IsTrue(other.Load(path));
            Assert.AreEqual(Color.Red.ToArgb(), other.xSketchMaker[1, 0].ToArgb());
            Assert.AreEqual(Color.Blue.ToArgb(), other.xSketchMaker[6, 3].ToArgb());
            Assert.IsFalse(other.Load(path + ".missing"));
            // A smaller image is scaled to the page, upright: its top row red, its bottom row black.
            Bitmap small = new Bitmap(4, 2);
            using (Graphics g = Graphics.FromImage(small)) g.Clear(Color.Black);
            for (int x = 0; x < 4; x++) small.SetPixel(x, 0, Color.Red);
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            small.Save(png, ImageFormat.Png);
            Assert.IsTrue(other.Load(png));
            // Scaling 4 by 2 up to 8 by 4 blends colours, so the checks use thresholds: x 3 of row
            // 0 is mostly red, row 3 near black.
            Assert.That(other.xSketchMaker[3, 0].R, Is.GreaterThan(200));
            Assert.That(other.xSketchMaker[3, 0].B, Is.LessThan(50));
            Assert.That(other.xSketchMaker[3, 3].R, Is.LessThan(50));
        }

        [Test]
        public void GraphPage_StampIsClippedAtEveryEdge()
        {
            GraphPageContent page = new GraphPageContent(0, true, 0, Res(8, 8));
            Bitmap stamp = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(stamp)) g.Clear(Color.White);
            stamp.SetPixel(0, 0, Color.Black);
            // At offset -2 only stamp pixels (2,2) to (3,3) land, so [0,0] and [1,1] turn red and
            // [2,2] stays black. At offset 6 only (0,0) to (1,1) land, so [7,7] turns lime while
            // [6,6], under the stamp's black pixel, stays black. Parts outside the 8 by 8 page are
            // dropped without an exception.
            page.SetBmpToMatrix(stamp, Color.Red, -2, -2);
            page.SetBmpToMatrix(stamp, Color.Lime, 6, 6);
            Assert.AreEqual(Color.Red, page.xSketchMaker[0, 0]);
            Assert.AreEqual(Color.Red, page.xSketchMaker[1, 1]);
            Assert.AreEqual(Color.Black, page.xSketchMaker[2, 2]);
            Assert.AreEqual(Color.Black, page.xSketchMaker[6, 6]);
            Assert.AreEqual(Color.Lime, page.xSketchMaker[7, 7]);
        }

        [Test]
        public void ExTools_HexStringsBothWaysAndOddLengthGivesNull()
        {
            byte[] data = { 0x00, 0xAB, 0x7F, 0xFF };
            // Bytes come out as upper-case pairs with no separator; the parser takes either case
            // and returns null for an odd count of digits.
            Assert.AreEqual("00AB7FFF", exTools.fGetHexString(data, 0, 0, 0));
            CollectionAssert.AreEqual(data, exTools.fConvertHexStringToBinary("00ab7FFF"));
            Assert.IsNull(exTools.fConvertHexStringToBinary("ABC"));
        }

        [Test]
        public void ExTools_PackedColourUsesAllThreeBitsOfRedAndGreen()
        {
            Assert.AreEqual(Color.FromArgb(0xC0, 0, 0).ToArgb(), exTools.ConvertByteToColor(0x80).ToArgb());
            Assert.AreEqual(Color.FromArgb(0xFF, 0xFF, 0xFF).ToArgb(), exTools.ConvertByteToColor(0xFF).ToArgb());
            Assert.AreEqual(Color.FromArgb(0, 0xC0, 0x7F).ToArgb(), exTools.ConvertByteToColor(0x11).ToArgb());
        }

        [Test]
        public void ExTools_TextHelpersKeepTheLastCharacterAndTakeEmptyInput()
        {
            Assert.AreEqual("ABC", exTools.fBinToUnicodeString(new byte[] { 0x41, 0x42, 0x43 }).TrimEnd('\0'));
            // Conversion stops at the CR LF, so the C after it is lost; TrimEnd strips any NUL
            // padding before the comparison.
            Assert.AreEqual("AB", exTools.fBinToUnicodeString(new byte[] { 0x41, 0x42, 13, 10, 0x43 }).TrimEnd('\0'));
            CollectionAssert.IsEmpty(exTools.fSplitContentToStrings(""));
            // Empty input gives no strings, and splitting "a\rb" gives "a" and "\rb", the CR
            // staying at the start of the second piece.
            CollectionAssert.AreEqual(new[] { "a", "\rb" }, exTools.fSplitContentToStrings("a\rb"));
        }

        [Test]
        public void ExTools_NegativeOffsetsGoBackInTime()
        {
            DateTime t = new DateTime(2026, 1, 10, 12, 0, 0);
            Assert.AreEqual(t.AddDays(-2), exTools.fGetTimeOffset(t, -2, 0));
            // When both are negative, days and hours add up: -2 days and -3 hours is 51 hours
            // back.
            Assert.AreEqual(t.AddHours(-51), exTools.fGetTimeOffset(t, -2, -3));
            Assert.AreEqual(t.AddHours(-3), exTools.fGetTimeOffset(t, 0, -3));
            Assert.AreEqual(t, exTools.fGetTimeOffset(t, -1, 3));
        }

        [Test]
        public void ExTools_ConvertBitmapFormatKeepsThePixels()
        {
            Bitmap src = new Bitmap(3, 2, PixelFormat.Format32bppArgb);
            src.SetPixel(2, 1, Color.FromArgb(10, 200, 30));
            // Converting 32-bit ARGB to 24-bit RGB changes the format while the opaque pixel at
            // (2,1) keeps its value.
            Bitmap dst = exTools.ConvertBitmapFormat(src, PixelFormat.Format24bppRgb);
            Assert.AreEqual(PixelFormat.Format24bppRgb, dst.PixelFormat);
            Assert.AreEqual(Color.FromArgb(10, 200, 30).ToArgb(), dst.GetPixel(2, 1).ToArgb());
        }

        [Test]
        public void WinINI_MissingFileIsCreatedWritesGoThroughAndKeysKeepTheirOrder()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            WinINI ini = new WinINI();
            // Opening a path that does not exist yet succeeds, and a missing key returns the given
            // default.
            Assert.IsTrue(ini.Open(path));
            Assert.AreEqual("*", ini.GetKey("A", "x", "*"));
            ini.WriteKey("A", "zeta", "1");
            ini.WriteBool("B", "flag", true);
            ini.WriteInt("A", "alpha", 7);
            // Rewriting zeta changes its value in place, so it still comes before alpha when read
            // back.
            ini.WriteKey("A", "zeta", "2");
            WinINI again = new WinINI();
            // A second instance opening the same path sees every write, so each write reached the
            // file.
            Assert.IsTrue(again.Open(path));
            CollectionAssert.AreEqual(new[] { "zeta", "alpha" }, again.GetAllKeyNames("A"));
            Assert.AreEqual("2", again.GetKey("A", "zeta", ""));
            Assert.AreEqual(7, again.GetInt("A", "alpha", 0));
            Assert.IsTrue(again.GetBool("B", "flag", false));
            Assert.AreEqual(5, again.GetInt("B", "flag2", 5));
            // The path now names an existing file, so nothing can lie beneath it and Open returns
            // false.
            Assert.IsFalse(new WinINI().Open(Path.Combine(path, "no", "such.ini")));
        }

        [Test]
        public void EzRegistry_HexRoundTripAndDefaults()
        {
            EzRegistry reg = new EzRegistry("Tons", "EzDisplay.Tests");
            reg.WriteKey("LASTWORK", "BANK_0", "00FF10");
            // The stored hex string reads back as bytes; an absent key parses the default "0000"
            // into two zero bytes.
            CollectionAssert.AreEqual(new byte[] { 0, 0xFF, 0x10 }, reg.GetHex("LASTWORK", "BANK_0", "0000"));
            CollectionAssert.AreEqual(new byte[] { 0, 0 }, reg.GetHex("LASTWORK", "BANK_9", "0000"));
            reg.WriteInt("CONFIG", "N", 12);
            Assert.AreEqual(12, reg.GetInt("CONFIG", "N", 0));
            Assert.AreEqual(3, reg.GetInt("CONFIG", "M", 3));
            Assert.AreEqual("Arial", reg.GetString("OTHER", "Font", "Arial"));
            Assert.IsTrue(reg.GetBool("CONFIG", "B", true));
        }

        [Test]
        public void UART_OpenFailureKeepsTheException()
        {
            Comm_UART_Module uart = new Comm_UART_Module();
            // Create succeeds for a port that does not exist; the failure comes at Open, which
            // keeps the exception.
            Assert.IsTrue(uart.Create("/dev/ttyUSB_none", 9600, 8, Parity.None, StopBits.One));
            Assert.IsFalse(uart.Open());
            Assert.IsNotNull(uart.lastException);
        }

        [Test]
        public void UART_ReadsStopAtTheEndCodeOrTimeOut()
        {
            Comm_UART_Module uart = new Comm_UART_Module();
            Assert.IsTrue(uart.Create(Device.Port, 115200, 8, Parity.None, StopBits.One) && uart.Open());
            // A 300 ms read timeout, so reads with nothing pending give up quickly.
            uart.SetTimeout(300, -1);
            try
            {
                // Nothing has been sent yet, so the read times out and returns -1.
                Assert.AreEqual(-1, uart.ReadByte());
                byte[] res = new byte[8];
                Assert.IsTrue(uart.SendBinary(new byte[] { 0xFA, 0x00 }, 0, 2));
                // The reply is read into res from offset 0 until the end code 69 arrives: six
                // bytes are counted, the last being 69 at index 5, and the two slots after it keep
                // their zeros.
                Assert.AreEqual(6, uart.GetByte(ref res, 0, 69, 0));
                CollectionAssert.AreEqual(new byte[] { 2, 0, 64, 0, 32, 69, 0, 0 }, res);
                Assert.IsTrue(uart.SendText("ATfc=(1)"));
                // Reading from offset 2 after the text command yields one byte; the next read
                // finds nothing before the timeout and returns 0.
                Assert.AreEqual(1, uart.GetByte(ref res, 2, 69, 0));
                Assert.AreEqual(0, uart.GetByte(ref res, 0, 69, 0));
            }
            finally
            {
                uart.Dispose();
            }
        }

        [Test]
        public void ListViewEx_ControlsFollowTheirRowsAfterARemoval()
        {
            Form f = new Form();
            ListViewEx list = new ListViewEx();
            list.View = View.Details;
            list.Columns.Add("No", 40);
            list.Columns.Add("Cmd", 100);
            f.Controls.Add(list);
            f.Show();
            TextBox[] boxes = new TextBox[3];
            for (int i = 0; i < 3; i++)
            {
                list.Items.Add(i.ToString());
                boxes[i] = new TextBox();
                // Each TextBox goes into column 1 of row i.
                list.AddEmbeddedControl(boxes[i], 1, i);
            }
            // Removing the middle box leaves row 1 empty while row 2 keeps its box.
            list.RemoveEmbeddedControl(boxes[1]);
            Assert.IsNull(list.GetEmbeddedControl(1, 1));
            Assert.AreSame(boxes[2], list.GetEmbeddedControl(1, 2));
            Assert.IsFalse(list.Controls.Contains(boxes[1]));
            // Column 0 is 40 wide, so a control in column 1 starts at x 40, and its top matches
            // its row's bounds.
            Assert.AreEqual(40, boxes[2].Left);
            Assert.AreEqual(list.Items[2].Bounds.Top, boxes[2].Top);
            f.Close();
        }
    }
}
