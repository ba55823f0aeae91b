namespace ReinsKensaku2011
{
    partial class Frm_Henkan_Ext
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.pBar_Kensaku = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.Lbl_KensakuNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Txt_KensakuNM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pBar_Kensaku
            // 
            this.pBar_Kensaku.Location = new System.Drawing.Point(103, 68);
            this.pBar_Kensaku.Name = "pBar_Kensaku";
            this.pBar_Kensaku.Size = new System.Drawing.Size(214, 18);
            this.pBar_Kensaku.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(115, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "ＣＳＶ３変換処理中";
            // 
            // Lbl_KensakuNo
            // 
            this.Lbl_KensakuNo.AutoSize = true;
            this.Lbl_KensakuNo.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.Lbl_KensakuNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_KensakuNo.Location = new System.Drawing.Point(94, 100);
            this.Lbl_KensakuNo.Name = "Lbl_KensakuNo";
            this.Lbl_KensakuNo.Size = new System.Drawing.Size(45, 13);
            this.Lbl_KensakuNo.TabIndex = 11;
            this.Lbl_KensakuNo.Text = "label4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(31, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "条件No.";
            // 
            // Txt_KensakuNM
            // 
            this.Txt_KensakuNM.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.Txt_KensakuNM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txt_KensakuNM.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txt_KensakuNM.Location = new System.Drawing.Point(88, 121);
            this.Txt_KensakuNM.Multiline = true;
            this.Txt_KensakuNM.Name = "Txt_KensakuNM";
            this.Txt_KensakuNM.ReadOnly = true;
            this.Txt_KensakuNM.Size = new System.Drawing.Size(320, 31);
            this.Txt_KensakuNM.TabIndex = 13;
            this.Txt_KensakuNM.TabStop = false;
            this.Txt_KensakuNM.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(31, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "検索名";
            // 
            // Frm_Henkan_Ext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.ClientSize = new System.Drawing.Size(420, 164);
            this.Controls.Add(this.Txt_KensakuNM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Lbl_KensakuNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pBar_Kensaku);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Henkan_Ext";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ＣＳＶ３変換処理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Henkan_Ext_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Henkan_Ext_Load);
            this.Shown += new System.EventHandler(this.Frm_Henkan_Ext_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pBar_Kensaku;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Lbl_KensakuNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Txt_KensakuNM;
        private System.Windows.Forms.Label label3;
    }
}
