/*
 * Shows a countdown that starts at the txt_jyoken_jikko_kankaku setting and drops by one on each
 * timer1 tick, then closes the form once the count reaches zero. int.Parse throws if the setting
 * is not an integer.
 */
using System;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    // 条件と条件の間で txt_jyoken_jikko_kankaku 秒待機し、自動で閉じる
    public partial class Frm_WaitTimer : Form
    {
        int nokori_byou;

        public Frm_WaitTimer()
        {
            InitializeComponent();
        }

        private void Frm_WaitTimer_Load(object sender, EventArgs e)
        {
            nokori_byou = int.Parse(Properties.Settings.Default.txt_jyoken_jikko_kankaku);
            Lbl_Byou.Text = nokori_byou + " 秒";
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            nokori_byou--;
            Lbl_Byou.Text = nokori_byou + " 秒";
            // The test is <= rather than == so that a setting of 0 or below still closes the form
            // on the first tick, for example 0 then -1.
            if (nokori_byou <= 0)
            {
                timer1.Stop();
                this.Close();
            }
        }
    }
}
