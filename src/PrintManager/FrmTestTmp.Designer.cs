namespace PrintManager
{
    partial class FrmTestTmp
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_StableTest = new System.Windows.Forms.Button();
            this.btn_InkUpDown = new System.Windows.Forms.Button();
            this.btn_HeadFlashSpray = new System.Windows.Forms.Button();
            this.btn_HeadInkDraw = new System.Windows.Forms.Button();
            this.btn_HeadMove = new System.Windows.Forms.Button();
            this.btn_PaperMove = new System.Windows.Forms.Button();
            this.btn_InkMove = new System.Windows.Forms.Button();
            this.btn_HMotorMove = new System.Windows.Forms.Button();
            this.btn_HHeadPosCheck = new System.Windows.Forms.Button();
            this.btn_VMotorMove = new System.Windows.Forms.Button();
            this.btn_VHeadPosCheck = new System.Windows.Forms.Button();
            this.btn_HeadDobulePrintCheck = new System.Windows.Forms.Button();
            this.btn_HeadStatusCheck = new System.Windows.Forms.Button();
            this.btn_HeadMovepaperCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_StableTest
            // 
            this.btn_StableTest.Location = new System.Drawing.Point(12, 12);
            this.btn_StableTest.Name = "btn_StableTest";
            this.btn_StableTest.Size = new System.Drawing.Size(190, 34);
            this.btn_StableTest.TabIndex = 0;
            this.btn_StableTest.Text = "StableTest";
            this.btn_StableTest.UseVisualStyleBackColor = true;
            this.btn_StableTest.Click += new System.EventHandler(this.btn_StableTest_Click);
            // 
            // btn_InkUpDown
            // 
            this.btn_InkUpDown.Location = new System.Drawing.Point(12, 52);
            this.btn_InkUpDown.Name = "btn_InkUpDown";
            this.btn_InkUpDown.Size = new System.Drawing.Size(190, 34);
            this.btn_InkUpDown.TabIndex = 1;
            this.btn_InkUpDown.Text = "InkUpDown";
            this.btn_InkUpDown.UseVisualStyleBackColor = true;
            this.btn_InkUpDown.Click += new System.EventHandler(this.btn_InkUpDown_Click);
            // 
            // btn_HeadFlashSpray
            // 
            this.btn_HeadFlashSpray.Location = new System.Drawing.Point(12, 92);
            this.btn_HeadFlashSpray.Name = "btn_HeadFlashSpray";
            this.btn_HeadFlashSpray.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadFlashSpray.TabIndex = 3;
            this.btn_HeadFlashSpray.Text = "HeadFlashSpray";
            this.btn_HeadFlashSpray.UseVisualStyleBackColor = true;
            this.btn_HeadFlashSpray.Click += new System.EventHandler(this.btn_HeadFlashSpray_Click);
            // 
            // btn_HeadInkDraw
            // 
            this.btn_HeadInkDraw.Location = new System.Drawing.Point(12, 132);
            this.btn_HeadInkDraw.Name = "btn_HeadInkDraw";
            this.btn_HeadInkDraw.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadInkDraw.TabIndex = 4;
            this.btn_HeadInkDraw.Text = "HeadInkDraw";
            this.btn_HeadInkDraw.UseVisualStyleBackColor = true;
            this.btn_HeadInkDraw.Click += new System.EventHandler(this.btn_HeadInkDraw_Click);
            // 
            // btn_HeadMove
            // 
            this.btn_HeadMove.Location = new System.Drawing.Point(12, 172);
            this.btn_HeadMove.Name = "btn_HeadMove";
            this.btn_HeadMove.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadMove.TabIndex = 5;
            this.btn_HeadMove.Text = "HeadMove";
            this.btn_HeadMove.UseVisualStyleBackColor = true;
            this.btn_HeadMove.Click += new System.EventHandler(this.btn_HeadMove_Click);
            // 
            // btn_PaperMove
            // 
            this.btn_PaperMove.Location = new System.Drawing.Point(12, 212);
            this.btn_PaperMove.Name = "btn_PaperMove";
            this.btn_PaperMove.Size = new System.Drawing.Size(190, 34);
            this.btn_PaperMove.TabIndex = 6;
            this.btn_PaperMove.Text = "PaperMove";
            this.btn_PaperMove.UseVisualStyleBackColor = true;
            this.btn_PaperMove.Click += new System.EventHandler(this.btn_PaperMove_Click);
            // 
            // btn_InkMove
            // 
            this.btn_InkMove.Location = new System.Drawing.Point(12, 252);
            this.btn_InkMove.Name = "btn_InkMove";
            this.btn_InkMove.Size = new System.Drawing.Size(190, 34);
            this.btn_InkMove.TabIndex = 7;
            this.btn_InkMove.Text = "InkMove";
            this.btn_InkMove.UseVisualStyleBackColor = true;
            this.btn_InkMove.Click += new System.EventHandler(this.btn_InkMove_Click);
            // 
            // btn_HMotorMove
            // 
            this.btn_HMotorMove.Location = new System.Drawing.Point(12, 292);
            this.btn_HMotorMove.Name = "btn_HMotorMove";
            this.btn_HMotorMove.Size = new System.Drawing.Size(190, 34);
            this.btn_HMotorMove.TabIndex = 8;
            this.btn_HMotorMove.Text = "HMotorMove";
            this.btn_HMotorMove.UseVisualStyleBackColor = true;
            this.btn_HMotorMove.Click += new System.EventHandler(this.btn_HMotorMove_Click);
            // 
            // btn_HHeadPosCheck
            // 
            this.btn_HHeadPosCheck.Location = new System.Drawing.Point(222, 52);
            this.btn_HHeadPosCheck.Name = "btn_HHeadPosCheck";
            this.btn_HHeadPosCheck.Size = new System.Drawing.Size(190, 34);
            this.btn_HHeadPosCheck.TabIndex = 10;
            this.btn_HHeadPosCheck.Text = "HHeadPosCheck";
            this.btn_HHeadPosCheck.UseVisualStyleBackColor = true;
            this.btn_HHeadPosCheck.Click += new System.EventHandler(this.btn_HHeadPosCheck_Click);
            // 
            // btn_VMotorMove
            // 
            this.btn_VMotorMove.Location = new System.Drawing.Point(222, 12);
            this.btn_VMotorMove.Name = "btn_VMotorMove";
            this.btn_VMotorMove.Size = new System.Drawing.Size(190, 34);
            this.btn_VMotorMove.TabIndex = 9;
            this.btn_VMotorMove.Text = "VMotorMove";
            this.btn_VMotorMove.UseVisualStyleBackColor = true;
            this.btn_VMotorMove.Click += new System.EventHandler(this.btn_VMotorMove_Click);
            // 
            // btn_VHeadPosCheck
            // 
            this.btn_VHeadPosCheck.Location = new System.Drawing.Point(222, 92);
            this.btn_VHeadPosCheck.Name = "btn_VHeadPosCheck";
            this.btn_VHeadPosCheck.Size = new System.Drawing.Size(190, 34);
            this.btn_VHeadPosCheck.TabIndex = 12;
            this.btn_VHeadPosCheck.Text = "VHeadPosCheck";
            this.btn_VHeadPosCheck.UseVisualStyleBackColor = true;
            this.btn_VHeadPosCheck.Click += new System.EventHandler(this.btn_VHeadPosCheck_Click);
            // 
            // btn_HeadDobulePrintCheck
            // 
            this.btn_HeadDobulePrintCheck.Location = new System.Drawing.Point(222, 172);
            this.btn_HeadDobulePrintCheck.Name = "btn_HeadDobulePrintCheck";
            this.btn_HeadDobulePrintCheck.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadDobulePrintCheck.TabIndex = 14;
            this.btn_HeadDobulePrintCheck.Text = "HeadDobulePrintCheck";
            this.btn_HeadDobulePrintCheck.UseVisualStyleBackColor = true;
            this.btn_HeadDobulePrintCheck.Click += new System.EventHandler(this.btn_HeadDobulePrintCheck_Click);
            // 
            // btn_HeadStatusCheck
            // 
            this.btn_HeadStatusCheck.Location = new System.Drawing.Point(222, 132);
            this.btn_HeadStatusCheck.Name = "btn_HeadStatusCheck";
            this.btn_HeadStatusCheck.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadStatusCheck.TabIndex = 13;
            this.btn_HeadStatusCheck.Text = "HeadStatusCheck";
            this.btn_HeadStatusCheck.UseVisualStyleBackColor = true;
            this.btn_HeadStatusCheck.Click += new System.EventHandler(this.btn_HeadStatusCheck_Click);
            // 
            // btn_HeadMovepaperCheck
            // 
            this.btn_HeadMovepaperCheck.Location = new System.Drawing.Point(222, 212);
            this.btn_HeadMovepaperCheck.Name = "btn_HeadMovepaperCheck";
            this.btn_HeadMovepaperCheck.Size = new System.Drawing.Size(190, 34);
            this.btn_HeadMovepaperCheck.TabIndex = 15;
            this.btn_HeadMovepaperCheck.Text = "HeadMovepaperCheck";
            this.btn_HeadMovepaperCheck.UseVisualStyleBackColor = true;
            this.btn_HeadMovepaperCheck.Click += new System.EventHandler(this.btn_HeadMovepaperCheck_Click);
            // 
            // FrmTestTmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 337);
            this.Controls.Add(this.btn_HeadMovepaperCheck);
            this.Controls.Add(this.btn_HeadDobulePrintCheck);
            this.Controls.Add(this.btn_HeadStatusCheck);
            this.Controls.Add(this.btn_VHeadPosCheck);
            this.Controls.Add(this.btn_HHeadPosCheck);
            this.Controls.Add(this.btn_VMotorMove);
            this.Controls.Add(this.btn_HMotorMove);
            this.Controls.Add(this.btn_InkMove);
            this.Controls.Add(this.btn_PaperMove);
            this.Controls.Add(this.btn_HeadMove);
            this.Controls.Add(this.btn_HeadInkDraw);
            this.Controls.Add(this.btn_HeadFlashSpray);
            this.Controls.Add(this.btn_InkUpDown);
            this.Controls.Add(this.btn_StableTest);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "FrmTestTmp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临时测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTestTmp_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_StableTest;
        private System.Windows.Forms.Button btn_InkUpDown;
        private System.Windows.Forms.Button btn_HeadFlashSpray;
        private System.Windows.Forms.Button btn_HeadInkDraw;
        private System.Windows.Forms.Button btn_HeadMove;
        private System.Windows.Forms.Button btn_PaperMove;
        private System.Windows.Forms.Button btn_InkMove;
        private System.Windows.Forms.Button btn_HMotorMove;
        private System.Windows.Forms.Button btn_HHeadPosCheck;
        private System.Windows.Forms.Button btn_VMotorMove;
        private System.Windows.Forms.Button btn_VHeadPosCheck;
        private System.Windows.Forms.Button btn_HeadDobulePrintCheck;
        private System.Windows.Forms.Button btn_HeadStatusCheck;
        private System.Windows.Forms.Button btn_HeadMovepaperCheck;
    }
}
