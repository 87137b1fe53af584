/*
 * Drives the main window end to end. Each test opens a fresh FormMain, acts on its controls found
 * by name, and checks control state, screen pixels, the form's members and the lines a serial
 * device got. Setup puts the window at the screen's top-left and shows it. Teardown closes every
 * open form and resets the saved language, so no test leaves its language to the next one. Tests
 * that talk to the device call Connect first and record Device.Lines.Length as a mark for
 * Device.Since, so only what came afterwards is compared. Helpers turn matrix cells into tab page
 * points and read the screen to tell whether a control is really drawn.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Utility;

namespace EzDisplay.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, each through a FormMain started as Main starts it.
    /// </summary>
    [TestFixture]
    public class FormMainJobTests
    {
        /// <summary>
        /// Recreated before every test, and again inside the tests that restart the program to
        /// check what is kept.
        /// </summary>
        protected FormMain form;

        [SetUp]
        public void OpenForm()
        {
            // Built and shown as Main builds it, but Show runs no message loop of its own, so the
            // tests pump messages with Application.DoEvents.
            form = new FormMain();
            // At the screen's corner the whole window can be read off the screen.
            form.StartPosition = FormStartPosition.Manual;
            // Location is honoured only because StartPosition is Manual; otherwise the system
            // would choose where the window goes.
            form.Location = Point.Empty;
            form.Show();
            // Runs the queued layout and first paint messages so the controls are ready before the
            // test acts on them.
            Application.DoEvents();
        }

        [TearDown]
        public void CloseForm()
        {
            Ui.Expect();
            form.Close();
            // OpenForms is copied to a list first because closing a form removes it from that
            // collection while it is being enumerated; this also closes windows a test opened,
            // such as FormContent.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Application.DoEvents();
            // Language 0 is written back so a test that switched the language, which is saved,
            // does not start the next form in another language.
            new EzRegistry("Tons", "EzDisplay").WriteInt("CONFIG", "LANGUAGE", 0);
        }

        protected T Find<T>(string name) where T : Control
        {
            return Ui.Find<T>(form, name);
        }

        protected void Connect()
        {
            ComboBox ports = Find<ComboBox>("comboBox_UartPort");
            // The entry is matched in its "Serial Port (name)" form. FindIndex gives -1 when the
            // device's port is not listed, which leaves nothing selected and makes the assert
            // below fail.
            ports.SelectedIndex = ports.Items.Cast<string>().ToList().FindIndex(s => s.EndsWith("(" + Device.Port + ")"));
            Find<Button>("button_Connect").PerformClick();
            // The form's uart member is expected to be set only once connecting worked, so null
            // means no connection.
            Assert.IsNotNull(Ui.Get(form, "uart"), "not connected");
        }

        protected void ShowTab(int index)
        {
            // Setting the index raises the tab change handlers, and DoEvents then lets the new
            // page lay out and paint.
            Find<TabControl>("tabControlMain").SelectedIndex = index;
            Application.DoEvents();
        }

        protected void PickDrawColour(Color c)
        {
            Ui.Expect(Ui.PickColor(c));
            Ui.Raise(Find<PictureBox>("pb_Color"), "OnClick", EventArgs.Empty);
        }

        protected string LastLog()
        {
            ListView log = Find<ListView>("listView_CommHistory");
            // Column 3 of the last row holds the log text; with an empty list Count - 1 is -1 and
            // the index throws.
            return log.Items[log.Items.Count - 1].SubItems[3].Text;
        }

        protected GraphPageContent Page(int n)
        {
            // n is zero-based into the form's myPages array.
            return ((GraphPageContent[])Ui.Get(form, "myPages"))[n];
        }

        protected Button[] LEDs()
        {
            return (Button[])Ui.Get(form, "btLEDs");
        }

        protected void ShowLEDs(bool ring, int count)
        {
            ShowTab(2);
            // radioButton1 selects the ring and radioButton2 the string of LEDs; the count is
            // chosen by its text, and IndexOf gives -1 when that count is not listed.
            Find<RadioButton>(ring ? "radioButton1" : "radioButton2").Checked = true;
            ComboBox counts = Find<ComboBox>("comboBox1");
            counts.SelectedIndex = counts.Items.IndexOf(count.ToString());
        }

        // Mouse events at tab page coordinates.
        protected void Mouse(Control page, string onEvent, MouseButtons b, int x, int y)
        {
            // One click and no wheel delta; x and y are page coordinates, not screen ones.
            Ui.Raise(page, onEvent, new MouseEventArgs(b, 1, x, y, 0));
        }

        // What the screen shows under r once the paints have settled.
        protected Bitmap ReadScreen(Rectangle r)
        {
            Ui.Pump(() => false, 500);
            // The caller owns the bitmap and disposes it.
            Bitmap shot = new Bitmap(r.Width, r.Height);
            // CopyFromScreen reads the real screen, so r is in screen coordinates and the window
            // must be visible and uncovered there.
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            return shot;
        }

        // Whether the control shows on the screen, read along its middle line: a cell of the
        // command list covered by the list itself shows the list's plain white.
        protected bool Drawn(Control c)
        {
            // Bounds are in the parent's coordinates, so the parent converts them to the screen.
            Rectangle r = c.Parent.RectangleToScreen(c.Bounds);
            // A strip one pixel high across the middle; e.g. a 75 x 20 text box at screen (300,
            // 200) reads row y = 210 from x = 300 to 374.
            using (Bitmap line = ReadScreen(new Rectangle(r.Left, r.Top + r.Height / 2, r.Width, 1)))
            {
                for (int x = 0; x < r.Width; x++)
                    if (line.GetPixel(x, 0).ToArgb() != Color.White.ToArgb()) return true;
            }
            return false;
        }

        protected string TempFile(string name)
        {
            // The 32 hex digits of a new GUID keep the files of different tests and runs apart.
            // name is a suffix such as ".bmp" or "rgb.bmp", and no file is created here.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
            return path;
        }

        [Test]
        public void J01_StartShowsFourTabsAndTitleWithVersion()
        {
            Assert.AreEqual(4, Find<TabControl>("tabControlMain").TabCount);
            // The expected title takes the version from exTools.GetAssemblyVersion, so it follows
            // whichever assembly was built.
            Assert.AreEqual("EzDisplay RGB Console [ V" + exTools.GetAssemblyVersion() + " ]", form.Text);
        }

        [Test]
        public void J02_PortListShowsTheDeviceAtStartAndOnRecheck()
        {
            ComboBox ports = Find<ComboBox>("comboBox_UartPort");
            Assert.That(ports.Items, Has.Member("Serial Port (" + Device.Port + ")"));
            // Emptying the list first shows that the recheck fills it again rather than keeping
            // the old entries.
            ports.Items.Clear();
            Find<Button>("But_ReCheck").PerformClick();
            Assert.That(ports.Items, Has.Member("Serial Port (" + Device.Port + ")"));
        }

        [Test]
        public void J03_ConnectShowsThePortAndCloseReleasesIt()
        {
            Assert.IsFalse(Find<Button>("button_ClosePort").Enabled);
            // Baud rate entry 0 must give 9600, which is checked on the opened port below.
            Find<ComboBox>("cbBaudRate").SelectedIndex = 0;
            Connect();
            // The property grid holds the SerialPort object itself, so its settings and IsOpen can
            // be read directly.
            SerialPort port = (SerialPort)Find<PropertyGrid>("propertyGrid_Comm").SelectedObject;
            Assert.AreEqual(Device.Port, port.PortName);
            Assert.AreEqual(9600, port.BaudRate);
            Assert.IsTrue(port.IsOpen);
            // A language switch while connected must change only texts and leave the Close button
            // enabled.
            Find<ComboBox>("comboLanguage").SelectedIndex = 1;
            Assert.IsTrue(Find<Button>("button_ClosePort").Enabled);
            Find<Button>("button_ClosePort").PerformClick();
            Assert.IsFalse(port.IsOpen);
            // Closing empties the grid and enables Connect again, so a new connection can be made.
            Assert.IsNull(Find<PropertyGrid>("propertyGrid_Comm").SelectedObject);
            Assert.IsTrue(Find<Button>("button_Connect").Enabled);
            ShowTab(1);
        }

        [Test]
        public void J04_LanguageSwitchesTextsAndIsKeptForTheNextStart()
        {
            // Visiting tab 1 first lays out the command list before the switch, the case in which
            // its embedded send button could end up covered.
            ShowTab(1);
            ShowTab(0);
            ComboBox lang = Find<ComboBox>("comboLanguage");
            lang.SelectedIndex = 1;
            Assert.AreEqual("连接", Find<Button>("button_Connect").Text);
            lang.SelectedIndex = 0;
            // Index 0 must bring back the English texts after another language was chosen.
            Assert.AreEqual("Connect", Find<Button>("button_Connect").Text);
            lang.SelectedIndex = 2;
            Assert.AreEqual("連線", Find<Button>("button_Connect").Text);
            ShowTab(1);
            Assert.AreEqual("命令", Find<TabControl>("tabControlMain").SelectedTab.Text);
            // Column 2 of row 0 holds that row's send button, which must show on the screen after
            // the switch.
            Control send = Find<ListViewEx>("listView_TextCommandList").GetEmbeddedControl(2, 0);
            Assert.IsTrue(Drawn(send), "the list's send button is covered");
            // The chosen font is saved too and must come back after the restart.
            Find<ComboBox>("comboBox_FontNames").SelectedIndex = 1;
            string font = Find<ComboBox>("comboBox_FontNames").Text;
            // Closing and then opening a new form stands for a restart, so language index 2, its
            // texts and the font must be read back from the saved settings.
            form.Close();
            OpenForm();
            Assert.AreEqual(2, Find<ComboBox>("comboLanguage").SelectedIndex);
            Assert.AreEqual("連線", Find<Button>("button_Connect").Text);
            Assert.AreEqual(font, Find<ComboBox>("comboBox_FontNames").Text);
        }

        [Test]
        public void J05_EachSendIsLoggedInTheListAndStatusStrip()
        {
            // Called without Connect, so the command must be logged as not sent both in the
            // history and in the first status strip item.
            Ui.Call(form, "CmdTransX", "ATf4=()");
            Assert.AreEqual("Not sent: ATf4=()", LastLog());
            Assert.AreEqual("Not sent: ATf4=()", ((StatusStrip)Find<StatusStrip>("statusStrip")).Items[0].Text);
        }

        [Test]
        public void J06_DoubleClickPutsACommandIntoTheList()
        {
            ShowTab(1);
            ListView table = Find<ListView>("listViewDeviceCommandsTable");
            // The commands table starts with 10 entries. Entry 1's command must land both in the
            // last row's sub-item 1 and in the text box over that cell.
            Assert.AreEqual(10, table.Items.Count);
            table.Items[1].Selected = true;
            Ui.Raise(table, "OnDoubleClick", EventArgs.Empty);
            ListViewEx list = Find<ListViewEx>("listView_TextCommandList");
            Assert.AreEqual("ATfc=(0)", list.Items[list.Items.Count - 1].SubItems[1].Text);
            Assert.AreEqual("ATfc=(0)", list.GetEmbeddedControl(1, list.Items.Count - 1).Text);
        }

        [Test]
        public void J07_RowsAreAppendedInsertedRemovedAndEnterMovesOn()
        {
            ShowTab(1);
            ListViewEx list = Find<ListViewEx>("listView_TextCommandList");
            // The command list starts with a single empty row.
            Assert.AreEqual(1, list.Items.Count);
            TextBox first = (TextBox)list.GetEmbeddedControl(1, 0);
            first.Text = "ATfc=(1)";
            // Enter must commit the text box into its row and add a new row, giving 2 rows.
            Ui.Raise(first, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.AreEqual("ATfc=(1)", list.Items[0].SubItems[1].Text);
            Assert.AreEqual(2, list.Items.Count);
            TextBox second = (TextBox)list.GetEmbeddedControl(1, 1);
            second.Text = "ATfc=(2)";
            Assert.IsTrue(Drawn(second), "the new row's text box is covered");
            // Leaving the text box commits its text into sub-item 1.
            Ui.Raise(second, "OnLeave", EventArgs.Empty);
            Find<Button>("button_Append").PerformClick();
            Assert.AreEqual(3, list.Items.Count);
            TextBox third = (TextBox)list.GetEmbeddedControl(1, 2);
            third.Text = "ATfc=(3)";
            Assert.IsTrue(Drawn(third), "the appended row's text box is covered");
            // Emptied again so the third row is blank in the row comparisons below.
            third.Text = "";
            list.Items[1].Checked = true;
            Ui.Raise(first, "OnGotFocus", EventArgs.Empty);
            // With row 0 focused, Insert must add a blank row after it, turning [ATfc=(1),
            // +ATfc=(2), blank] into the four rows below.
            Find<Button>("button_Insert").PerformClick();
            CollectionAssert.AreEqual(new[] { "-ATfc=(1)", "-", "+ATfc=(2)", "-" }, Rows(list));
            Ui.Raise(first, "OnGotFocus", EventArgs.Empty);
            // Remove takes the focused row 0 and leaves three rows.
            Find<Button>("button_Remove").PerformClick();
            CollectionAssert.AreEqual(new[] { "-", "+ATfc=(2)", "-" }, Rows(list));
            Ui.Raise(list.GetEmbeddedControl(1, 2), "OnGotFocus", EventArgs.Empty);
            Find<Button>("button_Remove").PerformClick();
            Find<Button>("button_Insert").PerformClick();
            // Removing the last row and inserting again must give back the same three rows, with
            // the blank row at the end.
            CollectionAssert.AreEqual(new[] { "-", "+ATfc=(2)", "-" }, Rows(list));
            string image = TempFile("rgb.bmp");
            new Bitmap(4, 4).Save(image);
            Ui.Expect(Ui.PickFile(image));
            // Typing @L into a cell must make the form ask for an image file and append the chosen
            // path to the cell's text.
            list.GetEmbeddedControl(1, 1).Text = "@L";
            Assert.AreEqual("@L" + image, list.GetEmbeddedControl(1, 1).Text);
        }

        static string[] Rows(ListView list)
        {
            // Each row becomes "+" or "-" for checked or unchecked, followed by its command text;
            // e.g. a checked row with ATfc=(2) gives "+ATfc=(2)".
            return list.Items.Cast<ListViewItem>().Select(i => (i.Checked ? "+" : "-") + i.SubItems[1].Text).ToArray();
        }

        [Test]
        public void J08_OneRowIsSentAndTheAnswerLogged()
        {
            Connect();
            ShowTab(1);
            ListViewEx list = Find<ListViewEx>("listView_TextCommandList");
            // The text is set on the sub-item directly, and the button in column 2 must send that
            // text.
            list.Items[0].SubItems[1].Text = "ATfc=(3)";
            int mark = Device.Lines.Length;
            ((Button)list.GetEmbeddedControl(2, 0)).PerformClick();
            // Assert.Contains needs a line equal to "AT ATfc=(3)" exactly, and the log must report
            // the answer.
            Assert.Contains("AT ATfc=(3)", Device.Since(mark));
            Assert.AreEqual("Sent and answered: ATfc=(3)", LastLog());
        }

        protected void SetRows(params string[] rows)
        {
            ListViewEx list = Find<ListViewEx>("listView_TextCommandList");
            // ClearContent empties the list, and AddExtraLine(false) then adds one row per entry.
            Ui.Call(form, "ClearContent");
            for (int i = 0; i < rows.Length; i++)
            {
                Ui.Call(form, "AddExtraLine", false);
                // A leading "-" marks an unchecked row and is stripped; e.g. "-ATfd=(9)" becomes
                // an unchecked ATfd=(9). TrimStart removes every leading "-", not just one.
                list.Items[i].SubItems[1].Text = rows[i].TrimStart('-');
                list.Items[i].Checked = !rows[i].StartsWith("-");
            }
        }

        [Test]
        public void J09_CheckedRowsAreSentInOrder()
        {
            Connect();
            ShowTab(1);
            // The middle row is unchecked, so only ATfd=(1) and ATfd=(2) may be sent, in list
            // order.
            SetRows("ATfd=(1)", "-ATfd=(9)", "ATfd=(2)");
            int mark = Device.Lines.Length;
            Ui.Expect(Ui.Press(DialogResult.OK));
            Find<Button>("button_SendAll").PerformClick();
            // On failure the message lists the device lines after the mark, showing how far the
            // batch got.
            Assert.IsTrue(Ui.Pump(() => Ui.Pending == 0), string.Join(";", Device.Lines.Skip(mark)) + "|" + string.Join(";", Ui.Seen));
            CollectionAssert.AreEqual(new[] { "AT ATfd=(1)", "AT ATfd=(2)" }, Device.Since(mark, 2));
            Assert.AreEqual("Batch Send|The batch send has finished.", Ui.Seen[0]);
        }

        [Test]
        public void J10_ListIsSavedClearedAndLoadedBack()
        {
            ShowTab(1);
            SetRows("ATfc=(1)", "-@W100");
            // The delay and the loop setting are saved with the list, so they are changed after
            // saving and must come back on load.
            Find<NumericUpDown>("numericUpDown_BatchSendDelay").Value = 40;
            Find<CheckBox>("checkBox_LoopSend").Checked = true;
            string path = TempFile(".urc");
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("button_Save").PerformClick();
            Find<Button>("button_Clear").PerformClick();
            ListViewEx list = Find<ListViewEx>("listView_TextCommandList");
            Assert.AreEqual(0, list.Items.Count);
            // Remove on the now empty list must not throw, since any exception fails the test.
            Find<Button>("button_Remove").PerformClick();
            Find<NumericUpDown>("numericUpDown_BatchSendDelay").Value = 5;
            Find<CheckBox>("checkBox_LoopSend").Checked = false;
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("button_Load").PerformClick();
            Assert.AreEqual(2, list.Items.Count);
            Assert.AreEqual("@W100", list.GetEmbeddedControl(1, 1).Text);
            Assert.IsTrue(list.Items[0].Checked);
            Assert.IsFalse(list.Items[1].Checked);
            Assert.AreEqual(40, Find<NumericUpDown>("numericUpDown_BatchSendDelay").Value);
            Assert.IsTrue(Find<CheckBox>("checkBox_LoopSend").Checked);
        }

        [Test]
        public void J11_RingOrStringAndCountDrawTheLEDs()
        {
            ShowLEDs(false, 144);
            // In string mode the first LED sits at (25, 200).
            Assert.AreEqual(144, LEDs().Length);
            Assert.AreEqual(new Point(25, 200), LEDs()[0].Location);
            ShowLEDs(true, 24);
            Assert.AreEqual(24, LEDs().Length);
            // The ring offers 5 counts, among them the 12, 16 and 24 the other tests use.
            Assert.AreEqual(5, Find<ComboBox>("comboBox1").Items.Count);
            // Every ring LED's top-left corner must lie within 2 px of a circle of radius 250
            // around (580, 350); e.g. a corner at (830, 350) is exactly 250 away.
            Assert.IsTrue(LEDs().All(b => Math.Abs(Math.Sqrt(Math.Pow(b.Left - 580, 2) + Math.Pow(b.Top - 350, 2)) - 250) < 2));
        }

        [Test]
        public void J12_LEDsAreColouredByClickAllAtOnceOrByDragging()
        {
            ShowLEDs(true, 12);
            Ui.Expect(Ui.PickColor(Color.Blue));
            // Assign colour paints every LED in the chosen colour, here blue.
            Find<Button>("btAssignColor").PerformClick();
            Assert.IsTrue(LEDs().All(b => b.BackColor.ToArgb() == Color.Blue.ToArgb()));
            Ui.Expect(Ui.PickColor(Color.Red));
            LEDs()[3].PerformClick();
            Assert.AreEqual(Color.Red.ToArgb(), LEDs()[3].BackColor.ToArgb());
            Control page = Find<TabControl>("tabControlMain").SelectedTab;
            Point p = LEDs()[6].Location;
            Ui.Expect(Ui.PickColor(Color.Lime));
            // A drag from 5 px above and left of LED 6's top-left corner to 5 px below and right
            // of it must colour only that LED, so LED 5 keeps its blue.
            Mouse(page, "OnMouseDown", MouseButtons.Left, p.X - 5, p.Y - 5);
            Mouse(page, "OnMouseMove", MouseButtons.Left, p.X + 5, p.Y + 5);
            Mouse(page, "OnMouseUp", MouseButtons.Left, p.X + 5, p.Y + 5);
            Assert.AreEqual(Color.Lime.ToArgb(), LEDs()[6].BackColor.ToArgb());
            Assert.AreEqual(Color.Blue.ToArgb(), LEDs()[5].BackColor.ToArgb());
        }

        [Test]
        public void J13_LEDColoursGoToTheDeviceAsRGBBytes()
        {
            Connect();
            ShowLEDs(true, 12);
            Ui.Expect(Ui.PickColor(Color.Red));
            Find<Button>("btAssignColor").PerformClick();
            int mark = Device.Lines.Length;
            Find<Button>("btRingBarSend").PerformClick();
            // 12 LEDs at 3 bytes each give 36 bytes. The expected line shows the red triple FF0000
            // ten times and then FF00, 64 hex digits in all, and must equal a received line
            // exactly.
            Assert.Contains("BIN 36 bytes " + string.Concat(Enumerable.Repeat("FF0000", 10)) + "FF00", Device.Since(mark));
        }

        [Test]
        public void J14_AnimationsAndPagesAreSentToTheDevice()
        {
            Connect();
            ShowTab(2);
            int mark = Device.Lines.Length;
            Find<ComboBox>("cbAni").SelectedIndex = 3;
            Find<Button>("butStopAni").PerformClick();
            Find<Button>("RBPageSet_3").PerformClick();
            Find<Button>("RBPageSet_8").PerformClick();
            // Animation entry 3 sends ATfd=(3) and stop sends ATfd=(0); page buttons 3 and 8 send
            // ATfc=(2) and ATfc=(7), one less than their numbers.
            CollectionAssert.AreEqual(new[] { "AT ATfd=(3)", "AT ATfd=(0)", "AT ATfc=(2)", "AT ATfc=(7)" }, Device.Since(mark, 4));
            ShowTab(3);
            // The matrix tab opened afterwards must start on page 0.
            Assert.AreEqual(0, Ui.Get(form, "CurrentPageNo"));
        }

        [Test]
        public void J15_GroupModulesAreSentInOrderAndSavedAndOpened()
        {
            Connect();
            ShowLEDs(true, 12);
            Ui.Expect(Ui.PickColor(Color.Red));
            Find<Button>("btAssignColor").PerformClick();
            Find<Button>("btLinkAdd").PerformClick();
            ShowLEDs(true, 16);
            Ui.Expect(Ui.PickColor(Color.Blue));
            Find<Button>("btAssignColor").PerformClick();
            Find<Button>("btLinkAdd").PerformClick();
            ListBox group = Find<ListBox>("GroupLinkListBox");
            // Each module is named R with its LED count, then a dash and a running number.
            CollectionAssert.AreEqual(new[] { "R12-1", "R16-2" }, group.Items);
            group.SelectedIndex = 1;
            // Moving the second module up reverses the order, and the group send follows the list,
            // so the 16 blue LEDs go first.
            Find<Button>("btLinkMoveUp").PerformClick();
            CollectionAssert.AreEqual(new[] { "R16-2", "R12-1" }, group.Items);
            int mark = Device.Lines.Length;
            Find<Button>("btGroupSend").PerformClick();
            // (12 + 16) LEDs at 3 bytes each give 84 bytes, starting with R16-2's blue triple
            // 0000FF.
            string sent = "BIN 84 bytes " + string.Concat(Enumerable.Repeat("0000FF", 10)) + "0000";
            Assert.Contains(sent, Device.Since(mark));
            string path = TempFile(".rgb");
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("btLinkSave").PerformClick();
            Ui.Expect(Ui.PickColor(Color.Lime));
            // LED 0 is recoloured after saving, so the reload shows that the file's colours
            // replace what is on the screen.
            LEDs()[0].PerformClick();
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("btLinkOpen").PerformClick();
            CollectionAssert.AreEqual(new[] { "R16-2", "R12-1" }, group.Items);
            ComboBox counts = Find<ComboBox>("comboBox1");
            counts.SelectedIndex = 2;
            // Selecting R12-1 must show its 12 red LEDs, whatever count was picked before.
            group.SelectedIndex = 1;
            Assert.AreEqual(1, group.SelectedIndex);
            Assert.AreEqual(12, LEDs().Length);
            Assert.AreEqual(Color.Red.ToArgb(), LEDs()[0].BackColor.ToArgb());
            counts.SelectedIndex = 2;
            // Count entry 2 gives 24 LEDs here, yet the group send must still send the modules'
            // own 84 bytes.
            Assert.AreEqual(24, LEDs().Length);
            mark = Device.Lines.Length;
            Find<Button>("btGroupSend").PerformClick();
            Assert.Contains(sent, Device.Since(mark));
            Ui.Expect(Ui.Press(DialogResult.Yes));
            // Reset, confirmed with Yes, empties the group, and a refresh on the empty group must
            // not throw.
            Find<Button>("btReset").PerformClick();
            Assert.AreEqual(0, group.Items.Count);
            Find<Button>("btLinkRefresh").PerformClick();
        }

        protected void ChooseResolution(int index)
        {
            ShowTab(3);
            Find<ComboBox>("comboBox_Resolution").SelectedIndex = index;
            Application.DoEvents();
        }

        // The tab page point of a matrix cell.
        protected Point Cell(int col, int row)
        {
            resolutionset r = Page(0).ResolutionInfo;
            // 500 is the grid's left edge, as gridBlocks shows in J16, and PosY is its top; half a
            // grid step more hits the middle of the cell. E.g. with GridSize 8 and PosY 160, cell
            // (2, 3) is at (520, 188).
            return new Point(500 + col * r.GridSize + r.GridSize / 2, r.PosY + row * r.GridSize + r.GridSize / 2);
        }

        protected void Paint(int col, int row, MouseButtons b)
        {
            Point p = Cell(col, row);
            Control page = Find<TabControl>("tabControlMain").SelectedTab;
            Mouse(page, "OnMouseDown", b, p.X, p.Y);
            // Down and up at one point, with no move between them, make a click on a single cell.
            Mouse(page, "OnMouseUp", b, p.X, p.Y);
        }

        [Test]
        public void J16_ResolutionSizesAllPagesAndThePreview()
        {
            ChooseResolution(5);
            // Resolution entry 5 is 64 x 16 and must reach all 7 pages.
            for (int i = 0; i < 7; i++) Assert.AreEqual(new Size(64, 16), new Size(Page(i).ResolutionInfo.Width, Page(i).ResolutionInfo.Height));
            PictureBox preview = Find<PictureBox>("pictureBox_PageA");
            // The preview box is the image plus 2 px each way, 66 x 18 around the 64 x 16 image.
            Assert.AreEqual(new Size(66, 18), preview.Size);
            Assert.AreEqual(new Size(64, 16), preview.Image.Size);
            // 512 x 128 is 64 x 16 cells at 8 px each, with the grid at (500, 160).
            Assert.AreEqual(new Rectangle(500, 160, 512, 128), Ui.Get(form, "gridBlocks"));
            ChooseResolution(1);
            // A cell of the 16 * 16 grid below the 64 * 16 one, black once the grid is redrawn.
            Point cell = Find<TabControl>("tabControlMain").SelectedTab.PointToScreen(Cell(8, 10));
            using (Bitmap shot = ReadScreen(new Rectangle(cell, new Size(1, 1))))
                Assert.AreEqual(Color.Black.ToArgb(), shot.GetPixel(0, 0).ToArgb(), "the grid is not redrawn");
        }

        [Test]
        public void J17_LeftButtonPaintsAndRightButtonClears()
        {
            Connect();
            Assert.AreEqual(Color.Black.ToArgb(), Find<PictureBox>("pb_Color").BackColor.ToArgb());
            ChooseResolution(0);
            PickDrawColour(Color.Lime);
            Paint(2, 3, MouseButtons.Left);
            Paint(4, 3, MouseButtons.Left);
            // xSketchMaker is indexed [column, row], the same order Paint takes.
            Assert.AreEqual(Color.Lime.ToArgb(), Page(0).xSketchMaker[2, 3].ToArgb());
            Paint(2, 3, MouseButtons.Right);
            Assert.AreEqual(Color.Black.ToArgb(), Page(0).xSketchMaker[2, 3].ToArgb());
            // The preview keeps one pixel per cell, so pixel (4, 3) is cell (4, 3), still lime
            // after (2, 3) is cleared.
            Assert.AreEqual(Color.Lime.ToArgb(), ((Bitmap)Find<PictureBox>("pictureBox_PageA").Image).GetPixel(4, 3).ToArgb());
        }

        [Test]
        public void J18_TextImageFollowsTheMouseAndIsStampedWhereClicked()
        {
            ChooseResolution(7);
            Find<TextBox>("textBox_Text2Image").Text = "H";
            int height = ((Bitmap)Ui.Get(form, "BmpCursor")).Height;
            NumericUpDown size = Find<NumericUpDown>("numericUpDown_FontSzie");
            size.Value = 18;
            size.Value = 16;
            // The size goes to 18 and back to 16, and the cursor's height must equal the first
            // one, so the cursor is rebuilt from the current size rather than grown.
            Assert.AreEqual(height, ((Bitmap)Ui.Get(form, "BmpCursor")).Height);
            Control page = Find<TabControl>("tabControlMain").SelectedTab;
            Point p = Cell(30, 30);
            Mouse(page, "OnMouseMove", MouseButtons.None, p.X, p.Y);
            // With the pointer on cell (30, 30) the stamp's left column must be 20.
            Assert.AreEqual(20, ((clsGridPosCR)Ui.Get(form, "ptx")).Col);
            Mouse(page, "OnMouseDown", MouseButtons.Left, p.X, p.Y);
            Color[,] m = Page(0).xSketchMaker;
            // Something must be stamped in columns 20 to 35 and rows 20 to 39, while columns 0 to
            // 19 stay black on all 64 rows; the text box is emptied after stamping.
            Assert.IsTrue(Enumerable.Range(20, 16).Any(c => Enumerable.Range(20, 20).Any(r => m[c, r] != Color.Black)));
            Assert.IsTrue(Enumerable.Range(0, 20).All(c => Enumerable.Range(0, 64).All(r => m[c, r] == Color.Black)));
            Assert.AreEqual("", Find<TextBox>("textBox_Text2Image").Text);
        }

        [Test]
        public void J19_EachPageKeepsItsDrawingAndTheDeviceIsTold()
        {
            Connect();
            ChooseResolution(0);
            PickDrawColour(Color.White);
            Paint(1, 1, MouseButtons.Left);
            int mark = Device.Lines.Length;
            Find<Button>("btPageSet_2").PerformClick();
            // Page button 2 must tell the device ATfc=(1), one less than its number, as in J14.
            Assert.Contains("AT ATfc=(1)", Device.Since(mark));
            Paint(5, 5, MouseButtons.Left);
            Find<Button>("btPageSet_1").PerformClick();
            // Each page keeps its own sketch: the dot at (1, 1) stays on page 0, and the one at
            // (5, 5) went to page 1.
            Assert.AreNotEqual(Color.Black, Page(0).xSketchMaker[1, 1]);
            Assert.AreEqual(Color.Black, Page(0).xSketchMaker[5, 5]);
            Assert.AreNotEqual(Color.Black, Page(1).xSketchMaker[5, 5]);
        }

        [Test]
        public void J20_PageIsSavedAsBmpClearedAndLoadedBack()
        {
            ChooseResolution(1);
            PickDrawColour(Color.Red);
            Paint(2, 5, MouseButtons.Left);
            string path = TempFile(".bmp");
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("button_TxtImageSave").PerformClick();
            // The bmp holds one pixel per cell, so pixel (2, 5) is cell (2, 5).
            using (Bitmap saved = new Bitmap(path)) Assert.AreEqual(Color.Red.ToArgb(), saved.GetPixel(2, 5).ToArgb());
            Ui.Expect(Ui.Press(DialogResult.Yes));
            Find<Button>("button_Fnt_Clear").PerformClick();
            Assert.AreEqual(Color.Black, Page(0).xSketchMaker[2, 5]);
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("button_TxtImageLoad").PerformClick();
            Assert.AreEqual(Color.Red.ToArgb(), Page(0).xSketchMaker[2, 5].ToArgb());
            // (5, 2) staying black shows that loading does not swap columns and rows.
            Assert.AreEqual(Color.Black.ToArgb(), Page(0).xSketchMaker[5, 2].ToArgb());
        }

        [Test]
        public void J21_PageIsSentThenShown()
        {
            Connect();
            ChooseResolution(0);
            PickDrawColour(Color.White);
            Paint(0, 0, MouseButtons.Left);
            int mark = Device.Lines.Length;
            Find<Button>("button_ImageSend").PerformClick();
            string[] got = Device.Since(mark, 2);
            // At 3 bytes a cell, 192 bytes cover 64 cells. The white cell (0, 0) comes first as
            // FFFFFF and its black neighbour as 000000, and ATfe=() follows so the device shows
            // the page.
            StringAssert.StartsWith("BIN 192 bytes FFFFFF000000", got[0]);
            Assert.AreEqual("AT ATfe=()", got[1]);
        }

        [Test]
        public void J22_PageBytesAreShownAsACArray()
        {
            ChooseResolution(0);
            Paint(0, 0, MouseButtons.Left);
            Find<Button>("buttonShowContent").PerformClick();
            FormContent content = Application.OpenForms.OfType<FormContent>().Single();
            // The 192 page bytes appear as a C array of 0x.. entries, with CR LF after the opening
            // brace.
            StringAssert.StartsWith(" Matrix[192] = {\r\n0xFF,0xFF,0xFF,0x00,", Ui.Find<TextBox>(content, "textBox_Content").Text);
        }

        [Test]
        public void J23_SinglePageAnimationStopAndBrightness()
        {
            Connect();
            ChooseResolution(0);
            int mark = Device.Lines.Length;
            Find<ComboBox>("SinglePageAnimation").SelectedIndex = 2;
            Find<Button>("StopSingleAnimation").PerformClick();
            Find<GroupBox>("groupBox2").Controls.OfType<TrackBar>().Single().Value = 1;
            // Entry 2 must send ATfd=(2), stop must send ATfd=(0) and set the combo back to entry
            // 0, and brightness 1 must send ATf2=(6).
            CollectionAssert.AreEqual(new[] { "AT ATfd=(2)", "AT ATfd=(0)", "AT ATf2=(6)" }, Device.Since(mark, 3));
            Assert.AreEqual(0, Find<ComboBox>("SinglePageAnimation").SelectedIndex);
        }

        [Test]
        public void J24_MatrixTabAsksTheResolutionAndRestoresTheLastWork()
        {
            Connect();
            int mark = Device.Lines.Length;
            Find<TabControl>("tabControlMain").SelectedIndex = 3;
            // Opening the matrix tab asks the device with ATfa=(), the next line must give 64 x
            // 32, and the combo then shows it.
            CollectionAssert.AreEqual(new[] { "AT ATfa=()", "RES 64 x 32" }, Device.Since(mark, 2).Take(2));
            Assert.AreEqual("64 * 32", Find<ComboBox>("comboBox_Resolution").Text);
            PickDrawColour(Color.White);
            Paint(7, 9, MouseButtons.Left);
            form.Close();
            OpenForm();
            Connect();
            Find<TabControl>("tabControlMain").SelectedIndex = 3;
            Assert.AreEqual("64 * 32", Find<ComboBox>("comboBox_Resolution").Text);
            // The cell drawn before the restart is back, so the last work is kept across starts.
            Assert.AreNotEqual(Color.Black.ToArgb(), Page(0).xSketchMaker[7, 9].ToArgb());
        }

        [Test]
        public void J03_PortThatCannotBeOpenedShowsAnErrorBoxNamingIt()
        {
            ComboBox ports = Find<ComboBox>("comboBox_UartPort");
            // A port name that does not exist is added and chosen, so Connect fails on open.
            ports.SelectedIndex = ports.Items.Add("Serial Port (/dev/ttyUSB_none)");
            Ui.Expect(Ui.Press(DialogResult.OK));
            Find<Button>("button_Connect").PerformClick();
            StringAssert.StartsWith("Connection Error|The port /dev/ttyUSB_none cannot be opened: ", Ui.Seen.Single());
            // After the failure Connect stays enabled for another try.
            Assert.IsTrue(Find<Button>("button_Connect").Enabled);
        }

        [Test]
        public void J08_WaitImageAndUnknownCodes()
        {
            Connect();
            Ui.Call(form, "CmdTransX", "@W100");
            Assert.AreEqual("Waited 100 ms", LastLog());
            Ui.Call(form, "CmdTransX", "@Q");
            Assert.AreEqual("Unknown @ code", LastLog());
            Ui.Call(form, "CmdTransX", "@L/no/such/rgb.bmp");
            Assert.AreEqual("Image file not found [ /no/such/rgb.bmp ]", LastLog());
            string image = TempFile("rgb.png");
            Bitmap bmp = new Bitmap(8, 2);
            bmp.SetPixel(0, 0, Color.Red);
            bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            int mark = Device.Lines.Length;
            Ui.Call(form, "CmdTransX", "@L" + image);
            // 8 x 2 pixels at 3 bytes each give 48 bytes.
            StringAssert.StartsWith("BIN 48 bytes", Device.Since(mark)[0]);
            Assert.AreEqual("Image sent and answered", LastLog());
        }

        [Test]
        public void J09_NoCheckedRowWarnsAndCancelStopsALoop()
        {
            Connect();
            ShowTab(1);
            SetRows("-ATfd=(1)");
            Ui.Expect(Ui.Press(DialogResult.OK));
            Find<Button>("button_SendAll").PerformClick();
            // With no row checked nothing may be sent, and a warning is shown instead.
            Assert.AreEqual("Send All|No row is checked. Check the rows to send first.", Ui.Seen.Single());
            SetRows("ATfd=(4)");
            // Loop mode keeps resending until Cancel is pressed, after which Send All must be
            // enabled again.
            Find<CheckBox>("checkBox_LoopSend").Checked = true;
            int mark = Device.Lines.Length;
            Ui.Expect(Ui.Press(DialogResult.OK));
            Find<Button>("button_SendAll").PerformClick();
            Device.Since(mark, 3);
            Find<Button>("button_CancelBatchSend").PerformClick();
            Assert.IsTrue(Ui.Pump(() => Ui.Pending == 0));
            Assert.AreEqual("Batch Send|The batch send was cancelled.", Ui.Seen.Single());
            Assert.IsTrue(Find<Button>("button_SendAll").Enabled);
        }

        [Test]
        public void J15_ForeignFileIsRefusedAndModulesAreRemoved()
        {
            ShowLEDs(true, 12);
            Find<Button>("btLinkAdd").PerformClick();
            ShowLEDs(true, 12);
            Find<Button>("btLinkAdd").PerformClick();
            ListBox group = Find<ListBox>("GroupLinkListBox");
            group.SelectedIndex = 0;
            Ui.Expect(Ui.Press(DialogResult.Yes));
            Find<Button>("btLinkRemove").PerformClick();
            // Removing R12-1 leaves R12-2 under its own number; numbers are not reused.
            CollectionAssert.AreEqual(new[] { "R12-2" }, group.Items);
            string path = TempFile(".rgb");
            // A file whose APPLICATION entry names another program must be refused, leaving the
            // group as it was.
            File.WriteAllText(path, "[CONFIG]\nAPPLICATION=OTHER\nDEVICES=0\n");
            Ui.Expect(Ui.PickFile(path), Ui.Press(DialogResult.OK));
            Find<Button>("btLinkOpen").PerformClick();
            Assert.AreEqual("File Error|This file does not match the format of EzDisplayRGB", Ui.Seen[1]);
            CollectionAssert.AreEqual(new[] { "R12-2" }, group.Items);
            // An opened module's number is not given to the next one added.
            File.WriteAllText(path, "[CONFIG]\nAPPLICATION=LUMEXEZDISPLAYRGB\nDEVICES=1\n00=R12-3\n[R12-3]\nHEX=" + new string('0', 72) + "\n");
            Ui.Expect(Ui.PickFile(path));
            Find<Button>("btLinkOpen").PerformClick();
            Find<Button>("btLinkAdd").PerformClick();
            CollectionAssert.AreEqual(new[] { "R12-3", "R12-4" }, group.Items);
        }

        [Test]
        public void J21_SendingWithoutAConnectionShowsAnError()
        {
            ChooseResolution(0);
            Ui.Expect(Ui.Press(DialogResult.OK));
            Find<Button>("button_ImageSend").PerformClick();
            // Sending a page while not connected must show an error box instead of sending.
            Assert.AreEqual("Send Page|The device is not connected. Connect to it first.", Ui.Seen.Single());
        }
    }
}
