using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JALBELIO;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Test helpers: a fresh database beside the exe, private members, and the modal windows
    /// (dialogs, message boxes) that a job opens, which are recorded and closed.
    /// </summary>
    static class Chuangkou
    {
        /// <summary>
        /// The login builds its database path from Application.StartupPath, which under the test
        /// host is the host's folder: the schema is copied there and the database made anew.
        /// </summary>
        public static readonly string Mulu = Application.StartupPath;

        static Chuangkou()
        {
            Dayinji.Qidong();
        }

        public static string StrDSN
        {
            get
            {
                x8af980b713beaaf2 zbh = new x8af980b713beaaf2();
                return zbh.xe69e9a43448a2e6c() + Mulu + zbh.x93fb1fe9ca6fdbc4();
            }
        }

        public static void XinShujuku()
        {
            Form1denglu.main = null;
            // connections an earlier test left to the finalizer must let go of the old file
            GC.Collect();
            GC.WaitForPendingFinalizers();
            foreach (string f in new[] { "data", "shezhi", "temp", "temp2" })
            {
                Directory.CreateDirectory(Path.Combine(Mulu, f));
                File.Delete(Path.Combine(Mulu, f, "db1.mdb"));
            }
            foreach (string f in new[] { "data", "shezhi" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "db1.sql"), Path.Combine(Mulu, f, "db1.sql"), true);
            }
        }

        public static Form1denglu Dakai()
        {
            // the single-instance mutex of an earlier login must be gone
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Form1denglu denglu = new Form1denglu();
            Diaoyong(denglu, "Form1denglu_Load", denglu, EventArgs.Empty);
            return denglu;
        }

        public static void Denglu(Form1denglu denglu, string yonghu, string mima)
        {
            Ziduan<ComboBoxEx>(denglu, "comboBoxEx1").Text = yonghu;
            Ziduan<TextBoxX>(denglu, "textBoxX1").Text = mima;
            Diaoyong(denglu, "dengluyanzheng");
        }

        /// <summary>
        /// The main window as the login builds it for the administrator, on a fresh database;
        /// <paramref name="shezhi"/> runs on it before the login reads the settings.
        /// </summary>
        public static Form2main Zhujiemian(params string[] shezhi)
        {
            XinShujuku();
            foreach (string sql in shezhi)
            {
                AccessHelper.ExecuteNonQuery(StrDSN, sql);
            }
            Form1denglu denglu = Dakai();
            Yunxing(() => Denglu(denglu, "管理员", "123"));
            return Form1denglu.main;
        }

        const BindingFlags Suoyou = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Diaoyong(object o, string fangfa, params object[] canshu)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(fangfa, Suoyou | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    return m.Invoke(o, canshu);
                }
            }
        }

        public static T Ziduan<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Suoyou | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
        }

        /// <summary>
        /// Runs the job; each modal window it opens is recorded as "Type|caption|texts" and closed,
        /// or handed to <paramref name="caozuo"/> first when given.
        /// </summary>
        public static List<string> Yunxing(Action job, Action<Form> caozuo = null)
        {
            List<string> kanjian = new List<string>();
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || f.Tag as string == "kanguo")
                    {
                        continue;
                    }
                    f.Tag = "kanguo";
                    IEnumerable<string> wenzi = f.GetType().GetFields(Suoyou)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string);
                    kanjian.Add(f.GetType().Name + "|" + f.Text + "|" + string.Join("|", wenzi));
                    f.BeginInvoke((Action)(() =>
                    {
                        caozuo?.Invoke(f);
                        f.Close();
                    }));
                }
            };
            t.Start();
            try
            {
                job();
            }
            finally
            {
                t.Stop();
            }
            return kanjian;
        }
    }
}
