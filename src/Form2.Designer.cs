#pragma warning disable 1591

namespace ReinsKensaku2011
{
    partial class Form2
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.選択行をWEBブラウザ表示WToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.選択行をHTML表示HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択行を標準ブラウザで表示IToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ログ消去LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBバックアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.変換処理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.henkansyoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.henkansyori2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブラウザ表示bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブラウザ表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.選択行をWEBブラウザ表示WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTML表示HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択行を標準ブラウザで表示IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dBリストアRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 24);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1074, 465);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.選択行をWEBブラウザ表示WToolStripMenuItem1,
            this.選択行をHTML表示HToolStripMenuItem,
            this.選択行を標準ブラウザで表示IToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(225, 70);
            // 
            // 選択行をWEBブラウザ表示WToolStripMenuItem1
            // 
            this.選択行をWEBブラウザ表示WToolStripMenuItem1.Name = "選択行をWEBブラウザ表示WToolStripMenuItem1";
            this.選択行をWEBブラウザ表示WToolStripMenuItem1.Size = new System.Drawing.Size(224, 22);
            this.選択行をWEBブラウザ表示WToolStripMenuItem1.Text = "選択行をWEBブラウザ表示(&W)";
            this.選択行をWEBブラウザ表示WToolStripMenuItem1.Click += new System.EventHandler(this.選択行をWEBブラウザ表示WToolStripMenuItem1_Click);
            // 
            // 選択行をHTML表示HToolStripMenuItem
            // 
            this.選択行をHTML表示HToolStripMenuItem.Name = "選択行をHTML表示HToolStripMenuItem";
            this.選択行をHTML表示HToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.選択行をHTML表示HToolStripMenuItem.Text = "選択行をHTML表示(&H)";
            this.選択行をHTML表示HToolStripMenuItem.Click += new System.EventHandler(this.選択行をHTML表示HToolStripMenuItem_Click);
            // 
            // 選択行を標準ブラウザで表示IToolStripMenuItem1
            // 
            this.選択行を標準ブラウザで表示IToolStripMenuItem1.Name = "選択行を標準ブラウザで表示IToolStripMenuItem1";
            this.選択行を標準ブラウザで表示IToolStripMenuItem1.Size = new System.Drawing.Size(224, 22);
            this.選択行を標準ブラウザで表示IToolStripMenuItem1.Text = "選択行を標準ブラウザで表示(&I)";
            this.選択行を標準ブラウザで表示IToolStripMenuItem1.Click += new System.EventHandler(this.選択行をIEで表示IToolStripMenuItem1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了XToolStripMenuItem,
            this.変換処理ToolStripMenuItem,
            this.ブラウザ表示bToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1074, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ログ消去LToolStripMenuItem,
            this.dBバックアップToolStripMenuItem,
            this.dBリストアRToolStripMenuItem,
            this.toolStripSeparator1,
            this.終了ToolStripMenuItem});
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.終了XToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // ログ消去LToolStripMenuItem
            // 
            this.ログ消去LToolStripMenuItem.Name = "ログ消去LToolStripMenuItem";
            this.ログ消去LToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.ログ消去LToolStripMenuItem.Text = "ログ消去(&L)";
            this.ログ消去LToolStripMenuItem.Click += new System.EventHandler(this.ログ消去LToolStripMenuItem_Click);
            // 
            // dBバックアップToolStripMenuItem
            // 
            this.dBバックアップToolStripMenuItem.Name = "dBバックアップToolStripMenuItem";
            this.dBバックアップToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.dBバックアップToolStripMenuItem.Text = "DBバックアップ(&B)";
            this.dBバックアップToolStripMenuItem.Click += new System.EventHandler(this.dBバックアップToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.終了ToolStripMenuItem.Text = "終了(&X)";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 変換処理ToolStripMenuItem
            // 
            this.変換処理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.henkansyoriToolStripMenuItem,
            this.henkansyori2ToolStripMenuItem});
            this.変換処理ToolStripMenuItem.Name = "変換処理ToolStripMenuItem";
            this.変換処理ToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.変換処理ToolStripMenuItem.Text = "実行(&R)";
            // 
            // henkansyoriToolStripMenuItem
            // 
            this.henkansyoriToolStripMenuItem.Name = "henkansyoriToolStripMenuItem";
            this.henkansyoriToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.henkansyoriToolStripMenuItem.Text = "henkan_syori()";
            this.henkansyoriToolStripMenuItem.Click += new System.EventHandler(this.henkansyoriToolStripMenuItem_Click);
            // 
            // henkansyori2ToolStripMenuItem
            // 
            this.henkansyori2ToolStripMenuItem.Name = "henkansyori2ToolStripMenuItem";
            this.henkansyori2ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.henkansyori2ToolStripMenuItem.Text = "henkan_syori2()";
            this.henkansyori2ToolStripMenuItem.Click += new System.EventHandler(this.henkansyori2ToolStripMenuItem_Click);
            // 
            // ブラウザ表示bToolStripMenuItem
            // 
            this.ブラウザ表示bToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ブラウザ表示ToolStripMenuItem,
            this.toolStripSeparator2,
            this.選択行をWEBブラウザ表示WToolStripMenuItem,
            this.hTML表示HToolStripMenuItem,
            this.選択行を標準ブラウザで表示IToolStripMenuItem});
            this.ブラウザ表示bToolStripMenuItem.Name = "ブラウザ表示bToolStripMenuItem";
            this.ブラウザ表示bToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.ブラウザ表示bToolStripMenuItem.Text = "ツール(&T)";
            // 
            // ブラウザ表示ToolStripMenuItem
            // 
            this.ブラウザ表示ToolStripMenuItem.Name = "ブラウザ表示ToolStripMenuItem";
            this.ブラウザ表示ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ブラウザ表示ToolStripMenuItem.Text = "WEBブラウザの起動(&B)";
            this.ブラウザ表示ToolStripMenuItem.Click += new System.EventHandler(this.ブラウザ表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
            // 
            // 選択行をWEBブラウザ表示WToolStripMenuItem
            // 
            this.選択行をWEBブラウザ表示WToolStripMenuItem.Name = "選択行をWEBブラウザ表示WToolStripMenuItem";
            this.選択行をWEBブラウザ表示WToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.選択行をWEBブラウザ表示WToolStripMenuItem.Text = "選択行をWEBブラウザ表示(&W)";
            this.選択行をWEBブラウザ表示WToolStripMenuItem.Click += new System.EventHandler(this.選択行をWEBブラウザ表示WToolStripMenuItem_Click);
            // 
            // hTML表示HToolStripMenuItem
            // 
            this.hTML表示HToolStripMenuItem.Name = "hTML表示HToolStripMenuItem";
            this.hTML表示HToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.hTML表示HToolStripMenuItem.Text = "選択行をHTML表示(&H)";
            this.hTML表示HToolStripMenuItem.Click += new System.EventHandler(this.hTML表示HToolStripMenuItem_Click);
            // 
            // 選択行を標準ブラウザで表示IToolStripMenuItem
            // 
            this.選択行を標準ブラウザで表示IToolStripMenuItem.Name = "選択行を標準ブラウザで表示IToolStripMenuItem";
            this.選択行を標準ブラウザで表示IToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.選択行を標準ブラウザで表示IToolStripMenuItem.Text = "選択行を標準ブラウザで表示(&I)";
            this.選択行を標準ブラウザで表示IToolStripMenuItem.Click += new System.EventHandler(this.選択行をIEで表示IToolStripMenuItem_Click);
            // 
            // dBリストアRToolStripMenuItem
            // 
            this.dBリストアRToolStripMenuItem.Name = "dBリストアRToolStripMenuItem";
            this.dBリストアRToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.dBリストアRToolStripMenuItem.Text = "DBリストア(&R)";
            this.dBリストアRToolStripMenuItem.Click += new System.EventHandler(this.dBリストアRToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 489);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WEBブラウザ　ログ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ブラウザ表示bToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ブラウザ表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 変換処理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem henkansyoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem henkansyori2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ログ消去LToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dBバックアップToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem hTML表示HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選択行をWEBブラウザ表示WToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 選択行を標準ブラウザで表示IToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 選択行をWEBブラウザ表示WToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 選択行をHTML表示HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選択行を標準ブラウザで表示IToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dBリストアRToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
#pragma warning restore 1591
