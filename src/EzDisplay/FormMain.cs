using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Timers;
using Utility;
using System.Runtime.InteropServices;
using System.Management;
namespace EzDisplay
{
	public partial class FormMain : Form
    {
        /// <summary>
        /// Radio Button ga invironment (Use for Ring and Strings)
        /// </summary>
        char vLedArrayMode = 'R';
        string CurrentSelectKey = string.Empty;
        string LastSelectKey = string.Empty;
        public class clsLEDModule
        {
            public char mode;
            public Color[] LEDs;
        };

        private Dictionary<string, clsLEDModule> LEDGroups;
        private int _LanguageIndex = -1;

        public enum enumModuleType
        {
            EMT_None = 0,
            EMT_String,
            EMT_Ring
        }
        /// <summary>
        /// The Constructor of class
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            LEDGroups = new Dictionary<string, clsLEDModule>();

            Program.myRegistry = new EzRegistry("Tons", "EzDisplay");

            myPages = new GraphPageContent[_TotalPages];
            for (byte i = 0; i < _TotalPages; i++)
			{
				myPages[i] = new GraphPageContent(i,false,0,ResolutionMatrix[0]);
			}
			_SystemEnvDir = System.IO.Directory.GetCurrentDirectory();
            _lastWorkPath = _SystemEnvDir;
			_fontSize = Convert.ToInt32(numericUpDown_FontSzie.Value);
            _fmFontSize = 24;
        }


        #region Class Variables
#if configRunningTestMode
		const bool configRunningTestMode = true;
#else
		const bool configRunningTestMode = false;
#endif
		#endregion
		#region Class Variables
		ResourceManager rm = new ResourceManager(typeof(FormMain));
		string msg = string.Empty;
		string imageFileExtension = "urm";
		int ClockSendingPeriod = 1000;
        private string GetRscString(string name)
        {
			return rm.GetString(name, Thread.CurrentThread.CurrentUICulture);
        }
		Color UsedColor = Color.White;
		Pen spen = new Pen(Color.DarkGray);
		Pen bpen = new Pen(Color.Black);
        Pen bluePen = new Pen(Color.Blue, 2f);
        Brush bbgc = new SolidBrush(Color.Black);
		Brush rbru = new SolidBrush(Color.White);
        Brush redbru = new SolidBrush(Color.Red);
        Brush whitebru = new SolidBrush(Color.White);
        Brush wbru = new SolidBrush(Color.Black);
		Size _BoxSize;
		Size _GraphicSize;
		bool _CancelBatch;
		bool _bSendChangeGraphicsCode;
        string _fontName;
        int	_fontNameIndexDefault;
		int	_fontSize;
        int	_fmFontSize;
		FontStyle _fontStyle;
		PixelFormat _ImageColorFormat;
		Rectangle invalidateRect = new Rectangle(_FontMatrixGridZeroPointX, _FontMatrixGridZeroPointY, 576, 576);
		Bitmap _GraphicForWorking;
        string _lastWorkPath;
        string _SystemEnvDir;
		string _pathWorkingGraph ;
		bool bMovinTextImage = false;
		bool bHandSketch = false;
        bool _bMultiLineOfTextString;

		HScrollBar theScrollBar;
		int iSlidePosition = 0;
		Label theLabel;
		Utility.Comm_UART_Module uart;
        structFontMakerInfo[] xFontMaker;
        structFontMakerInfo[] xSketchMaker;
		const int _DrawGridMatrixHeightMax = 64;
		const int _DrawGridMatrixWidthMax = 256;
		const int _TotalPages = 7;
		const int _DrawGridMatrixZeroPointX1 = 500;
		Cursor CursorDrawString;
		Bitmap BitmapOfPageA;
		Button[] btMode;
		Button btLastMode, btCurrentMode;
		Button rbLastMode, rbCurrentMode;
        GraphPageContent[] myPages;
		Button   btCurrentPage, btLastPage;
        Button rbCurrentPage, rbLastPage;
		Rectangle gridBlocks;

		byte CurrentPageNo, LastPageNo;
		int dtModeResolutionX, dtModeResolutionY;
		Rectangle invRect;
		static resolutionset[] ResolutionMatrix = {
										new resolutionset( 8,  8, 25, 150, true,  920, 7, false, 0, 0),
										new resolutionset(16, 16, 25, 150, true,  920, 7, false, 0, 0),
										new resolutionset(32,  8, 16,  80, true,  920, 7, false, 0, 0),
										new resolutionset(32, 16, 16,  80, true,  920, 7, false, 0, 0),
										new resolutionset(32, 32, 16,  80, true,  920, 7, false, 0, 0),
										new resolutionset(64, 16,  8, 160, true,  920, 7, false, 0, 0),
										new resolutionset(64, 32,  8, 120, true,  920, 7, false, 0, 0),
										new resolutionset(64, 64,  8,  80, true,  920, 7, false, 0, 0)
			                        };

		bool bGraphModeCatched = false;

		int _CurrentRow;
		bool bShouldSendF601;
		bool bShouldLoadLast;
		TrackBar brightnessBar;
		Label BrightnessbarText;
		Label SingleAniSpeed;
		Label MultiAniSpeed;
		Label MultiPageInterval;
		NumericUpDown ncSingleAniSpeed;
		NumericUpDown ncMultiAniSpeed;
		NumericUpDown ncMultiPageInterval;
		Button[] btPagePtr;
		Button[] rbPagePtr;
		System.Timers.Timer TimerSync;
		IntPtr meHandle;
		bool _DoReDrawGridDots;
		bool bShouldGrid;
		bool _bStartFont;
		Rectangle actRect;
		Size fontAreaSize;
		byte[] binFontsData;
		Bitmap fontBmp;
		Bitmap BmpCursor;
		bool bImageReadyForPlace;
		bool bShouldSaveTemp;
		Button[] btLEDs;
		int vLEDCount;
		Point ptStart;
		Point ptEnd;
		Rectangle selectZone;
		Rectangle InvalidateZone;
		bool bSelBegin;
		int GroupCount;
		bool _bStartDrawDot;
		int oldPlacePosX;
		int oldPlacePosY;
		int fntoldPlacePosX;
		int fntoldPlacePosY;
		clsGridPosCR ptx;
		clsGridPosCR fntptx;
		#endregion
		#region Declear of delegate

        public delegate bool dgGetLVItemsCheck(int i);
        public delegate int dgGetLVItemsCount();
        public delegate string dgGetLVItemText(int i);
        public delegate void dgAddLogLVItem(ListViewItem item);
        public delegate void dgSetStripText(String txt);
        public delegate void dgEndProcess();

        public dgAddLogLVItem xfAddLogLVItem;
        public dgEndProcess xfEndProcess;
        public dgGetLVItemsCheck xfGetLVItemsCheck;
        public dgGetLVItemsCount xfGetLVItemsCount;
        public dgGetLVItemText xfGetLVItemText;
        public dgSetStripText xfSetStripText;
		private void fBatchSendProcess()
		{
            string cmdTxt;
			int maxCount = (int)Invoke(xfGetLVItemsCount);
			do
			{
				for (int i = 0; i < maxCount; i++)
				{
                    if ((bool)Invoke(this.xfGetLVItemsCheck,i))
					{
						cmdTxt = (string)Invoke(xfGetLVItemText,i);
						if (cmdTxt.Length > 0)
						{
							CmdTransX(cmdTxt);
							Thread.Sleep(0);
							Thread.Sleep(Convert.ToInt16(Invoke(new Func<decimal>(() => numericUpDown_BatchSendDelay.Value))));
						}
					}
                    Thread.Sleep(0);
					if (_CancelBatch) break;
				}
                Thread.Sleep(0);
			} while (!_CancelBatch && (bool)Invoke(new Func<bool>(() => checkBox_LoopSend.Checked)));
            Invoke(xfEndProcess);
			if (_CancelBatch) MessageBox.Show(GetRscString("MessageBox_cancelbatch"), GetRscString("MessageBox_cancelbatch_title"));
			else MessageBox.Show(GetRscString("MessageBox_cancelbatch2"), GetRscString("MessageBox_cancelbatch_title")); 
		}
		private bool _fGetLVItemsCheck(int i)
		{
            return listView_TextCommandList.Items[i].Checked;
		}
		private int _fGetLVItemsCount()
		{
            return listView_TextCommandList.Items.Count;
		}

		private string _fGetLVItemText(int i)
		{
            return listView_TextCommandList.Items[i].SubItems[1].Text;
		}
        private void _fAddLogLVItem(ListViewItem item)
        {
			listView_CommHistory.Items.Add(item);
			listView_CommHistory.EnsureVisible(listView_CommHistory.Items.Count - 1);
			if (listView_CommHistory.Items.Count > 1024)
			{
				listView_CommHistory.Items.RemoveAt(0);
			}
        }
		private void _fSetStripText(string txt)
		{
			toolStripStatusLabel.Text = txt;
		}
        private void _fEndProcess()
        {
			button_SendAll.Enabled = true;
			button_CancelBatchSend.Enabled = false;
 			listView_TextCommandList.Enabled = true;

        }
        #endregion
        

		#region Save Log
		private void SaveCommLog(String data)
		{
            ListViewItem li = new ListViewItem((listView_CommHistory.Items.Count+1).ToString());
            li.SubItems.Add(DateTime.Now.ToString());
            li.SubItems.Add("Out");
			li.SubItems.Add(data);
			if (listView_CommHistory.InvokeRequired)
			{
				Invoke(xfAddLogLVItem, li);
				Invoke(xfSetStripText, data);
			}
            else
            {
				_fAddLogLVItem(li);
                _fSetStripText(data);
            }
        }
		#endregion
		#region Manipulate ListView and Controls
		private void AddExtraLine(bool setFocus = false)
		{
			int i;
            ListViewItem li = new ListViewItem((listView_TextCommandList.Items.Count + 1).ToString());
            li.SubItems.Add("");
			listView_TextCommandList.Items.Add(li);
			i = listView_TextCommandList.Items.Count;
			listView_TextCommandList.Refresh();
            toolStripStatusLabel.Text = "There are " + listView_TextCommandList.Items.Count.ToString() + " Commands";

            //button
			Button butt = new Button();
            butt.TabIndex = i;
			butt.Font = this.Font;
			butt.Text = "T";
            this.toolTip_Hint.SetToolTip(butt, "Push to Send");
			listView_TextCommandList.AddEmbeddedControl(butt, 2, butt.TabIndex - 1);
            butt.Click += new EventHandler(this.sendBtn_Click);

            //textbox
			TextBox txt = new TextBox();
            txt.TabIndex = i;
            this.toolTip_Hint.SetToolTip(txt, "Edit Commnad here");
            txt.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_OnEnter);
            txt.Leave += new EventHandler(txtBox_OnLeaveFocus);
            txt.TextChanged += new EventHandler(txtBox_OnTextChanged);
            txt.GotFocus += new EventHandler(txtBox_OnEnter);
			listView_TextCommandList.AddEmbeddedControl(txt, 1, txt.TabIndex - 1);
			listView_TextCommandList.Refresh();
            if (setFocus)
            {
                txt.BringToFront();
                txt.Focus();
            }
		}
		private void DeleteLine()
		{
			int i;
			if (listView_TextCommandList.Items.Count == 0) return;

            for (i = _CurrentRow; i < listView_TextCommandList.Items.Count - 1; i++)
            {
                listView_TextCommandList.Items[i].Checked = listView_TextCommandList.Items[i + 1].Checked;
                listView_TextCommandList.Items[i].SubItems[1].Text = listView_TextCommandList.Items[i + 1].SubItems[1].Text;
                listView_TextCommandList.GetEmbeddedControl(1, i).TabIndex = i+1;
                listView_TextCommandList.GetEmbeddedControl(2, i).TabIndex = i+1;
                ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, i)).Text = listView_TextCommandList.Items[i].SubItems[1].Text;
            }
			int ri = listView_TextCommandList.Items.Count;
            Control ctrl;
			ctrl = listView_TextCommandList.GetEmbeddedControl(1, ri - 1);
			listView_TextCommandList.RemoveEmbeddedControl(ctrl);
			ctrl = listView_TextCommandList.GetEmbeddedControl(2, ri - 1);
			listView_TextCommandList.RemoveEmbeddedControl(ctrl);
			listView_TextCommandList.Items.RemoveAt(ri - 1);
			if (_CurrentRow >= ri - 1) _CurrentRow = ri - 2;
			listView_TextCommandList.Refresh();
		}
        private void txtBox_OnEnter(object sender, EventArgs e)
        {
            _CurrentRow = ((TextBox)sender).TabIndex - 1;
        }
        private void txtBox_OnEnter(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (e.KeyCode == Keys.Return)
            {
                listView_TextCommandList.Items[box.TabIndex - 1].SubItems[1].Text = box.Text;
                if (listView_TextCommandList.Items.Count == box.TabIndex)
                {
                    AddExtraLine(true);
                }
                else
                {
                    ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, box.TabIndex)).Focus();
                }
            }
        }
        private void txtBox_OnLeaveFocus(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            listView_TextCommandList.Items[box.TabIndex - 1].SubItems[1].Text = box.Text;
        }
        private void txtBox_OnTextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            string content = box.Text;
            if (content == "@L" || content == "@l")
            {
                OpenFileDialog loadFileDlg = new OpenFileDialog();
                loadFileDlg.InitialDirectory = _lastWorkPath;
                loadFileDlg.CheckPathExists = true;
                loadFileDlg.CheckFileExists = true;
                if (loadFileDlg.ShowDialog() == DialogResult.OK)
                {
                    box.Text = "@L" + loadFileDlg.FileName;
                    _lastWorkPath = loadFileDlg.FileName.Substring(0, loadFileDlg.FileName.LastIndexOf('\\') + 1);
                }
                else
                {
                    box.Text = string.Empty;
                }
            }
        }
        private void SetContentToLastLine(string data)
        {
            int last = listView_TextCommandList.Items.Count - 1;
            listView_TextCommandList.Items[last].SubItems[1].Text = data;
            ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, last)).Text = data;
        }
        private void InsertExtraLine(bool setFocus = false)
		{
			int i;
            ListViewItem li = new ListViewItem((listView_TextCommandList.Items.Count+1).ToString());
			li.SubItems.Add("");
			listView_TextCommandList.Items.Add(li);
			i = listView_TextCommandList.Items.Count;
			toolStripStatusLabel.Text = "There are " + listView_TextCommandList.Items.Count.ToString() + " Commands";

            //textbox
			TextBox txt = new TextBox();
            txt.TabIndex = i;
            this.toolTip_Hint.SetToolTip(txt, "Edit Commnad here");
            txt.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_OnEnter);
            txt.Leave += new EventHandler(txtBox_OnLeaveFocus);
            txt.TextChanged += new EventHandler(txtBox_OnTextChanged);
            txt.GotFocus += new EventHandler(txtBox_OnEnter);
            listView_TextCommandList.AddEmbeddedControl(txt, 1, txt.TabIndex - 1);
            //button
            Button butt = new Button();
            butt.TabIndex = i;
            butt.Font = this.Font;
            butt.Text = "T";
            this.toolTip_Hint.SetToolTip(butt, "Push to Send");
            listView_TextCommandList.AddEmbeddedControl(butt, 2, butt.TabIndex - 1);
            butt.Click += new EventHandler(this.sendBtn_Click);
            
 
            int j;
            for (j = listView_TextCommandList.Items.Count - 1; j > _CurrentRow+1; j--)
            {
                listView_TextCommandList.Items[j].Checked = listView_TextCommandList.Items[j-1].Checked;
                listView_TextCommandList.Items[j].SubItems[1].Text = listView_TextCommandList.Items[j-1].SubItems[1].Text;
                ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, j)).Text = listView_TextCommandList.Items[j].SubItems[1].Text;
            }
            ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, j)).Text = listView_TextCommandList.Items[j].SubItems[1].Text = "";
            listView_TextCommandList.Items[j].Checked = false;
			listView_TextCommandList.Refresh();
			if (setFocus)
			{
                ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, _CurrentRow + 1)).BringToFront();
                ((TextBox)listView_TextCommandList.GetEmbeddedControl(1, _CurrentRow + 1)).Focus();			
            }
		}
		#endregion
		#region Send functions
		private void CmdTransX(string cmdTxt)
		{
			int i;
			string textTemp, headerCode;
			Image newImage = null;
			Bitmap newImage2 = null;
			Bitmap newBitmap = null;
			Bitmap newImage3 = null;
			byte[] xArray;
			bool bToAir = false;
			if (cmdTxt[0] == '@')
			{
				textTemp = string.Empty;
				bToAir = false;
				headerCode = cmdTxt.Substring(2);
				switch (cmdTxt[1])
				{
				case 'L':
				case 'l':
					Thread.Sleep(0);
					if (headerCode.LastIndexOf("rgb") >= 0)
					{
						if (File.Exists(headerCode))
						{
							try
							{
								newImage = Image.FromFile(headerCode);
							}
							catch (Exception)
							{
								newImage = null;
								textTemp = GetRscString("Message_savecommlog3");
							}
							if (newImage != null)
							{
								newImage2 = (Bitmap)newImage;
								if (newImage.PixelFormat != PixelFormat.Format24bppRgb)	newBitmap = exTools.ConvertBitmapFormat(newImage2, PixelFormat.Format24bppRgb );
								else newBitmap = newImage2;
								newBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);

								if (_ImageColorFormat != PixelFormat.Format24bppRgb)	newImage3 = exTools.ConvertBitmapFormat(newBitmap, PixelFormat.Format24bppRgb);
								else newImage3 = newBitmap;

								xArray = exTools.GetByteArrayFromImage(newImage3, ImageFormat.Bmp);
								i = (int)exTools.fGetValueFromBytes(xArray, 10, 4);
								if (!bToAir) exTools.fXOR(ref xArray, i, -1, 255);
								if (uart != null && uart.SendBinary(xArray, i, xArray.Length - i))
								{
									if (CheckForResponse(true, 69, 5000)) textTemp = GetRscString("Message_savecommlog4");
									else textTemp = GetRscString("Message_savecommlog5");
								}
								else textTemp = GetRscString("Message_savecommlog6");
								xArray = null;
								if (newImage3 != newBitmap) newImage3.Dispose();
								if (newBitmap != newImage2) newBitmap.Dispose();
								newImage.Dispose();
							}
						}
						else textTemp = GetRscString("Message_savecommlog7") + " [ " + headerCode + " ]";
					}
					break;
				case 'W':
				case 'w':
					Thread.Sleep(0);
					Thread.Sleep(Convert.ToInt16(headerCode));
					textTemp = GetRscString("Message_savecommlog8") + " " + headerCode + GetRscString("Message_savecommlog9");
					break;
				default:
					textTemp = GetRscString("Message_savecommlog10");
					break;
				}				
			}
			else
			{
				if (uart != null && uart.SendText(cmdTxt))
				{
					if (CheckForResponse(true, 69, 5000)) textTemp = GetRscString("Message_savecommlog11") + cmdTxt;
					else textTemp = GetRscString("Message_savecommlog12") + cmdTxt;
				}
				else textTemp = GetRscString("Message_savecommlog13") + cmdTxt;
			}
			SaveCommLog(textTemp);
            newImage3 = null;
			newImage2 = null;
			newBitmap = null;
		}
		private void button_Clear_Click(object sender, EventArgs e)
		{
			textBox_Path.Text = "";
			ClearContent();
			listView_TextCommandList.Refresh();
		}
		private void button_Append_Click(object sender, EventArgs e)
		{
			AddExtraLine(true);
		}
        private void button_Insert_Click(object sender, EventArgs e)
		{
			InsertExtraLine(true);
        }
		private void button_Delete_Click(object sender, EventArgs e)
		{
			DeleteLine();
		}
		private void button_Load_Click(object sender, EventArgs e)
		{
			OpenFileDialog loadFileDlg = new OpenFileDialog();
			loadFileDlg.InitialDirectory = _lastWorkPath;
			loadFileDlg.CheckPathExists = true;
			loadFileDlg.CheckFileExists = true;
			loadFileDlg.Filter = "urCommand data files (*.urc)|*.urc";
			loadFileDlg.FilterIndex = 1;
            loadFileDlg.DefaultExt = "urc";
			if (loadFileDlg.ShowDialog() == DialogResult.OK)
			{
				textBox_Path.Text = loadFileDlg.FileName;
                _lastWorkPath = loadFileDlg.FileName.Substring(0,loadFileDlg.FileName.LastIndexOf('\\') + 1);
                loadRecord(loadFileDlg.FileName);
			}
			listView_TextCommandList.Refresh();
		}
		private void button_Save_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = _lastWorkPath;
			saveFileDialog.AddExtension = true;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.Filter = "urCommand data files (*.urc)|*.urc";
			saveFileDialog.FilterIndex = 1;
            saveFileDialog.DefaultExt = "urc";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				textBox_Path.Text = saveFileDialog.FileName;
                _lastWorkPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf('\\') + 1);
                saveRecord(saveFileDialog.FileName);
			}
		}
		private void button_SendAll_Click(object sender, EventArgs e)
		{
			int i=0;
			for (int c = 0; c < listView_TextCommandList.Items.Count; c++)
			{
				if (listView_TextCommandList.Items[c].Checked)
				{
					i = 1;
					break;
				}
			}
			if (i == 0)
			{
				MessageBox.Show(GetRscString("Messagebox_Selectall"),
					GetRscString("Messagebox_Selectall_Title"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			button_CancelBatchSend.Enabled = true;
			listView_TextCommandList.Enabled = false;
			button_SendAll.Enabled = false;
			_CancelBatch = false;
			try
			{
				Thread t = new Thread(new ThreadStart(fBatchSendProcess));
				t.Start();
                SaveCommLog(GetRscString("Message_savecommlog"));
            }
			catch (System.Exception)
			{
                SaveCommLog(GetRscString("Message_savecommlog2"));
                button_SendAll.Enabled = true;
			}
		}

        private void button_CancelBatchSend_Click(object sender, EventArgs e)
        {
			_CancelBatch = true;
            button_CancelBatchSend.Enabled = false;
        }
		#endregion
        #region System Functions
        private void ClearContent()
		{
            TextBox box;
            Button butt;
			for (int i = 0; i < listView_TextCommandList.Items.Count; i++)
			{
                box = (TextBox)listView_TextCommandList.GetEmbeddedControl(1,i);
                if (box != null) listView_TextCommandList.RemoveEmbeddedControl(box);
                butt = (Button)listView_TextCommandList.GetEmbeddedControl(2, i);
                if (butt != null) listView_TextCommandList.RemoveEmbeddedControl(butt);
			}
			listView_TextCommandList.Items.Clear();
		}
		/// <summary>
		/// Sync this command file Content back to UI on the screen.
		/// </summary>
		/// <param name="filename">from this file.</param>
		private void loadRecord(String filename)
		{
			ClearContent();
			string cmd;
			int iTotalCount;
			WinINI ini = new WinINI();
			ini.Open(filename);
			iTotalCount = Convert.ToInt16(ini.GetKey("Status", "Counts", "*"));
            this.SuspendLayout();
			for (int i = 0; i < iTotalCount; i++)
			{
				AddExtraLine(false);
				cmd = ini.GetKey("Commands", "cmd" + (i), "");
				listView_TextCommandList.Items[i].SubItems[1].Text = cmd;
                listView_TextCommandList.GetEmbeddedControl(1, i).Text = cmd;
				listView_TextCommandList.Items[i].Checked = ini.GetBool("Checked", "cmd" + (i), false);
			}
			numericUpDown_BatchSendDelay.Value = ini.GetInt("Config", "Delay", 5);
			checkBox_LoopSend.Checked = ini.GetBool("Config", "Loop", false);
            this.ResumeLayout();
        }
		/// <summary>
		/// Save this Content to File.
		/// </summary>
		/// <param name="filename">to this file.</param>
		private void saveRecord(String filename)
		{
			WinINI ini = new WinINI();
			ini.Open(filename);
			ini.WriteKey("Status", "Counts", listView_TextCommandList.Items.Count.ToString());
			for (int i = 0; i < listView_TextCommandList.Items.Count; i++)
			{
				ini.WriteKey("Commands", "cmd" + (i), listView_TextCommandList.Items[i].SubItems[1].Text);
				ini.WriteBool("Checked", "cmd" + (i), listView_TextCommandList.Items[i].Checked);
			}
			ini.WriteInt("Config", "Delay", Convert.ToInt32(numericUpDown_BatchSendDelay.Value));
			ini.WriteBool("Config", "Loop", checkBox_LoopSend.Checked);
			ini.Flush();
		}
		private void saveGraphImage(string path)
		{
			_GraphicForWorking.Save(path);
		}
		#endregion

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            int detectResult = 0;
            bool bIsRgbDevice = false;
            byte[] response = new byte[8];
            string resolutionText;
            bool bRestoreLastWork = false;
            int lastWidth = 0;
            int lastHeight = 0;
            int lastResIndex = 0;
            if (tabControlMain.SelectedIndex == -1) return;
            if (tabControlMain.SelectedIndex == 1)
            {
                if (listView_TextCommandList.Items.Count == 0) AddExtraLine(false);
                listView_TextCommandList.Items[listView_TextCommandList.Items.Count - 1].Focused = true;
                listView_TextCommandList.GetEmbeddedControl(1, listView_TextCommandList.Items.Count - 1).Select();
            }
            else if (tabControlMain.SelectedIndex == 3)
            {
                _DoReDrawGridDots = true;
                if (!bGraphModeCatched && bShouldLoadLast && uart != null)
                {
                    lastWidth = Program.myRegistry.GetInt("LED_SETTING", "WIDTH", 0);
                    lastHeight = Program.myRegistry.GetInt("LED_SETTING", "HEIGHT", 0);
                    lastResIndex = Program.myRegistry.GetInt("LED_SETTING", "RESINDEX", 0);
                    Program.myRegistry.GetBool("LED_SETTING", "COLORMODE", false);
                    if (RequestResolution(ref response))
                    {
                        bIsRgbDevice = response[0] == 2;
                        if (!bIsRgbDevice)
                        {
                            MessageBox.Show("The Device is not RGB device ! Please use the correct device or App !", "Device Error");
                            return;
                        }
                        Thread.Sleep(0);
                        Thread.Sleep(10);
                        dtModeResolutionX = response[1] * _DrawGridMatrixWidthMax + response[2];
                        dtModeResolutionY = response[3] * _DrawGridMatrixWidthMax + response[4];
                        resolutionText = string.Format("{0} * {1}", dtModeResolutionX, dtModeResolutionY);
                        for (int j = 0; j < comboBox_Resolution.Items.Count; j++)
                        {
                            if ((string)comboBox_Resolution.Items[j] == resolutionText)
                            {
                                comboBox_Resolution.SelectedIndex = j;
                                Thread.Sleep(0);
                                Thread.Sleep(10);
                                break;
                            }
                        }
                        if (dtModeResolutionX == 0 || dtModeResolutionY == 0 || comboBox_Resolution.SelectedIndex == -1)
                        {
                            detectResult = 1;
                            MessageBox.Show(GetRscString("MessageBox_resolution"), GetRscString("MessageBox_resolution_title"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            bRestoreLastWork = true;
                        }
                        else
                        {
                            _bSendChangeGraphicsCode = false;
                            detectResult = 2;
                            _ImageColorFormat = bIsRgbDevice ? PixelFormat.Format8bppIndexed : PixelFormat.Format1bppIndexed;
                            bGraphModeCatched = true;
                        }
                    }
                    _bSendChangeGraphicsCode = true;
                    if (detectResult == 0)
                    {
                        MessageBox.Show(GetRscString("MessageBox_resolutionError"), GetRscString("MessageBox_resolutionError_title"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bRestoreLastWork = true;
                    }
                    if (detectResult == 2 && dtModeResolutionX == lastWidth && dtModeResolutionY == lastHeight)
                    {
                        bRestoreLastWork = true;
                    }
                }
            }
            if (bShouldSendF601)
            {
                byte[] xArray = new byte[4];
                bShouldSendF601 = false;
                xArray[0] = 0xF6;
                xArray[1] = 0x01;
                string result;
                if (uart.SendBinary(xArray, 0, 2))
                {
                    if (CheckForResponse(true, 69, 5000)) result = GetRscString("Message_savecommlog11") + " 0xf601";
                    else result = GetRscString("Message_savecommlog12") + " 0xf601";
                }
                else result = GetRscString("Message_savecommlog13") + " 0xf601";
                SaveCommLog(result);
            }
            if (bRestoreLastWork)
            {
                Thread.Sleep(0);
                Thread.Sleep(10);
                comboBox_Resolution.SelectedIndex = lastResIndex;
                Thread.Sleep(0);
                Thread.Sleep(10);
                for (int n = 0; n < _TotalPages; n++)
                {
                    byte[] bank = Program.myRegistry.GetHex("LASTWORK", "BANK_" + n.ToString(), "0000");
                    if (bank.Length > _DrawGridMatrixWidthMax) myPages[n].SetDataToMatrix(bank, false);
                }
                CurrentPageNo = 0;
                tabPage2.Invalidate();
                BuildNewPictureBox();
                bShouldLoadLast = false;
            }
            if (TimerSync != null) TimerSync.Stop();
        }

        private void listViewDeviceCommandsTable_DoubleClick(object sender, EventArgs e)
        {
			AddExtraLine();
            SetContentToLastLine(listViewDeviceCommandsTable.Items[listViewDeviceCommandsTable.SelectedIndices[0]].SubItems[2].Text);
            toolStripStatusLabel.Text = "The Command [ " + listViewDeviceCommandsTable.Items[listViewDeviceCommandsTable.SelectedIndices[0]].SubItems[2].Text +" ] has been set to command list , you should modify it's parameters later";
        }
		private void sendBtn_Click(object sender, EventArgs e)
		{
			((Button)sender).Enabled = false;
			string data = listView_TextCommandList.Items[((Button)sender).TabIndex - 1].SubItems[1].Text;
            if (data.Length > 0)
            {
                CmdTransX(data);
            }
			((Button)sender).Enabled = true;
		}

        
        #region Form Event Functions
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.myRegistry.WriteInt("CONFIG", "TextImage_Width", _BoxSize.Width);
            Program.myRegistry.WriteInt("CONFIG", "TextImage_Height", _BoxSize.Height);
            Program.myRegistry.WriteString("CONFIG", "TextImage_FontName", _fontName);
            Program.myRegistry.WriteInt("CONFIG", "LANGUAGE", _LanguageIndex );
            if (uart != null)
            {
                try
                {
                    uart.Dispose();
                    uart = null;
                }
                catch (Exception exce) { Debug.WriteLine("[CATCH ERROR] " + this.Name + " , " + exce.Message); uart = null; }
            }
        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            meHandle = this.Handle;
            invRect = new Rectangle(_FontMatrixGridZeroPointX, _FontMatrixGridZeroPointY, 826, 606);
            _fontName = Program.myRegistry.GetString("CONFIG", "TextImage_FontName", "Arial");
            _fontStyle = FontStyle.Regular;
            _BoxSize = new Size(
                                 Program.myRegistry.GetInt("CONFIG", "TextImage_Width", 400),
                                 Program.myRegistry.GetInt("CONFIG", "TextImage_Height", 120));

            this.tabControlMain.SelectedIndex = -1;
            string appName;
            int iCounter=0;
            foreach (System.Drawing.FontFamily oneFont in System.Drawing.FontFamily.Families)
            {
                this.comboBox_FontNames.Items.Add(oneFont.Name);
                if (oneFont.Name == _fontName)
                {
                    _fontNameIndexDefault = iCounter;
                }
            	iCounter++;
            }
            comboBox_FontNames.SelectedIndex = _fontNameIndexDefault;
            _ImageColorFormat = PixelFormat.Format24bppRgb;

            comboLanguage.SelectedIndex = Program.myRegistry.GetInt("CONFIG", "LANGUAGE",0);

            WinINI ini = new WinINI();
			if (!ini.Open(_SystemEnvDir + "\\urcDat.dbt"))
			{
				MessageBox.Show(GetRscString("MessageBox_OpenConfigINI"), GetRscString("MessageBox_resolution_title"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
			appName = ini.GetKey("APP", "TITLE", "Alritix EzRing Console");
			appName += " [ V";
			appName += exTools.GetAssemblyVersion();
			appName += " ]";
			this.Text = appName;
			ClockSendingPeriod = ini.GetInt("APP", "CLOCK_PERIOD", 1000);

            List<string> keysList;
            keysList = ini.GetAllKeyNames("CODE");
            for (int i = 0; i < keysList.Count; i++)
            {
                ListViewItem li = new ListViewItem((this.listViewDeviceCommandsTable.Items.Count+1).ToString());
                li.SubItems.Add(keysList[i]);
                li.SubItems.Add(ini.GetKey("CODE", keysList[i], "*"));
                li.SubItems.Add(ini.GetKey("DEFINITION", keysList[i], "*"));
                this.listViewDeviceCommandsTable.Items.Add(li);
                li = null;
            }
			xfGetLVItemsCheck = new dgGetLVItemsCheck(_fGetLVItemsCheck);
			xfGetLVItemsCount = new dgGetLVItemsCount(_fGetLVItemsCount);
            xfGetLVItemText = new dgGetLVItemText(_fGetLVItemText);
			xfAddLogLVItem = new dgAddLogLVItem(_fAddLogLVItem);
			xfSetStripText = new dgSetStripText(_fSetStripText);
            xfEndProcess = new dgEndProcess(_fEndProcess);

			xFontMaker = new structFontMakerInfo[_DrawGridMatrixHeightMax * _DrawGridMatrixHeightMax];
			xSketchMaker = new structFontMakerInfo[_DrawGridMatrixHeightMax * _DrawGridMatrixHeightMax];
            int ii;
            const int width = _DrawGridMatrixHeightMax;
            const int height = _DrawGridMatrixHeightMax;
            for (int i = 0; i < height;i++)
            {   
                for (int j = 0; j < width; j++)
                {
                    ii = i * width + j;
                    xFontMaker[ii] = new  structFontMakerInfo(i, j);
                    xSketchMaker[ii] = new structFontMakerInfo(i, j);
                }
            }
            this.tabControlMain.SelectedIndex = 0;
            comboBox_UartPort.Items.Clear();
            List<string> ports = Comm_UART_Module.GetActivePortsFullName();
            if (ports != null)
            {
                foreach (string s in ports)
                {
                    comboBox_UartPort.Items.Add(s);
                }
            }
            DoubleBuffered = true;
            tabPage2.xc_CallByOnPaint += doPage2Paint;
            tabPage4.xc_CallByOnPaint += doTabPage4Paint;
            string resolutionText;
            foreach (resolutionset resolution in ResolutionMatrix)
            {
                resolutionText = string.Format("{0} * {1}", resolution.Width, resolution.Height);
                this.comboBox_Resolution.Items.Add(resolutionText);
            }
            cbBaudRate.SelectedIndex = 1;
            
            brightnessBar = new TrackBar();
            brightnessBar.Location = new Point(241, 124);
            brightnessBar.Height = 36;
            brightnessBar.Maximum = 2;
            brightnessBar.Value = 2;
            brightnessBar.LargeChange = 2;
            brightnessBar.Width = 128;
            brightnessBar.ValueChanged += new EventHandler(brightnessBar_ValueChanged);
            groupBox2.Controls.Add(brightnessBar);
            BrightnessbarText = new Label();
            BrightnessbarText.Name = "BrightnessbarText";
            BrightnessbarText.Text = GetRscString("BrightnessbarText.Text");
            BrightnessbarText.Location  = new Point(241, 110);
            groupBox2.Controls.Add(BrightnessbarText);
            
            btCurrentPage = btPageSet_1;
            btPagePtr = new Button[_TotalPages];
            btPagePtr[0] = btPageSet_1;
            btPagePtr[1] = btPageSet_2;
            btPagePtr[2] = btPageSet_3;
            btPagePtr[3] = btPageSet_4;
            btPagePtr[4] = btPageSet_5;
            btPagePtr[5] = btPageSet_6;
            btPagePtr[6] = btPageSet_7;
            rbCurrentPage = RBPageSet_1;
            rbPagePtr = new Button[8];
            rbPagePtr[0] = RBPageSet_1;
            rbPagePtr[1] = RBPageSet_2;
            rbPagePtr[2] = RBPageSet_3;
            rbPagePtr[3] = RBPageSet_4;
            rbPagePtr[4] = RBPageSet_5;
            rbPagePtr[5] = RBPageSet_6;
            rbPagePtr[6] = RBPageSet_7;
            rbPagePtr[7] = RBPageSet_8;
            this.DoubleBuffered = true;
            for (int b1 = 0; b1 < _TotalPages; b1++)
            {
                btPagePtr[b1].Click += new EventHandler(btPageSet_Click);
                rbPagePtr[b1].Click += new EventHandler(rbPageSet_Click);
            }
            rbPagePtr[7].Click += new EventHandler(rbPageSet_Click);
		}
        private void btPageSet_Click(object sender, EventArgs e)
        {
            btLastPage = btCurrentPage;
            btCurrentPage = (Button)sender;
            if (btLastPage != btCurrentPage)
            {
                LastPageNo = CurrentPageNo;
                CurrentPageNo = Convert.ToByte(btCurrentPage.Tag);
                btLastPage.BackColor = myPages[LastPageNo].Modified ? Color.Cyan : Color.White;
                btLastPage.Update();
                btCurrentPage.BackColor = myPages[CurrentPageNo].Modified ? Color.Orange : Color.Yellow;
                btCurrentPage.Update();

                comboBox_Resolution.SelectedIndex = -1;
                comboBox_Resolution.SelectedIndex = myPages[CurrentPageNo].ResolutionMode;
                string buf;
                buf = string.Format("ATfc=({0})", CurrentPageNo);
                SendCommand(buf);
            }
            textBox_Text2Image.Text = string.Empty;
        }
        private void rbPageSet_Click(object sender, EventArgs e)
        {
            rbLastPage = rbCurrentPage;
            rbCurrentPage = (Button)sender;
            if (rbLastPage != rbCurrentPage)
            {
                rbLastPage.BackColor = Color.White;
                rbLastPage.Update();
                rbCurrentPage.BackColor = Color.Yellow;
                rbCurrentPage.Update();
                string buf;
                buf = string.Format("ATfc=({0})", Convert.ToByte(rbCurrentPage.Tag));
                SendCommand(buf);
            }
            textBox_Text2Image.Text = string.Empty;
        }
        private void ncSingleAniSpeed_ValueChanged(object sender, EventArgs e)
        {
            int iValue;
            string buf;
            iValue = (int)ncSingleAniSpeed.Value;
            buf = string.Format("ATbf=({0})", iValue);
            SendCommand(buf);
        }
        private void ncMultiAniSpeed_ValueChanged(object sender, EventArgs e)
        {
            int iValue;
            string buf;
            iValue = (int)ncMultiAniSpeed.Value;
            buf = string.Format("ATbf=({0})", iValue);
            SendCommand(buf);
        }
        private void ncMultiPageInterval_ValueChanged(object sender, EventArgs e)
        {
            int iValue;
            string buf;
            iValue = (int)ncMultiPageInterval.Value;
            buf = string.Format("ATbe=({0})", iValue);
            SendCommand(buf);
        }
        private void brightnessBar_ValueChanged(object sender, EventArgs e)
        {
            int iValue;
            string buf;
            iValue = brightnessBar.Value * 5 + 1;
            buf = string.Format("ATf2=({0})", iValue);
            SendCommand(buf);
        }
		private void CircleButton_MouseHover(object sender, EventArgs e)
		{
			Button me = (Button)sender;
			if (!me.Enabled) return;
			Pen gpen = new Pen(Color.BlueViolet, 10f);
			Graphics g = Graphics.FromHwnd(me.Handle);
			g.DrawArc(gpen, 3, 3, me.Width - 7, me.Height - 7, 0, 360);
			g.Dispose();
			gpen.Dispose();
		}
		private void CircleButton_MouseLeave(object sender, EventArgs e)
		{
			Button me = (Button)sender;
			if (!me.Enabled) return;
			Pen gpen = new Pen(me.BackColor, 10f);
			Graphics g = Graphics.FromHwnd(me.Handle);
			g.DrawArc(gpen, 3, 3, me.Width - 7, me.Height - 7, 0, 360);
			g.Dispose();
			gpen.Dispose();
		}
		[DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
		public static extern int PostMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);
		const int _FontMatrixGridZeroPointX = 250;
		const int _FontMatrixGridZeroPointY = 30;
		const int _FontMatrixGridBlockSize = 9;

        private void fDoSync(Object source, ElapsedEventArgs e)
        {
			PostMessage(meHandle, 0xF001u, 0, 0);
        }

        #endregion
        #region Bitmap Draw Code
        private void DrawBmpOnMatrix(PaintEventArgs e, Bitmap bmp, int pc, int pr)
        {
			if (BmpCursor == null) return;
			Color c;
			int wi = myPages[CurrentPageNo].ResolutionInfo.Width;
			int he = myPages[CurrentPageNo].ResolutionInfo.Height;

			for (int r = pr; r < he; r++)
            {

				if ((r - pr) >= bmp.Height) break;
				if ((r - pr) < 0) continue;
				for (int co = pc; co < wi; co++)
				{
					if ((co - pc) >= bmp.Width) break;
					if ((co - pc) < 0) continue;
					if (co >= 0 && r >= 0)
					{
						c = bmp.GetPixel(co - pc, r - pr);
                        if (c.R != 0 || c.G != 0 || c.B != 0) DrawDataBox(e, co, r, true, UsedColor);
					}
				}
			}
        }
        private void DrawDataBox(PaintEventArgs e,int c, int r, bool bDrawOrClear,Color color)
        {
			Graphics g = e.Graphics; 
            Rectangle rect = GetBoxRect(c,r);
			if (rect.Width > 0)
			{
				if (bDrawOrClear)
				{
					Brush brush = new SolidBrush(color);
					g.FillRectangle(brush, rect);
					brush.Dispose();
				}
				else
				{
					g.FillRectangle(wbru, rect);
				}
			}
        }
        private void DrawDataBox(int c, int r, bool bDrawOrClear, Color color)
        {
			Graphics g = Graphics.FromHwnd(tabPage2.Handle);
            if (g == null) return;
            Rectangle rect = GetBoxRect(c, r);
			if (rect.Width > 0)
			{
				if (bDrawOrClear)
				{
					Brush brush = new SolidBrush(color);
					g.FillRectangle(brush, rect);
					brush.Dispose();
				}
				else
				{
					g.FillRectangle(wbru, rect);
				}
			}
			g.Dispose();
        }
        private Rectangle GetBoxRect(int c, int r)
        {
            Rectangle rect = new Rectangle(-1,-1,0,0);
            int col = myPages[CurrentPageNo].ResolutionInfo.Width;
            int row = myPages[CurrentPageNo].ResolutionInfo.Height;
            if ( (r >= 0 && r < row) && (c >= 0 && c < col))
            {
				rect = new Rectangle(_DrawGridMatrixZeroPointX1 + c * myPages[CurrentPageNo].ResolutionInfo.GridSize + 1,
                           myPages[CurrentPageNo].ResolutionInfo.PosY + r * myPages[CurrentPageNo].ResolutionInfo.GridSize + 1,
                           myPages[CurrentPageNo].ResolutionInfo.GridSize - 1, myPages[CurrentPageNo].ResolutionInfo.GridSize - 1);
            }
            return rect;
        }
        #endregion
		private void tabPage3_MouseUp(object sender, MouseEventArgs e)
		{
			_bStartFont = false;
		}
        private void comboBox_FontNames_SelectedIndexChanged(object sender, EventArgs e)
        {
			_fontName = comboBox_FontNames.Text;
			if (textBox_Text2Image.Text.Length > 0)SetPictureCursor(true);
        }
		private Bitmap GetTextImage(bool cinv = false)
		{
            if (textBox_Text2Image.Text.Length==0)  return null;
			Color textColor, bkColor;
			cinv = !cinv;
			if (cinv)
			{
				bkColor = Color.Black;
				textColor = UsedColor;
            }
			else
            {
				bkColor = UsedColor;
				textColor = Color.Black;
			}
			var textSize = exTools.GetTextImageSize(textBox_Text2Image.Text, _fontName, _fontStyle, _fontSize);
			return exTools.CreateImageFromText(textSize,textBox_Text2Image.Text,textColor,bkColor, _fontName, _fontStyle,_fontSize, false);
		}

        private void SetPictureCursor( bool bModify)
        {
            if (textBox_Text2Image.Text.Length > 0)
            {
                if (bModify)
                {
                    if (CursorDrawString != null) CursorDrawString = null;
                    BmpCursor = GetTextImage();
                }
                bImageReadyForPlace = true;
            }
            else
            {
                bImageReadyForPlace = false;
                pictureBox_PageA.Cursor = Cursors.Default;
            }
        }

		private void DrawGrids(PaintEventArgs e)
		{
			int row;
			int column;
			Graphics g = e.Graphics;
			if (myPages == null) return;
			int col = myPages[CurrentPageNo].ResolutionInfo.Width;
			if (col > _DrawGridMatrixWidthMax) col = _DrawGridMatrixWidthMax;
			int height = myPages[CurrentPageNo].ResolutionInfo.Height;

            g.FillRectangle(bbgc, gridBlocks);
			for (row = 0; row <= height; row++)
				g.DrawLine(spen, new Point(_DrawGridMatrixZeroPointX1,
								 myPages[CurrentPageNo].ResolutionInfo.PosY + row * myPages[CurrentPageNo].ResolutionInfo.GridSize),
								 new Point(_DrawGridMatrixZeroPointX1 +
											col * myPages[CurrentPageNo].ResolutionInfo.GridSize,
											   myPages[CurrentPageNo].ResolutionInfo.PosY +
											row * myPages[CurrentPageNo].ResolutionInfo.GridSize)
							  );
			for (column = 0; column <= col; column++)
				g.DrawLine(spen, new Point(_DrawGridMatrixZeroPointX1 +
									 column * myPages[CurrentPageNo].ResolutionInfo.GridSize,
											 myPages[CurrentPageNo].ResolutionInfo.PosY),
											 new Point(_DrawGridMatrixZeroPointX1 +
														column * myPages[CurrentPageNo].ResolutionInfo.GridSize,
						                                  myPages[CurrentPageNo].ResolutionInfo.PosY +
														height * myPages[CurrentPageNo].ResolutionInfo.GridSize)
							  );
			if (_DoReDrawGridDots)
			{

				for (int r = 0; r < height; r++)
				{
					for (int c = 0; c < col; c++)
					{
                        if (myPages[CurrentPageNo].xSketchMaker[c + iSlidePosition, r] != Color.Black)
						{
                            DrawDataBox(e,c, r, true, myPages[CurrentPageNo].xSketchMaker[c + iSlidePosition, r]);							
						}
					}
				}
			}
		}
		public void doPage2Paint(PaintEventArgs e)
		{
			if (e == null) return;
			if (bShouldGrid)
			{
				DrawGrids(e);
				if (textBox_Text2Image.Text.Length > 0 && ptx != null) DrawBmpOnMatrix(e, BmpCursor, ptx.Col, ptx.Row);
			}
		}
		private void doTabPage4Paint(PaintEventArgs e)
		{
			if (bSelBegin)
			{
				Graphics g = e.Graphics;
				int x = ptStart.X > ptEnd.X ? ptEnd.X : ptStart.X;
				int y = ptStart.Y > ptEnd.Y ? ptEnd.Y : ptStart.Y;
				int width = ptEnd.X - ptStart.X;
				if (width < 0) width = -width;
				width++;
				int height = ptEnd.Y - ptStart.Y;
				if (height < 0) height = -height;
				height++;
				selectZone = new Rectangle(x, y, width, height);
				g.DrawRectangle(bluePen, selectZone);
			}
		}
		private void ActHScrollbarSliding(object sender, EventArgs e)
		{
			iSlidePosition = theScrollBar.Value;
			tabPage2.Invalidate(gridBlocks);
			theLabel.Text = "Position : " + iSlidePosition.ToString();
		}
		private void comboBox_Resolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			byte mode = 0;
			if (comboBox_Resolution.SelectedIndex < 0) return;
			bShouldGrid = true;
			mode = Convert.ToByte(comboBox_Resolution.SelectedIndex);
			for (byte i = 0; i < _TotalPages;i++)
            {
				myPages[i].SetResolution(mode, ResolutionMatrix[mode],true);
            }
			BuildNewPictureBox();
			textBox_Text2Image.Text = string.Empty;

            int col = myPages[CurrentPageNo].ResolutionInfo.Width;
			
            if (col > _DrawGridMatrixWidthMax) col = _DrawGridMatrixWidthMax;
			int height = myPages[CurrentPageNo].ResolutionInfo.Height;

			gridBlocks = new Rectangle(
								_DrawGridMatrixZeroPointX1,
								myPages[CurrentPageNo].ResolutionInfo.PosY,
								myPages[CurrentPageNo].ResolutionInfo.GridSize * col,
                                myPages[CurrentPageNo].ResolutionInfo.GridSize * height
								);

			if (ResolutionMatrix[mode].bUseScrollBar)
			{
				if (theScrollBar == null)
				{
					theScrollBar = new HScrollBar();
					tabPage2.Controls.Add(theScrollBar);
					theLabel = new Label();
					tabPage2.Controls.Add(theLabel);
				}
				theScrollBar.Location = new Point(
										 ResolutionMatrix[mode].ScrollX,
										 ResolutionMatrix[mode].ScrollY
										 );
				theScrollBar.SmallChange = 1;
				theScrollBar.LargeChange = 5;
				theScrollBar.ValueChanged += new EventHandler(ActHScrollbarSliding);
                theScrollBar.Width = _DrawGridMatrixWidthMax * 3;
				theScrollBar.Minimum = 0;
				theScrollBar.Maximum = ResolutionMatrix[mode].Width - _DrawGridMatrixWidthMax - 1 + theScrollBar.LargeChange;
                theScrollBar.Value = 0;
				theScrollBar.Visible = true;
				theLabel.Location = new Point(
										ResolutionMatrix[mode].ScrollX,
										ResolutionMatrix[mode].ScrollY + 
										theScrollBar.Height + 2
										);
				theLabel.Width = 100;
				theLabel.Text = "Position : 0";
				theLabel.Visible = true;
			}
			else
			{
				if (theScrollBar != null)
				{
					theScrollBar.Visible = false;
					theLabel.Visible = false;
				}
			}
			Refresh();
			tabPage2.Invalidate();
		}
		private void BuildNewPictureBox()
		{
			if (myPages[CurrentPageNo].ResolutionInfo.bUsePicBox)
            {
				pictureBox_PageA.Visible = true;

				pictureBox_PageA.Image = null;
				pictureBox_PageA.Location = new Point(myPages[CurrentPageNo].ResolutionInfo.PicBoxX, myPages[CurrentPageNo].ResolutionInfo.PicBoxY);

				pictureBox_PageA.Image = myPages[CurrentPageNo].GetBitmap();
				pictureBox_PageA.Width = myPages[CurrentPageNo].ResolutionInfo.Width + 2;
				pictureBox_PageA.Height = myPages[CurrentPageNo].ResolutionInfo.Height + 2;
                pictureBox_PageA.Invalidate();
			}
			else
			{
				pictureBox_PageA.Visible = false;
			}
		}
        private void textBox_Text2Image_TextChanged(object sender, EventArgs e)
        {
			SetPictureCursor(true);
			_DoReDrawGridDots = true;
        }

        private void cb_ColorSet_CheckedChanged(object sender, EventArgs e)
        {
			pb_Color.BackColor = UsedColor;
			for (byte i = 0; i < _TotalPages; i++)
			{
				myPages[i].bIsColorData = true;
			}
			textBox_Text2Image.Text = string.Empty;
            BuildNewPictureBox();
			tabPage2.Invalidate();
            _ImageColorFormat = PixelFormat.Format24bppRgb;
        }
        private void pb_Color_Click(object sender, EventArgs e)
        {
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			if (cd.ShowDialog() == DialogResult.OK)
			{
				pb_Color.BackColor = UsedColor = cd.Color;
			}
        }

        private void numericUpDown_FontSzie_ValueChanged(object sender, EventArgs e)
        {
			if (_fontSize != Convert.ToInt32(numericUpDown_FontSzie.Value))
			{
				_fontSize = Convert.ToInt32(numericUpDown_FontSzie.Value);
				try
				{
					if (textBox_Text2Image.Text.Length > 0) SetPictureCursor(true);
				}
				catch (Exception exce) { Debug.WriteLine("[CATCH ERROR] " + this.Name + " , " + exce.Message); }
			}
        }
        private void checkedListBox_Style_SelectedValueChanged(object sender, EventArgs e)
        {
			_fontStyle = FontStyle.Regular;
			if (checkedListBox_Style.SelectedIndex == 2)
			{
				checkedListBox_Style.SetItemCheckState(0, CheckState.Unchecked);
				checkedListBox_Style.SetItemCheckState(1, CheckState.Unchecked);
				checkedListBox_Style.SetItemCheckState(3, CheckState.Unchecked);
				checkedListBox_Style.SetItemCheckState(4, CheckState.Unchecked);
				checkedListBox_Style.SetItemCheckState(2, CheckState.Checked);
			}
			else
			{
				if (checkedListBox_Style.GetItemCheckState(2) == CheckState.Checked)
				{
					checkedListBox_Style.SetItemCheckState(2, CheckState.Unchecked);
				}
				for (int i = 0; i < 5; i++)
				{
					if (checkedListBox_Style.GetItemCheckState(i) == CheckState.Checked)
					{
						switch (i)
						{
							case 0: _fontStyle |= FontStyle.Bold;
								break;
							case 1: _fontStyle |= FontStyle.Italic;
								break;
							case 3: _fontStyle |= FontStyle.Strikeout;
								break;
							case 4: _fontStyle |= FontStyle.Underline;
								break;
						}
					}

				}
			}
			if (textBox_Text2Image.Text.Length > 0)SetPictureCursor(true);
        }
		private bool RequestResolution(ref byte[] res)
		{
			bool retVal = false;
			string msg = string.Empty;
			string cmd= "ATfa=()";
            byte[] xArray = new byte[4];
			xArray[0] = 0xFA; xArray[1] = 0x00;
			if (uart == null) 
			{
				return false;
			}
			if (uart.SendText(cmd))
			{
				if (uart.GetByte(ref res, 0, 69, 0) > 0)
				{
					if (res[0] == 69)
					{
						uart.SendBinary(xArray, 0, 2);
						uart.GetByte(ref res, 0, 69, 0);
					}
					if (res[0] != 69)
					{
						retVal = true;
						msg = GetRscString("Message_savecommlog11") + cmd;					
					}
				} else msg = GetRscString("Message_savecommlog12") + cmd;
			}
			else msg = GetRscString("Message_savecommlog13") + cmd;
			SaveCommLog(msg);
			return retVal;

		}
		private bool CheckForResponse(bool waitforResponse = true,int code = 69,int waitMS= 5000)
		{
			int received;
			do
			{
				Thread.Sleep(0);
				received = uart.ReadByte();
				if (received < 0) return false;
				if (received != 0)
                {
					if (received == code) return true;
                }
			} while (waitforResponse);
			return false;
		}
        private void SendGraphicModeCode(int modeIdx)
		{
			string result = string.Empty;
			string headerCode = "ATf7=(" + modeIdx + ")";
			if (uart.SendText(headerCode))
			{
				if (CheckForResponse(true,69,5000)) result = GetRscString("Message_savecommlog11") + headerCode;
				else result = GetRscString("Message_savecommlog12") + headerCode;
			}
            else result = GetRscString("Message_savecommlog13") + headerCode;
			SaveCommLog(result);
		}
        private void SendTextModeCode(int modeIdx)
        {
            string result = string.Empty;
            string headerCode = "ATf6=(" + modeIdx + ")";
            if (uart.SendText(headerCode))
            {
                if (CheckForResponse(true, 69, 5000)) result = GetRscString("Message_savecommlog11") + headerCode;
                else result = GetRscString("Message_savecommlog12") + headerCode;
            }
            else result = GetRscString("Message_savecommlog13") + headerCode;
            SaveCommLog(result);
        }

		private void button_TxtImageLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog loadFileDlg = new OpenFileDialog();
			loadFileDlg.InitialDirectory = _lastWorkPath;
			loadFileDlg.CheckPathExists = true;
			loadFileDlg.CheckFileExists = true;
			loadFileDlg.FilterIndex = 1;
			if (loadFileDlg.ShowDialog() == DialogResult.OK)
			{
				_DoReDrawGridDots = true;
                _lastWorkPath = loadFileDlg.FileName.Substring(0, loadFileDlg.FileName.LastIndexOf('\\') + 1);
                myPages[CurrentPageNo].Clear();
				myPages[CurrentPageNo].Load(loadFileDlg.FileName);
				BuildNewPictureBox();
				tabPage2.Invalidate();
			}
		}
		private void button_TxtImageSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.InitialDirectory = _lastWorkPath;
			saveFileDlg.AddExtension = true;
			saveFileDlg.CheckPathExists = true;
			saveFileDlg.Filter = "Bitmap files (*.BMP)|*.BMP";
			saveFileDlg.FilterIndex = 1;
			saveFileDlg.DefaultExt = "bmp";

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
                _lastWorkPath = saveFileDlg.FileName.Substring(0, saveFileDlg.FileName.LastIndexOf('\\') + 1);
                myPages[CurrentPageNo].Save(saveFileDlg.FileName);
			}
		}

        private void button_Fnt_Clear_Click(object sender, EventArgs e)
        {
			DialogResult dr = MessageBox.Show(GetRscString("MessageBox_ClearDrawing"), 
				GetRscString("MessageBox_ClearDrawing_Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
				myPages[CurrentPageNo].Clear();
				BuildNewPictureBox();
                tabPage2.Invalidate();
            }

        }
        private void button_ImageSend_Click(object sender, EventArgs e)
        {
			byte[] xArray=null;
            if (uart == null)
            {
                MessageBox.Show(GetRscString("MessageBox_imagesendclick"), GetRscString("MessageBox_imagesendclick_title"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			button_ImageSend.Enabled = false;
			xArray = myPages[CurrentPageNo].GetByteArray(false, Color.White, Color.Black);
			SendHex(xArray, 0, xArray.Length);
			Thread.Sleep(100);
			SendCommand("ATfe=()");
			
			xArray = null;
			button_ImageSend.Enabled = true;
        }
		private void buttonShowCCode_Click(object sender, EventArgs e)
		{
			FormContent contentForm = new FormContent();
			contentForm.dataPtr = myPages[CurrentPageNo].GetByteArray(false, Color.White, Color.Black);
			contentForm.dataType = 0;
			contentForm.Show();
			contentForm.DoDisplay();
		}
		private void button_Connect_Click(object sender, EventArgs e)
		{
			bool bConnected = false;
			pb_Color.BackColor = UsedColor = Color.Black;

            if (comboBox_UartPort.SelectedIndex < 0) return;
            if (cbBaudRate.SelectedIndex < 0) return;
			uart = new Comm_UART_Module();
			string portName = comboBox_UartPort.Text.Substring( comboBox_UartPort.Text.LastIndexOf("(") + 1 );
			portName = portName.Substring(0, portName.LastIndexOf(")"));
			int baud = Convert.ToInt32(cbBaudRate.SelectedItem.ToString());
			if (uart.Create(portName, baud, 8, Parity.None, StopBits.One) && uart.Open())
			{
				bShouldSendF601 = true;
                bShouldLoadLast = true;
                bShouldSaveTemp = true;
				uart.SetTimeout(1000, -1);
				bGraphModeCatched = false;
				cbBaudRate.Enabled = false;
				button_Connect.Enabled = false;
				button_ClosePort.Enabled = true;
				propertyGrid_Comm.SelectedObject = uart.GetDevice();
				propertyGrid_Comm.Refresh();
				bConnected = true;
			}
			if (!bConnected)
			{
				msg = string.Format(GetRscString("MessageBox_resolutionComprtError"), portName, uart.lastException.Message);
				MessageBox.Show(msg, GetRscString("MessageBox_resolutionComprtError_title"),
										MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (bShouldSaveTemp)
			{
				Program.myRegistry.WriteInt("LED_SETTING", "WIDTH", myPages[0].ResolutionInfo.Width);
				Program.myRegistry.WriteInt("LED_SETTING", "HEIGHT", myPages[0].ResolutionInfo.Height);
				Program.myRegistry.WriteInt("LED_SETTING", "RESINDEX", comboBox_Resolution.SelectedIndex);
				for (int i = 0; i < _TotalPages; i++)
				{
					Program.myRegistry.WriteKey("LASTWORK", "BANK_" + i.ToString(), exTools.fGetHexString(myPages[i].GetByteArray(false, Color.Black, Color.White), 0, 0, 0));
				}
			}
        }


		#region > Method : Control for [Multiple RING]

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
            GroupLinkListBox.SelectedIndex = -1;
            comboBox1.SelectedIndex = -1;
			comboBox1.Items.Clear();
			if (radioButton1.Checked == true)
			{
				vLedArrayMode = 'R';
				comboBox1.Items.Add("48");
				comboBox1.Items.Add("32");
				comboBox1.Items.Add("24");
				comboBox1.Items.Add("16");
				comboBox1.Items.Add("12");
			}
			else
			{
				vLedArrayMode = 'S';
				comboBox1.Items.Add("144");
				comboBox1.Items.Add("120");
				comboBox1.Items.Add("60");
				comboBox1.Items.Add("48");
				comboBox1.Items.Add("32");
				comboBox1.Items.Add("24");
				comboBox1.Items.Add("16");
				comboBox1.Items.Add("12");
			}
			fRedrawLED(vLedArrayMode, vLEDCount);
		}
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex < 0 && GroupLinkListBox.SelectedIndex >= 0) return;
            GroupLinkListBox.SelectedIndex = -1;
            int.TryParse(comboBox1.Text, out vLEDCount);
			fRedrawLED(vLedArrayMode, vLEDCount);
		}
		private void fClearbtLEDs()
		{
			if (btLEDs != null)
			{
				for (int i = 0; i < btLEDs.Length; i++)
				{
					tabPage4.Controls.Remove(btLEDs[i]);
					btLEDs[i].Dispose();
					btLEDs[i] = null;
				}
				btLEDs = null;
			}
		}
		private void fRedrawLED(char mode, int iCount)
		{
			fClearbtLEDs();
			btLEDs = new Button[iCount];
			Point pt; 
			double fOneShot = 360.0/iCount;
			int offset = (int)(90/fOneShot);
			for (int i = 0; i < iCount; i++)
			{
				btLEDs[i] = new Button();
				btLEDs[i].BackColor = Color.Black;
				btLEDs[i].Click += new EventHandler(button_SetColor_Click);
				btLEDs[i].Width = 20;
				btLEDs[i].Height = 20;
				if (mode == 'S')
				{
					if (iCount == 144)
					{
						pt = new Point(25 + (i % 48) * 23 + 50 * (i / 48), 200 + 50 * (i / 48));
					}
					else if (iCount == 120)
					{
						pt = new Point(50 + (i % 40) * 25 + 50 * (i / 40), 200 + 50 * (i / 40));
					}
					else if (iCount == 60)
					{
						pt = new Point(50 + (i % 30) * 25 + 50 * (i / 30), 200 + 50 * (i/30));
					}
					else
					{
						pt = new Point(50 + i * 23, 250);
					}

				}
				else
				{
					pt = new Point(580 + (int)(250.0 * System.Math.Cos((Math.PI * (i + offset) * fOneShot) / 180)), 350 + (int)(250.0 * System.Math.Sin((Math.PI * (i + offset) * fOneShot) / 180)));
				}

				btLEDs[i].Location = pt;
				tabPage4.Controls.Add(btLEDs[i]);
			}
		}
		private void button_SetColor_Click(object sender, EventArgs e)
		{
			var ColPic = new ColorDialog();
			ColPic.FullOpen = true;
			if (ColPic.ShowDialog() == DialogResult.OK)
			{
				((Button)sender).BackColor = ColPic.Color;
				((Button)sender).Refresh();
                tabPage4.Focus();
			}
		}
		private void btAssignColor_Click(object sender, EventArgs e)
		{
			ColorDialog ColPic = new ColorDialog();
			ColPic.FullOpen = true;
			ptStart = new Point(0, 0);
			bSelBegin = false;
			if (ColPic.ShowDialog() == DialogResult.OK && btLEDs != null)
			{
				for (int i = 0; i < btLEDs.Length; i++)
				{
					btLEDs[i].BackColor = ColPic.Color;
					btLEDs[i].Refresh();
				}
			}
		}
		private void cbAni_SelectedIndexChanged(object sender, EventArgs e)
		{
			SendCommand("ATfd=(" + cbAni.SelectedIndex.ToString() + ")");
		}

		private void butStopAni_Click(object sender, EventArgs e)
		{
			SendCommand("ATfd=(0)");
		}

		private void btRingBarSend_Click(object sender, EventArgs e)
		{
			if (btLEDs == null) return;
			Color color;
            byte[] finalData = new byte[btLEDs.Length * 3];
			for (int i = 0; i < btLEDs.Length; i++)
			{
				color = btLEDs[i].BackColor;
				finalData[i * 3] = color.R;
				finalData[i * 3 + 1] = color.G;
				finalData[i * 3 + 2] = color.B;
			}
			SendHex(finalData, 0, finalData.Length);
		}

		private void tabPage4_MouseDown(object sender, MouseEventArgs e)
		{
			if (!bSelBegin)
			{
				ptStart = e.Location;
				bSelBegin = true;
			}
		}

		private void SinglePageAnimation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SinglePageAnimation.SelectedIndex > 0)
			{
				string buf = string.Format("ATfd=({0})", SinglePageAnimation.SelectedIndex);
				SendCommand(buf);
			}
		}
		#endregion

		#region Method > LED

		private void btLinkAdd_Click(object sender, EventArgs e)
		{
            if (btLEDs != null)
            {
                GroupCount++;
                clsLEDModule LEDModule = new clsLEDModule();
                LEDModule.LEDs = new Color[btLEDs.Length];
                for (int i = 0; i < btLEDs.Length; i++)
                {
                    LEDModule.LEDs[i] = btLEDs[i].BackColor;
                }
                LEDModule.mode = vLedArrayMode;
                string key = vLedArrayMode.ToString() + btLEDs.Length.ToString() + "-" + GroupCount;
                LEDGroups.Add(key, LEDModule);
                GroupLinkListBox.Items.Add(key);
                GroupLinkListBox.SelectedIndex = GroupLinkListBox.Items.Count - 1;
            }
		}

		private void btLinkRemove_Click(object sender, EventArgs e)
		{
			if (GroupLinkListBox.SelectedIndex == -1) return;
			if (MessageBox.Show("Do you really want to remove this device ?", "Confirm Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LEDGroups.Remove(GroupLinkListBox.SelectedItem.ToString());
				GroupLinkListBox.Items.RemoveAt(GroupLinkListBox.SelectedIndex);
			}

		}

		private void btLinkMoveUp_Click(object sender, EventArgs e)
		{
			if (GroupLinkListBox.SelectedIndex <= 0) return;

			object t = GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex - 1];
			GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex - 1] = GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex];
			GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex] = t;
			GroupLinkListBox.SelectedIndex -= 1;
		}

		private void btLinkMoveDown_Click(object sender, EventArgs e)
		{
			if (GroupLinkListBox.SelectedIndex < 0) return;
			if (GroupLinkListBox.SelectedIndex == GroupLinkListBox.Items.Count - 1)
				return;

			object t = GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex + 1];
			GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex + 1] = GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex];
			GroupLinkListBox.Items[GroupLinkListBox.SelectedIndex] = t;
			GroupLinkListBox.SelectedIndex += 1;
		}

		private void btGroupSend_Click(object sender, EventArgs e)
		{
			int IntTotalLength = 0;
			int count = 0;
            if (GroupLinkListBox.Items.Count == 0)
            {
                return;
            }
			for (int i = 0; i < GroupLinkListBox.Items.Count; i++)
			{
				clsLEDModule LEDModule = LEDGroups[GroupLinkListBox.Items[i].ToString()];
				Color[] LEDSet = LEDModule.LEDs;
				IntTotalLength += LEDSet.Length;
			}
			byte[] result = new byte[IntTotalLength * 3];
			for (int i = 0; i < GroupLinkListBox.Items.Count; i++)
			{
				clsLEDModule LEDModule = LEDGroups[GroupLinkListBox.Items[i].ToString()];
				Color[] LEDSet = LEDModule.LEDs;
				for (int j = 0; j < LEDSet.Length; j++)
				{
					result[(count + j) * 3] = LEDSet[j].R;
					result[(count + j) * 3 + 1] = LEDSet[j].G;
					result[(count + j) * 3 + 2] = LEDSet[j].B;
				}
				count += LEDSet.Length;
			}
			SendHex(result, 0, result.Length);
		}

		private void btLinkSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = ".rgb";
			saveFileDialog.Filter = "LED Config files (*.rgb)|*.rgb";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string configFilename = saveFileDialog.FileName;
				WinINI iniHandler = new WinINI();
				if (!iniHandler.Open(configFilename)) return;
				iniHandler.WriteKey("CONFIG", "APPLICATION", "LUMEXEZDISPLAYRGB");
				iniHandler.WriteInt("CONFIG", "DEVICES", GroupLinkListBox.Items.Count);
				for (int i = 0; i < GroupLinkListBox.Items.Count; i++)
				{
					clsLEDModule LEDModule = LEDGroups[GroupLinkListBox.Items[i].ToString()];
					Color[] LEDSet = LEDModule.LEDs;
					iniHandler.WriteKey("CONFIG", i.ToString("00"), GroupLinkListBox.Items[i].ToString());
                    byte[]  data = new byte[LEDSet.Length * 3];
					for (int j = 0; j < LEDSet.Length; j++)
					{
						data[j * 3] = LEDSet[j].R;
						data[j * 3 + 1] = LEDSet[j].G;
						data[j * 3 + 2] = LEDSet[j].B;
					}
					iniHandler.WriteKey(GroupLinkListBox.Items[i].ToString(), "HEX", exTools.fGetHexString(data, 0, 0, 0));
				}
			}
		}

		private void btLinkRefresh_Click(object sender, EventArgs e)
		{
            if (CurrentSelectKey != string.Empty)
            {
                clsLEDModule LEDModule = LEDGroups[GroupLinkListBox.SelectedItem.ToString()];
                for (int i = 0; i < LEDModule.LEDs.Length; i++)
                {
                    LEDModule.LEDs[i] = btLEDs[i].BackColor;
                }
            }
		}

		private void btLinkOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = ".rgb";
			openFileDialog.Filter = "LED Config files (*.rgb)|*.rgb";

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string configFilename = openFileDialog.FileName;
				WinINI iniHandler = new WinINI();
				if (!iniHandler.Open(configFilename)) return;

                if (iniHandler.GetKey("CONFIG", "APPLICATION", "*") != "LUMEXEZDISPLAYRGB")
                {
                    MessageBox.Show("This file does not match the format of EzDisplayRGB", "File Error", MessageBoxButtons.OK,MessageBoxIcon.Information);
                    iniHandler = null;
                    return;
                }

				GroupLinkListBox.Items.Clear();
				CurrentSelectKey = string.Empty;
				LEDGroups.Clear();
				int totalLEDSModuleCount = iniHandler.GetInt("CONFIG", "DEVICES", 0);
                
                for (int i = 0; i < totalLEDSModuleCount; i++)
				{
					string LEDKeyName = iniHandler.GetKey("CONFIG", i.ToString("00"), "*");
					GroupLinkListBox.Items.Add(LEDKeyName);
					byte[] data = exTools.fConvertHexStringToBinary(iniHandler.GetKey(LEDKeyName, "HEX", "*"));
					clsLEDModule LEDModule = new clsLEDModule();
					LEDModule.mode = LEDKeyName[0];
					LEDModule.LEDs = new Color[data.Length / 3];
					for (int j = 0; j < LEDModule.LEDs.Length; j++)
					{
						LEDModule.LEDs[j] = System.Drawing.Color.FromArgb(data[j * 3], data[j * 3 + 1], data[j * 3 + 2]);
					}
					LEDGroups.Add(LEDKeyName, LEDModule);
					int n;
					if (int.TryParse(LEDKeyName.Substring(LEDKeyName.LastIndexOf('-') + 1), out n) && n > GroupCount) GroupCount = n;
				}
			}
		}


		private void btReset_Click(object sender, EventArgs e)
		{
            if (MessageBox.Show("Do you really want to reset the content ?", "Reset Content", MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes)
            {
                GroupLinkListBox.Items.Clear();
                CurrentSelectKey = string.Empty;
                LEDGroups.Clear();
            }
		}

		private void GroupLinkListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (GroupLinkListBox.SelectedIndex >= 0) comboBox1.SelectedIndex = -1;
			LastSelectKey = CurrentSelectKey;
			//key = text, value = LEDModule
			if (LastSelectKey != string.Empty && LEDGroups.ContainsKey(LastSelectKey))
			{
                //Get last info from LED
                clsLEDModule LEDModule = LEDGroups[LastSelectKey];
				for (int i = 0; i < LEDModule.LEDs.Length; i++)
				{
					LEDModule.LEDs[i] = btLEDs[i].BackColor;
				}
			}
            //reading SelectIndex info
            if (GroupLinkListBox.SelectedIndex == -1)
            {
                CurrentSelectKey = string.Empty;
            }
            else
            {
                CurrentSelectKey = GroupLinkListBox.SelectedItem.ToString();
            }
            
			if (CurrentSelectKey != string.Empty)
			{
				clsLEDModule LEDModule = LEDGroups[GroupLinkListBox.SelectedItem.ToString()];
				fRedrawLED(LEDModule.mode, LEDModule.LEDs.Length);
				for (int i = 0; i < LEDModule.LEDs.Length; i++)
				{
					btLEDs[i].BackColor = LEDModule.LEDs[i];
				}
			}
		}

		private void StopSingleAnimation_Click(object sender, EventArgs e)
		{
			SendCommand("ATfd=(0)");
			SinglePageAnimation.SelectedIndex = 0;
		}
		private void tabPage4_MouseUp(object sender, MouseEventArgs e)
		{
			bool bAtzone = false;
			tabPage4.Invalidate();
			if (!bSelBegin) return;
			if (btLEDs == null) return;
			bSelBegin = false;
			for (int i = 0; i < btLEDs.Length; i++)
			{
				if (selectZone.Contains(btLEDs[i].Location))
				{
					bAtzone = true;
					break;
				}
			}
			if (bAtzone)
			{
				ColorDialog ColPic = new ColorDialog();
				ColPic.FullOpen = true;
				if (ColPic.ShowDialog() == DialogResult.OK)
				{
					for (int i = 0; i < btLEDs.Length; i++)
					{
						if (selectZone.Contains(btLEDs[i].Location))
						{
							btLEDs[i].BackColor = ColPic.Color;
							btLEDs[i].Refresh();

						}
					}
				}
			}
		}
		private void tabPage4_MouseMove(object sender, MouseEventArgs e)
		{
			if (bSelBegin)
			{
				tabPage4.Invalidate(InvalidateZone);
				ptEnd = e.Location;
				int x = ptStart.X > ptEnd.X ? ptEnd.X : ptStart.X;
				int y = ptStart.Y > ptEnd.Y ? ptEnd.Y : ptStart.Y;
				int width = ptEnd.X - ptStart.X;
                if (width < 0) width = -width;
				width++;
				int height = ptEnd.Y - ptStart.Y;
                if (height < 0) height = -height;
				height++;
				selectZone.X = x;
				selectZone.Y = y;
				selectZone.Width = width;
				selectZone.Height = height;
				InvalidateZone.X = x - 3;
				InvalidateZone.Y = y - 3;
				InvalidateZone.Width = width + 5;
				InvalidateZone.Height = height + 5;
			}

		}
		private void button_ClosePort_Click(object sender, EventArgs e)
        {
			propertyGrid_Comm.SelectedObject = null;
			propertyGrid_Comm.Refresh();
            uart.Dispose();
            uart = null;
            bShouldSendF601 = false;
            button_Connect.Enabled = true;
            button_ClosePort.Enabled = false;
			cbBaudRate.Enabled = true;
        }

        private void butDec_Click(object sender, EventArgs e)
        {
			SendCommand("ATf4=()");
        }

        private void But_ReCheck_Click(object sender, EventArgs e)
        {
            bGraphModeCatched = false;
            comboBox_UartPort.Items.Clear();
            comboBox_UartPort.SelectedIndex = -1;
            List<string> ports = Comm_UART_Module.GetActivePortsFullName();
			if (ports != null)
			foreach (String s in ports)
            {
                comboBox_UartPort.Items.Add(s);
            }
        }
        #endregion
        #region Mouse Event
        private clsGridPosCR CalculatePosition(int x, int y, bool verify=true)
        {
			bool bInside = false;
			int row = 0;
			int column = 0;
			int width = myPages[CurrentPageNo].ResolutionInfo.Width;
			int height = myPages[CurrentPageNo].ResolutionInfo.Height;
			if (verify)
			{
				if (x >= _DrawGridMatrixZeroPointX1 && x <= (_DrawGridMatrixZeroPointX1 + width * myPages[CurrentPageNo].ResolutionInfo.GridSize)
					&& y >= myPages[CurrentPageNo].ResolutionInfo.PosY && y <= (myPages[CurrentPageNo].ResolutionInfo.PosY + height * myPages[CurrentPageNo].ResolutionInfo.GridSize))
				{
					bInside = true;
				}
				if (!bInside) return null;
			}
			column = (x - _DrawGridMatrixZeroPointX1) / myPages[CurrentPageNo].ResolutionInfo.GridSize;
			row = (y - myPages[CurrentPageNo].ResolutionInfo.PosY) / myPages[CurrentPageNo].ResolutionInfo.GridSize;
			if (verify)
			{
				if (column < 0 || row < 0) return null;
				if (column >= width || row >= height) return null;
			}
			return new clsGridPosCR(column, row); 
        }
		private void tabPage2_MouseDown(object sender, MouseEventArgs e)
		{
			if (!myPages[CurrentPageNo].Modified)
			{
				myPages[CurrentPageNo].Modified = true;
			}
			clsGridPosCR pt = CalculatePosition( e.X, e.Y,false);
			if (pt == null) return;
            if (textBox_Text2Image.Text.Length != 0)
            {
				pt.Col -= 10;
				pt.Row -= 10;
                myPages[CurrentPageNo].SetBmpToMatrix(BmpCursor, UsedColor,pt.Col + iSlidePosition, pt.Row);
                textBox_Text2Image.Text = string.Empty;
				pictureBox_PageA.Image = myPages[CurrentPageNo].GetBitmap();
				pictureBox_PageA.Update();
            }
            else
            {
				_bStartDrawDot = true;
                if (pt != null)
                {
					_DoReDrawGridDots = true;
					if (e.Button == MouseButtons.Left)
					{
						if ((pt.Col) >= 0 && pt.Col + iSlidePosition < myPages[CurrentPageNo].ResolutionInfo.Width && (pt.Row) >= 0 && pt.Row < myPages[CurrentPageNo].ResolutionInfo.Height)
						{
                            myPages[CurrentPageNo].xSketchMaker[pt.Col + iSlidePosition, pt.Row] = UsedColor;
							DrawDataBox(pt.Col, pt.Row, true, UsedColor);
						}
					}
					else if (e.Button == MouseButtons.Right)
					{

                        if ((pt.Col) >= 0 && (pt.Col + iSlidePosition) < myPages[CurrentPageNo].ResolutionInfo.Width && (pt.Row) >= 0 && (pt.Row) < myPages[CurrentPageNo].ResolutionInfo.Height)
						{
                            myPages[CurrentPageNo].xSketchMaker[pt.Col + iSlidePosition, pt.Row] = Color.Black;
							DrawDataBox(pt.Col, pt.Row, false, Color.Black);
						}

					}
				}
            }
		}

		private void tabPage2_MouseMove(object sender, MouseEventArgs e)
		{
			if (_bStartDrawDot)
			{
				clsGridPosCR pt = CalculatePosition(e.X, e.Y);
                if (pt != null)
				{
					if (e.Button == MouseButtons.Left)
					{
						if (pt.Col >= 0 && pt.Col + iSlidePosition < myPages[CurrentPageNo].ResolutionInfo.Width && pt.Row >= 0 && pt.Row < myPages[CurrentPageNo].ResolutionInfo.Height)
						{
                            myPages[CurrentPageNo].xSketchMaker[pt.Col + iSlidePosition, pt.Row] = UsedColor;
							DrawDataBox(pt.Col, pt.Row, true, UsedColor);
						}
					}
					else if (e.Button == MouseButtons.Right)
					{
						if (pt.Col >= 0 && pt.Col + iSlidePosition < myPages[CurrentPageNo].ResolutionInfo.Width && pt.Row >= 0 && pt.Row < myPages[CurrentPageNo].ResolutionInfo.Height)
						{
                            myPages[CurrentPageNo].xSketchMaker[pt.Col + iSlidePosition, pt.Row] = Color.Black;
							DrawDataBox(pt.Col, pt.Row, false, Color.Black);
						}
					}
				}
			}
			else if (textBox_Text2Image.Text.Length > 0 && e.Button == MouseButtons.None )
			{
				ptx = CalculatePosition(e.X, e.Y, false);
				ptx.Col -= 10;
				ptx.Row -= 10;
				if (oldPlacePosX != ptx.Col || oldPlacePosY != ptx.Row)
				{
					oldPlacePosX = ptx.Col;
					oldPlacePosY = ptx.Row;
					tabPage2.Invalidate(gridBlocks);
				}
			}
		}

		private void tabPage2_MouseUp(object sender, MouseEventArgs e)
		{
            _bStartDrawDot = false;
			pictureBox_PageA.Image = myPages[CurrentPageNo].GetBitmap();
			pictureBox_PageA.Update();
		}
        #endregion
        #region Send Commands
        private bool SendHex(byte[] finalData, int offset, int length)
        {
			bool bRet = false;
			if (uart == null) return false;
			if (uart.SendBinary(finalData, offset, length))
            {
				bRet = CheckForResponse();
			}
			return bRet;
		}
        private bool SendCommand(string cmd)
        {
			bool bRet = false;
			if (uart == null) return false;
			if (uart.SendText(cmd))
            {
				bRet = CheckForResponse();
			}
			return bRet;
		}

        #endregion

        #region Multi Language
        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string lang = string.Empty;
            if (_LanguageIndex != comboLanguage.SelectedIndex)
            {
                _LanguageIndex = comboLanguage.SelectedIndex; 
                Program.myRegistry.WriteInt("CONFIG", "LANGUAGE",_LanguageIndex);
                switch (comboLanguage.SelectedIndex)
                {
                    case 0:
                        lang = "en";
                        break;
                    case 1:
                        lang = "zh-CN";
                        break;
                    case 2:
                        lang = "zh-TW";
                        break;
                }
                Program.myLanguage = lang;
                tons.Globalization.LanguageSwitch.ChangeCurrentThreadUICulture(lang);
                tons.Globalization.LanguageSwitch.ChangeLanguage(this, lang);
            }
            label7.Location = new Point(252, 40);
            label7.TextAlign = ContentAlignment.MiddleCenter;
            numericUpDown_BatchSendDelay.Location = new Point(292, 39);
		}
        #endregion
    }
}
