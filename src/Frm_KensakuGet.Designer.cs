namespace ReinsKensaku2011
{
    partial class Frm_KensakuGet
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Lbl_KensakuNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Txt_KensakuNM = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pBar_Kensaku = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.Txt_Syorityu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Txt_Syousai = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Txt_Syorityu2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Txt_Syousai2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "検索データ取得中";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(200, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(250, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "条件No.";
            // 
            // Lbl_KensakuNo
            // 
            this.Lbl_KensakuNo.AutoSize = true;
            this.Lbl_KensakuNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_KensakuNo.Location = new System.Drawing.Point(312, 13);
            this.Lbl_KensakuNo.Name = "Lbl_KensakuNo";
            this.Lbl_KensakuNo.Size = new System.Drawing.Size(21, 13);
            this.Lbl_KensakuNo.TabIndex = 3;
            this.Lbl_KensakuNo.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(350, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "検索名";
            // 
            // Txt_KensakuNM
            // 
            this.Txt_KensakuNM.Location = new System.Drawing.Point(405, 10);
            this.Txt_KensakuNM.Name = "Txt_KensakuNM";
            this.Txt_KensakuNM.ReadOnly = true;
            this.Txt_KensakuNM.Size = new System.Drawing.Size(380, 19);
            this.Txt_KensakuNM.TabIndex = 5;
            this.Txt_KensakuNM.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(800, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "処理中";
            // 
            // pBar_Kensaku
            // 
            this.pBar_Kensaku.Location = new System.Drawing.Point(847, 10);
            this.pBar_Kensaku.Name = "pBar_Kensaku";
            this.pBar_Kensaku.Size = new System.Drawing.Size(159, 18);
            this.pBar_Kensaku.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "検索結果";
            // 
            // Txt_Syorityu
            // 
            this.Txt_Syorityu.Location = new System.Drawing.Point(100, 43);
            this.Txt_Syorityu.Name = "Txt_Syorityu";
            this.Txt_Syorityu.ReadOnly = true;
            this.Txt_Syorityu.Size = new System.Drawing.Size(500, 19);
            this.Txt_Syorityu.TabIndex = 9;
            this.Txt_Syorityu.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(620, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "物件詳細";
            // 
            // Txt_Syousai
            // 
            this.Txt_Syousai.Location = new System.Drawing.Point(690, 43);
            this.Txt_Syousai.Name = "Txt_Syousai";
            this.Txt_Syousai.ReadOnly = true;
            this.Txt_Syousai.Size = new System.Drawing.Size(120, 19);
            this.Txt_Syousai.TabIndex = 11;
            this.Txt_Syousai.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "図面・概要書";
            // 
            // Txt_Syorityu2
            // 
            this.Txt_Syorityu2.Location = new System.Drawing.Point(100, 68);
            this.Txt_Syorityu2.Name = "Txt_Syorityu2";
            this.Txt_Syorityu2.ReadOnly = true;
            this.Txt_Syorityu2.Size = new System.Drawing.Size(500, 19);
            this.Txt_Syorityu2.TabIndex = 13;
            this.Txt_Syorityu2.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(620, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "件数";
            // 
            // Txt_Syousai2
            // 
            this.Txt_Syousai2.Location = new System.Drawing.Point(690, 68);
            this.Txt_Syousai2.Name = "Txt_Syousai2";
            this.Txt_Syousai2.ReadOnly = true;
            this.Txt_Syousai2.Size = new System.Drawing.Size(120, 19);
            this.Txt_Syousai2.TabIndex = 15;
            this.Txt_Syousai2.TabStop = false;
            // 
            // Frm_KensakuGet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 652);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Lbl_KensakuNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Txt_KensakuNM);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pBar_Kensaku);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Txt_Syorityu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Txt_Syousai);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Txt_Syorityu2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Txt_Syousai2);
            // 上部は処理中の項目、残りに Load で追加するブラウザのタブを表示する
            this.Padding = new System.Windows.Forms.Padding(0, 100, 0, 0);
            this.Name = "Frm_KensakuGet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索データ自動取得システムＤＴ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_KensakuGet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_KensakuGet_FormClosed);
            this.Load += new System.EventHandler(this.Frm_KensakuGet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
