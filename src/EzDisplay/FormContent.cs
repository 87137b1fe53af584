using System.Windows.Forms;
using Utility;

namespace EzDisplay
{
	public partial class FormContent : Form
	{
		public byte[] dataPtr;
		public int dataType;

		public FormContent()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows dataPtr in the text box; dataType 0 is a page's bytes, written as a C array.
		/// </summary>
		public void DoDisplay()
		{
			if (dataPtr == null) return;
			if (dataType == 0) textBox_Content.Text = exTools.fGetCArrayString(dataPtr);
		}
	}
}
