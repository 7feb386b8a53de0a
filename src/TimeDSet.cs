/*
 * Dialog that edits one DateTime with two pickers, both started from the constructor's value. OK
 * and Cancel close it through their DialogResult, and Enter and Escape act as those buttons
 * through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// 日付と時刻の設定。callers read GetTimedsDat() after ShowDialog() returns OK.
	/// </summary>
	public class TimeDSet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker timdsdtpi1;
		private System.Windows.Forms.DateTimePicker timdsdtpi2;
		private System.Windows.Forms.Button timdsbutOK;
		private System.Windows.Forms.Button timdsbutCancel;
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public TimeDSet(DateTime datim)
		{
			InitializeComponent();
			timdsdtpi1.Value = datim;
			timdsdtpi2.Value = datim;
		}

		/// <summary>
		/// The date comes from the first picker and the time of day from the second.
		/// </summary>
		public DateTime GetTimedsDat()
		{
			// Adding TimeOfDay to Date keeps only the day of the first picker and only the time of
			// the second, so 2:30:00 set in the second gives the first picker's day at 2:30:00.
			return timdsdtpi1.Value.Date + timdsdtpi2.Value.TimeOfDay;
		}

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.timdsdtpi1 = new System.Windows.Forms.DateTimePicker();
			this.timdsdtpi2 = new System.Windows.Forms.DateTimePicker();
			this.timdsbutOK = new System.Windows.Forms.Button();
			this.timdsbutCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.timdsdtpi1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.timdsdtpi2);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(240, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 日付と時刻 ";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "日付";
			// 
			// timdsdtpi1
			// 
			this.timdsdtpi1.CustomFormat = "yyyy/MM/dd";
			this.timdsdtpi1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timdsdtpi1.Location = new System.Drawing.Point(64, 20);
			this.timdsdtpi1.Name = "timdsdtpi1";
			this.timdsdtpi1.Size = new System.Drawing.Size(160, 19);
			this.timdsdtpi1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "時刻";
			// 
			// timdsdtpi2
			// 
			this.timdsdtpi2.CustomFormat = "HH:mm:ss";
			this.timdsdtpi2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timdsdtpi2.Location = new System.Drawing.Point(64, 48);
			this.timdsdtpi2.Name = "timdsdtpi2";
			this.timdsdtpi2.ShowUpDown = true;
			this.timdsdtpi2.Size = new System.Drawing.Size(160, 19);
			this.timdsdtpi2.TabIndex = 3;
			// 
			// timdsbutOK
			// 
			this.timdsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.timdsbutOK.Location = new System.Drawing.Point(96, 100);
			this.timdsbutOK.Name = "timdsbutOK";
			this.timdsbutOK.Size = new System.Drawing.Size(75, 23);
			this.timdsbutOK.TabIndex = 1;
			this.timdsbutOK.Text = "ＯＫ";
			// 
			// timdsbutCancel
			// 
			this.timdsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.timdsbutCancel.Location = new System.Drawing.Point(177, 100);
			this.timdsbutCancel.Name = "timdsbutCancel";
			this.timdsbutCancel.Size = new System.Drawing.Size(75, 23);
			this.timdsbutCancel.TabIndex = 2;
			this.timdsbutCancel.Text = "キャンセル";
			// 
			// TimeDSet
			// 
			this.AcceptButton = this.timdsbutOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.timdsbutCancel;
			this.ClientSize = new System.Drawing.Size(264, 130);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.timdsbutOK);
			this.Controls.Add(this.timdsbutCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TimeDSet";
			this.ShowInTaskbar = false;
			this.Text = "\u3000時間の設定";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
