using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    partial class Frm_SetteiGet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinsKensaku2011.Frm_SetteiGet));
            this.Btn_Hozon = new System.Windows.Forms.Button();
            this.Pic0 = new System.Windows.Forms.PictureBox();
            this.Pic2 = new System.Windows.Forms.PictureBox();
            this.Pic1 = new System.Windows.Forms.PictureBox();
            this.Pic3 = new System.Windows.Forms.PictureBox();
            this.Pic4 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Pic0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic4)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Hozon
            // 
            this.Btn_Hozon.BackColor = System.Drawing.Color.Yellow;
            this.Btn_Hozon.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Hozon.ForeColor = System.Drawing.Color.Black;
            this.Btn_Hozon.Location = new System.Drawing.Point(792, 0);
            this.Btn_Hozon.Name = "Btn_Hozon";
            this.Btn_Hozon.Size = new System.Drawing.Size(211, 28);
            this.Btn_Hozon.TabIndex = 1;
            this.Btn_Hozon.Text = "画面の検索条件を保存して閉じる";
            this.Btn_Hozon.UseVisualStyleBackColor = false;
            this.Btn_Hozon.Click += new System.EventHandler(this.Btn_Hozon_Click);
            // 
            // Pic0
            // 
            this.Pic0.Location = new System.Drawing.Point(0, 0);
            this.Pic0.Name = "Pic0";
            this.Pic0.Size = new System.Drawing.Size(1018, 28);
            this.Pic0.TabIndex = 2;
            this.Pic0.TabStop = false;
            // 
            // Pic2
            // 
            this.Pic2.BackColor = System.Drawing.Color.White;
            this.Pic2.Location = new System.Drawing.Point(2, 76);
            this.Pic2.Name = "Pic2";
            this.Pic2.Size = new System.Drawing.Size(1013, 51);
            this.Pic2.TabIndex = 3;
            this.Pic2.TabStop = false;
            // 
            // Pic1
            // 
            this.Pic1.BackColor = System.Drawing.Color.White;
            this.Pic1.Location = new System.Drawing.Point(792, 43);
            this.Pic1.Name = "Pic1";
            this.Pic1.Size = new System.Drawing.Size(223, 38);
            this.Pic1.TabIndex = 4;
            this.Pic1.TabStop = false;
            // 
            // Pic3
            // 
            this.Pic3.BackColor = System.Drawing.Color.White;
            this.Pic3.Location = new System.Drawing.Point(886, 124);
            this.Pic3.Name = "Pic3";
            this.Pic3.Size = new System.Drawing.Size(129, 37);
            this.Pic3.TabIndex = 5;
            this.Pic3.TabStop = false;
            // 
            // Pic4
            // 
            this.Pic4.BackColor = System.Drawing.Color.White;
            this.Pic4.Location = new System.Drawing.Point(166, 124);
            this.Pic4.Name = "Pic4";
            this.Pic4.Size = new System.Drawing.Size(250, 37);
            this.Pic4.TabIndex = 6;
            this.Pic4.TabStop = false;
            // 
            // Frm_SetteiGet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ClientSize = new System.Drawing.Size(1018, 652);
            this.Controls.Add(this.Pic4);
            this.Controls.Add(this.Btn_Hozon);
            this.Controls.Add(this.Pic3);
            this.Controls.Add(this.Pic1);
            this.Controls.Add(this.Pic2);
            this.Controls.Add(this.Pic0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_SetteiGet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索データ自動取得システムＤＴ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SetteiGet_FormClosing);
            this.Load += new System.EventHandler(this.Frm_SetteiGet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Pic0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
