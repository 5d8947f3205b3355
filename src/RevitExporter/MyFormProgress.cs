/*
 * Progress window for a long export that the user can cancel. Public counters are updated from
 * outside, and a once-a-second timer repaints the elapsed time and counts from them. The user's
 * choices travel back only through flags: Cancel sets m_bCancel without closing, and OK, disabled
 * at start, closes the form once it is enabled. A stopwatch started in the constructor supplies
 * the elapsed time, and the timer belongs to the components container, so disposing the form stops
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers; 
using System.Diagnostics; 

namespace RevitExporter 
{
    /// <summary>
    /// Form for showing exporting progress, can be canceled
    /// </summary>
    public partial class MyFormProgress : System.Windows.Forms.Form
    {
        //计数
        public int m_iCount; //几何对象总数
        public int m_iIndex; //当前几何对象
        public int m_iTriange;//三角形数目
        public bool m_bCancel; //被用户取消
        public bool m_bOK; // 被用户确认
        public bool m_bSaveFile; //需要保存文件
        public bool m_bStop;  // 被用户取消

        //语句执行时间 
        public Stopwatch clock ; //语句执行计时器
 
        //界面
        private Label labelResult;
        private Label labelTime;
        public Button btnOK;
        public Button btnCancel;
        private System.Timers.Timer timer1;
        private IContainer components;

        /// <summary>
        /// nElement becomes the total shown after the slash in the progress text.
        /// </summary>
        public MyFormProgress(int nElement)
        {
            try
            {
                this.InitializeComponent();

                m_iCount = nElement;
                m_iIndex = 0;  
                m_iTriange = 0;
               
                this.m_bCancel = false;
                this.m_bOK = false;
                this.m_bSaveFile = false;
                this.btnOK.Enabled = false;
                
                m_bStop = false;
                
                this.clock = new System.Diagnostics.Stopwatch();
                this.clock.Reset();
                this.clock.Start();
                
                // The timer is already enabled in InitializeComponent; starting it again leaves it
                // running.
                this.timer1.Start();
            }
            catch
            {
                // Disposes any partly built controls and the timer container before rethrowing.
                this.Dispose(true);
                throw;
            }
        }


        //---------------------------------------------------------------------------------------------------- 

        #region Init Component
        private void InitializeComponent()
        {
            this.labelResult = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Timers.Timer(); 
            this.components.Add(this.timer1);
            this.SuspendLayout();
             
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(29, 29);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(213, 12);
            this.labelTime.TabIndex = 0;
            this.labelTime.Text = "";
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(29, 75);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(59, 12);
            this.labelResult.TabIndex = 1;
            this.labelResult.Text = "正在初始化环境";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(28, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(186, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
             
            // 
            // timer1
            //  
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.OnMyTimer);
             
           
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(267, 148);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelResult);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyFormProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出OvMod文件";
            
            this.Load += new System.EventHandler(this.MyFormProgress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit(); 
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Event Functions
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void MyFormProgress_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 定时器事件：显示已用时间和导出进度
        /// </summary>
        private void OnMyTimer(object sender, ElapsedEventArgs e)
        {
            // Runs on the form's UI thread because the timer's SynchronizingObject is this form,
            // so the labels can be set directly; after 75 seconds, for example, this shows
            // 00:01:15.
            this.labelTime.Text = "已用时间：" + this.clock.Elapsed.ToString(@"hh\:mm\:ss");
            this.labelResult.Text = "几何对象：" + this.m_iIndex + "/" + this.m_iCount
                + "  三角形：" + this.m_iTriange;
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the form stays open, so whatever polls m_bCancel has to stop
            // the work.
            m_bCancel = true;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
           
        }
        #endregion

        #region Dispose Function
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components holds the timer, so disposing it here stops further ticks.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        } 
        #endregion

        //-------------------------------------------------------------------------------------------------- 
    }
}
