/*
 * Tests the program's private db_upgrade on fresh copies of the database, and checks that
 * Frm_WaitTimer closes after its configured interval.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Program is looked up by name so that Priv can call its private static methods.
        /// </summary>
        static readonly Type Program = typeof(Frm_Start).Assembly.GetType("ReinsKensaku2011.Program");

        static string Version() { return (string)Db.Rows("SELECT VERSION FROM M_DB_VER WHERE ID = '01'")[0][0]; }

        [Fact]
        public void DbUpgradeTakes23To26WithMyLogAndLeaves26Alone()
        {
            Db.Fresh();
            Ui.Run(() => Assert.True((bool)Priv.Call(Program, "db_upgrade")));
            Assert.Equal("2.6", Version());
            // This row shows that My_Log exists. The second upgrade must keep the row and show no
            // message.
            Db.Exec("INSERT INTO My_Log (url) VALUES ('http://localhost/')");

            Ui.Run(() => Assert.True((bool)Priv.Call(Program, "db_upgrade")));
            Assert.Empty(Ui.Shown);
            Assert.Equal("2.6", Version());
            Assert.Single(Db.Rows("SELECT no FROM My_Log"));
        }

        [Fact]
        public void DbUpgradeRollsBackAFailedStep()
        {
            Db.Fresh();
            // Creating My_Log beforehand makes an upgrade step fail. The expected result is one
            // message box, a true return and the version still at 2.3.
            Db.Exec("CREATE TABLE My_Log (no INTEGER)");
            Ui.Run(() => Assert.True((bool)Priv.Call(Program, "db_upgrade")));
            Assert.Single(Ui.Shown);
            Assert.Equal("2.3", Version());
        }

        [Fact]
        public void WaitTimerClosesAfterItsSeconds()
        {
            Cfg.Set("txt_jyoken_jikko_kankaku", "2");
            var watch = Stopwatch.StartNew();
            Ui.Run(() => Application.Run(new Frm_WaitTimer()), 10);
            // With a 2-second interval, the 1.5 to 4 second range leaves slack for thread start
            // and timer ticks.
            Assert.InRange(watch.Elapsed.TotalSeconds, 1.5, 4);
        }
    }
}
