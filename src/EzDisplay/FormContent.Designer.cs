namespace EzDisplay
{
	partial class FormContent
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox_Content = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Content
            // 
            this.textBox_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Content.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBox_Content.Multiline = true;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.ReadOnly = true;
            this.textBox_Content.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Content.WordWrap = false;
            // 
            // FormContent
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.textBox_Content);
            this.Name = "FormContent";
            this.Text = "Page Content";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox textBox_Content;
	}
}
