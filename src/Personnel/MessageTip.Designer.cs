namespace Personnel
{
    partial class MessageTip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageTip));
            this.button1 = new System.Windows.Forms.Button();
            this.btnCancleStr = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.TipContent = new System.Windows.Forms.Label();
            this.TipTitle = new System.Windows.Forms.Label();
            this.PicImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicImg)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(365, 9);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(14, 13);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCancleStr
            // 
            this.btnCancleStr.BackColor = System.Drawing.Color.LightGray;
            this.btnCancleStr.FlatAppearance.BorderSize = 0;
            this.btnCancleStr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleStr.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancleStr.ForeColor = System.Drawing.Color.Gray;
            this.btnCancleStr.Location = new System.Drawing.Point(288, 135);
            this.btnCancleStr.Name = "btnCancleStr";
            this.btnCancleStr.Size = new System.Drawing.Size(80, 30);
            this.btnCancleStr.TabIndex = 1;
            this.btnCancleStr.Text = "取消";
            this.btnCancleStr.UseVisualStyleBackColor = false;
            this.btnCancleStr.Click += new System.EventHandler(this.btnCancleStr_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.FromArgb(108, 170, 255);
            this.OkBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkBtn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OkBtn.ForeColor = System.Drawing.Color.Transparent;
            this.OkBtn.Location = new System.Drawing.Point(181, 135);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(80, 30);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = false;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // TipContent
            // 
            this.TipContent.AutoSize = true;
            this.TipContent.BackColor = System.Drawing.Color.Transparent;
            this.TipContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TipContent.Location = new System.Drawing.Point(94, 76);
            this.TipContent.Name = "TipContent";
            this.TipContent.Size = new System.Drawing.Size(293, 21);
            this.TipContent.TabIndex = 3;
            this.TipContent.Text = "退出后将无法刷QQ空间,是否继续开启? ";
            // 
            // TipTitle
            // 
            this.TipTitle.AutoSize = true;
            this.TipTitle.BackColor = System.Drawing.Color.Transparent;
            this.TipTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.TipTitle.Location = new System.Drawing.Point(38, 13);
            this.TipTitle.Name = "TipTitle";
            this.TipTitle.Size = new System.Drawing.Size(77, 12);
            this.TipTitle.TabIndex = 4;
            this.TipTitle.Text = "鑫浩招聘管理";
            // 
            // PicImg
            // 
            this.PicImg.Image = global::Personnel.Properties.Resources.cha;
            this.PicImg.Location = new System.Drawing.Point(36, 65);
            this.PicImg.Name = "PicImg";
            this.PicImg.Size = new System.Drawing.Size(44, 48);
            this.PicImg.TabIndex = 5;
            this.PicImg.TabStop = false;
            // 
            // MessageTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(398, 178);
            this.Controls.Add(this.PicImg);
            this.Controls.Add(this.TipTitle);
            this.Controls.Add(this.TipContent);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.btnCancleStr);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MessageTip";
            this.Text = "QQ空间神器消息提醒";
            this.Load += new System.EventHandler(this.MessageTip_Load);
            this.Shown += new System.EventHandler(this.MessageTip_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.messageTip_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.PicImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCancleStr;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Label TipContent;
        private System.Windows.Forms.Label TipTitle;
        public System.Windows.Forms.PictureBox PicImg;
    }
}
