// Shared test support: the program's code run on an STA thread with a WinForms loop, its modal dialogs
// answered, a temporary folder, a fresh copy of the shipped database, settings and private members.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ReinsKensaku2011.Tests
{
    static class Ui
    {
        // Texts of the message boxes shown during the last Run.
        public static readonly List<string> Shown = new List<string>();
        // Answers taken in turn by the modal dialogs: a DialogResult for a message box, a path for a file or folder dialog,
        // an Action<Form> for another modal form (the program's own). With none left a message box gets OK and a
        // file dialog Cancel.
        public static readonly Queue<object> Answers = new Queue<object>();

        // Runs body on a new STA thread; its modal dialogs are answered every 100 ms. After seconds its
        // forms are closed and the run fails. body disposes the forms it makes: under Mono a form left
        // undisposed after its Load can make the test domain's unload time out (exit code 1).
        public static void Run(Action body, int seconds = 60)
        {
            Exception error = null;
            bool live = true;
            Shown.Clear();
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => { if (live) Answer(); };
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex is TargetInvocationException ? ex.InnerException : ex; }
                timer.Dispose();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(seconds * 1000))
            {
                live = false;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.InvokeRequired) f.BeginInvoke((Action)f.Close);
                t.Join(5000);
                throw new TimeoutException("still running after " + seconds + " s; shown: " + string.Join(" | ", Shown));
            }
            Answers.Clear();
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired).ToList())
            {
                string type = f.GetType().FullName;
                if (type == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    Shown.Add((string)Priv.Get(f, "msgbox_text"));
                    f.DialogResult = Answers.Count > 0 && Answers.Peek() is DialogResult ? (DialogResult)Answers.Dequeue() : DialogResult.OK;
                }
                else if (type == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible)
                {
                    var path = Answers.Count > 0 && Answers.Peek() is string ? (string)Answers.Dequeue() : null;
                    var d = Priv.Get(f, "owner") as FileDialog;
                    if (d == null)
                    {
                        if (path != null) ((FolderBrowserDialog)Priv.Get(f, "owner")).SelectedPath = path;
                    }
                    else
                    {
                        // Closed before Mono's folder listing thread ends, the dialog would get its late reply.
                        ((Thread)Priv.Get(Priv.Get(d, "vfs"), "worker"))?.Join(5000);
                        if (path != null)
                        {
                            d.FileName = path;
                            Priv.Set(d, "disable_form_closed_event", true);
                        }
                    }
                    f.DialogResult = path != null ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (f.Modal && Answers.Count > 0 && Answers.Peek() is Action<Form>)
                    ((Action<Form>)Answers.Dequeue())(f);
            }
        }
    }

    static class Tmp
    {
        static readonly string Root = Path.Combine(Path.GetTempPath(), "ReinsKensaku2011.Tests." + System.Diagnostics.Process.GetCurrentProcess().Id);

        // A new empty folder, removed with the others when the test process exits.
        public static string Dir()
        {
            if (!Directory.Exists(Root))
                AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { Directory.Delete(Root, true); } catch { } };
            return Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;
        }
    }

    static class Db
    {
        // A fresh copy of the shipped database in a new temporary folder; AppData points at it.
        public static string Fresh()
        {
            string path = Path.Combine(Tmp.Dir(), "ReinsKensakuDB.sdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReinsKensakuDB.sdf"), path);
            Cfg.Set("AppData", "Data Source=" + path);
            return path;
        }

        // Rows of a query on the database AppData names, each row as its column values.
        public static List<object[]> Rows(string sql)
        {
            var ds = new System.Data.DataSet();
            var cn = new System.Data.SqlServerCe.SqlCeConnection((string)Cfg.Get("AppData"));
            cn.Open();
            try { new System.Data.SqlServerCe.SqlCeDataAdapter(sql, cn).Fill(ds); }
            finally { cn.Close(); }
            return ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r.ItemArray).ToList();
        }

        public static void Exec(string sql)
        {
            var cn = new System.Data.SqlServerCe.SqlCeConnection((string)Cfg.Get("AppData"));
            cn.Open();
            try { new System.Data.SqlServerCe.SqlCeCommand(sql, cn).ExecuteNonQuery(); }
            finally { cn.Close(); }
        }
    }

    // Properties.Settings.Default (internal to the program), by name.
    static class Cfg
    {
        static readonly object D = typeof(Frm_Start).Assembly.GetType("ReinsKensaku2011.Properties.Settings")
            .GetProperty("Default", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        static readonly PropertyInfo Item = D.GetType().GetProperty("Item", new[] { typeof(string) });

        public static object Get(string name) { return Item.GetValue(D, new object[] { name }); }
        public static void Set(string name, object value) { Item.SetValue(D, value, new object[] { name }); }
        // Drops unsaved values: what a later start of the program would read.
        public static void Reload() { Priv.Call(D, "Reload"); }
    }

    // Private members: an instance's, or a type's static ones when target is a Type.
    static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        static Type TypeOf(object target) { return target as Type ?? target.GetType(); }
        static object Obj(object target) { return target is Type ? null : target; }

        static MemberInfo Member(object target, string name)
        {
            for (Type t = TypeOf(target); t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetField(name, All) ?? t.GetProperty(name, All);
                if (m != null) return m;
            }
            throw new MissingMemberException(TypeOf(target).FullName, name);
        }

        public static object Get(object target, string name)
        {
            MemberInfo m = Member(target, name);
            return m is FieldInfo ? ((FieldInfo)m).GetValue(Obj(target)) : ((PropertyInfo)m).GetValue(Obj(target));
        }

        public static void Set(object target, string name, object value)
        {
            MemberInfo m = Member(target, name);
            if (m is FieldInfo) ((FieldInfo)m).SetValue(Obj(target), value);
            else ((PropertyInfo)m).SetValue(Obj(target), value);
        }

        // Calls the method of that name taking as many arguments; Click(form, handler) calls an event handler.
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = TypeOf(target).GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(Obj(target), args);
        }

        public static object Click(object target, string handler) { return Call(target, handler, null, EventArgs.Empty); }
    }
}
