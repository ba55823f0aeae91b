using System;
using System.Text;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    /// <summary>
    /// ログに記録されたページのHTMLをテキストで表示します。
    /// </summary>
    public class Form3 : Form
    {
        private TextBox textBox1;

        public Form3(byte[] a)
        {
            textBox1 = new TextBox();
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.WordWrap = false;
            textBox1.Dock = DockStyle.Fill;
            // The stored page is UTF-8 bytes, decoded the same way as in the other viewers.
            textBox1.Text = Encoding.UTF8.GetString(a).Replace("\r\n", "\n").Replace("\n", "\r\n");
            this.Controls.Add(textBox1);

            this.ClientSize = new System.Drawing.Size(1054, 611);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HTML表示";
        }
    }
}
