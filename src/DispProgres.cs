/*
 * Shows a small progress window for a background job that runs a method of the parent window, and
 * lets the user ask that job to stop. DisProstrsta resets the stop flag and button colour, picks
 * the job by disS and starts it on a highest-priority thread. The job reports through DisProgreLab
 * and DisProgrePer and can check GetProgreAbflg to see whether the stop button was pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace LT_8N1
{
	public class DispProgres : System.Windows.Forms.Form
	{
		private LT_8N1Parent mainWind;
		private Thread prothrd;
		private int iabfg;
		private System.ComponentModel.IContainer components;
	    private System.Windows.Forms.Button disprgbut1;
	    private System.Windows.Forms.ProgressBar disprogrBar1;
        private System.Windows.Forms.Label label1;

		public DispProgres(LT_8N1Parent mainWin)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mainWind = mainWin;
			iabfg = 0;
		}
		
        //disS＝0書き出し、＝1データ保存を出す
		public void DisProstrsta(int disS){

            disprgbut1.BackColor = System.Drawing.Color.Red;
            iabfg = 0;
			
			// A disS of 0 runs DocConvTextSub and 1 runs GetDataSaveSub; only these two values
			// create a new thread.
			if(disS==0){prothrd = new Thread(new ThreadStart( mainWind.DocConvTextSub) );}		
			if(disS==1){prothrd = new Thread(new ThreadStart( mainWind.GetDataSaveSub) );}
			
			// The worker runs on its own thread; its progress reaches the controls through BeginInvoke.
			prothrd.Priority=System.Threading.ThreadPriority.Highest;
			prothrd.Start();
		}

        public void DisProgreTit(string prgtext)
        {
            this.Text = prgtext;
        }

        public void DisProgreLab(string prgtext)
        {
            BeginInvoke((MethodInvoker)delegate { this.label1.Text = prgtext; });
        }

	    public void DisProgrePer(int iper){
		    // The designer leaves the bar at its default range of 0 to 100, so iper is expected in
		    // that range.
		    BeginInvoke((MethodInvoker)delegate { disprogrBar1.Value = iper; });
	    }
	    
	    /// <summary>
	    /// Returns 0 until the stop button is clicked, then 1; only DisProstrsta sets it back to 0.
	    /// </summary>
	    public int GetProgreAbflg(){
		    return iabfg;
	    }
		
		private void disprgbut1_Click(object sender, System.EventArgs e)
		{
			// The click only turns the button blue and sets the flag; the worker thread keeps
			// running until it reads the flag through GetProgreAbflg.
			disprgbut1.BackColor = System.Drawing.Color.Blue;//中止させます
			iabfg = 1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.disprgbut1 = new System.Windows.Forms.Button();
            this.disprogrBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // disprgbut1
            // 
            this.disprgbut1.BackColor = System.Drawing.Color.Red;
            this.disprgbut1.Location = new System.Drawing.Point(224, 38);
            this.disprgbut1.Name = "disprgbut1";
            this.disprgbut1.Size = new System.Drawing.Size(75, 23);
            this.disprgbut1.TabIndex = 2;
            this.disprgbut1.Text = "中　止";
            this.disprgbut1.UseVisualStyleBackColor = false;
            this.disprgbut1.Click += new System.EventHandler(this.disprgbut1_Click);
            // 
            // disprogrBar1
            // 
            this.disprogrBar1.Location = new System.Drawing.Point(12, 9);
            this.disprogrBar1.Name = "disprogrBar1";
            this.disprogrBar1.Size = new System.Drawing.Size(287, 23);
            this.disprogrBar1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 4;
            // 
            // DispProgres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 67);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.disprogrBar1);
            this.Controls.Add(this.disprgbut1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DispProgres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
	}
}
