/*
 * Shows a small export-settings dialog and, once it closes, leaves the chosen options in public
 * fields for the caller to read. The constructor builds the controls and gives both the controls
 * and the fields matching defaults. The OK handler copies the control state into the fields and
 * closes the form, while Cancel only closes it. m_bClickedOK tells the caller which way the dialog
 * ended, and closing by the window frame also leaves it false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RevitExporter
{
    public class DlgSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Detail code derived from the combo index: 0, 4 or 8, and 15 for the top level.
        /// </summary>
        public int m_iDetail;
        public bool m_bNoNullValue;
        public bool m_bSimplity;
        public bool m_bClickedOK;

        //----------------------------------------------

        private System.Windows.Forms.CheckBox ck_NoNullValue;
        private System.Windows.Forms.CheckBox ck_Simplity;
        private Label labelDetail;
        private ComboBox cmb_Detail;
        private Button btn_OK;
        private Button btn_Cancel;
        private Label label_Tips;
        private System.ComponentModel.Container components;

        #region InitComponent
         
        private void InitializeComponent()
        {
            this.ck_NoNullValue = new System.Windows.Forms.CheckBox();
            this.ck_Simplity = new System.Windows.Forms.CheckBox();
            this.labelDetail = new System.Windows.Forms.Label();
            this.cmb_Detail = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label_Tips = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ck_Simplity
            // 
            this.ck_Simplity.AutoSize = true;
            this.ck_Simplity.Location = new System.Drawing.Point(30, 58);
            this.ck_Simplity.Name = "ck_Simplity";
            this.ck_Simplity.Size = new System.Drawing.Size(132, 16);
            this.ck_Simplity.TabIndex = 0;
            this.ck_Simplity.Text = "简化模型";
            this.ck_Simplity.UseVisualStyleBackColor = true;
            this.ck_Simplity.Visible = false;
            // 
            // ck_NoNullValue
            // 
            this.ck_NoNullValue.AutoSize = true;
            this.ck_NoNullValue.Location = new System.Drawing.Point(30, 78);
            this.ck_NoNullValue.Name = "ck_NoNullValue";
            this.ck_NoNullValue.Size = new System.Drawing.Size(132, 16);
            this.ck_NoNullValue.TabIndex = 0;
            this.ck_NoNullValue.Text = "忽略元素的空值属性";
            this.ck_NoNullValue.UseVisualStyleBackColor = true;
            // 
            // labelDetail
            // 
            this.labelDetail.AutoSize = true;
            this.labelDetail.Location = new System.Drawing.Point(31, 23);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(65, 12);
            this.labelDetail.TabIndex = 1;
            this.labelDetail.Text = "精细程度：";
            // 
            // cmb_Detail
            // 
            this.cmb_Detail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Detail.FormattingEnabled = true;
            this.cmb_Detail.Location = new System.Drawing.Point(106, 19);
            this.cmb_Detail.Name = "cmb_Detail";
            this.cmb_Detail.Size = new System.Drawing.Size(85, 20);
            this.cmb_Detail.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(31, 169);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(64, 28);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(127, 169);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(64, 28);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label_Tips
            // 
            this.label_Tips.AutoSize = true;
            this.label_Tips.ForeColor = System.Drawing.Color.Red;
            this.label_Tips.Location = new System.Drawing.Point(46, 114);
            this.label_Tips.Name = "label_Tips";
            this.label_Tips.Size = new System.Drawing.Size(0, 12);
            this.label_Tips.TabIndex = 5;
            // 
            // DlgSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(215, 210);
            this.Controls.Add(this.label_Tips);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cmb_Detail);
            this.Controls.Add(this.labelDetail);
            this.Controls.Add(this.ck_NoNullValue);
            this.Controls.Add(this.ck_Simplity);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 
        //--------------------------------------------------------------------

        #region Dispose
         
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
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

        //--------------------------------------------------------------------

        #region Constructor

        public DlgSetting()
        {
            try
            {
                this.InitializeComponent();
                this.ck_NoNullValue.Checked = true;
                this.ck_Simplity.Checked = true;

                this.cmb_Detail.Items.Add("低");
                this.cmb_Detail.Items.Add("中");
                this.cmb_Detail.Items.Add("高");
                this.cmb_Detail.Items.Add("超高");
                // Index 1 is chosen so the control agrees with m_iDetail = 4 set below, which is 1
                // * 4.
                this.cmb_Detail.SelectedIndex = 1;
                this.m_bClickedOK = false;
                this.m_iDetail = 4;
                this.m_bNoNullValue = true;
                this.m_bSimplity = true;
                this.label_Tips.Text =
                    "提示：本操作只能导出\r\n"
                + "[模型类别]和[工作集]\r\n"
                + "中的可见元素。"; 
            }
            catch
            {
                // Releases any controls already created before the failure, then rethrows so the
                // caller still sees the original exception.
                this.Dispose(true);
                throw; 
            }
            
        }

        #endregion

        #region Event Functions

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.m_bClickedOK = true;
            int iTmp = this.cmb_Detail.SelectedIndex;
            // Indices 0 to 2 are scaled by four, so index 2 gives 8; index 3 would give 12 but is
            // raised to 15 below.
            this.m_iDetail = iTmp * 4; 
            if(iTmp ==3)
            {
                m_iDetail = 15; 
            } 
            this.m_bNoNullValue = this.ck_NoNullValue.Checked;
            this.m_bSimplity = false;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.m_bClickedOK = false;
            this.Close();
        }

        #endregion

    }
}
