using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ShopMgr.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShopMgr.Tests
{
    /// <summary>
    /// The shipped LifeMgr database restored into the SQL Server stand-in, ShopMgr's main window on it,
    /// and answers to the dialogs the program shows.
    /// </summary>
    internal static class LifeMgrDatabase
    {
        /// <summary>Restores Database\LifeMgrDBBackup.bak over LifeMgr and resets the user settings.</summary>
        public static void Restore()
        {
            // Every setting back to its default (Mono's Settings.Reset reloads the saved user values), then
            // the test's App.config values, which Mono's provider leaves unread under the test host.
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = new SettingsPropertyValue(property).PropertyValue;
            ClientSettingsSection config = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/ShopMgr.Properties.Settings");
            foreach (SettingElement setting in config.Settings)
                Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
            // A later start of the same version: no welcome, no settings upgrade (Upgrade reloads the defaults).
            Settings.Default.FirstTimeAppInit = false;
            Settings.Default.CallUpgrade = false;
            SqlConnection.ClearAllPools();
            Execute("RESTORE DATABASE LifeMgr FROM DISK = @d0 WITH REPLACE", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LifeMgrDBBackup.bak"));
            Global.DesignTime = false;
            Global.WindowsShuttingDown = false;
        }

        /// <summary>
        /// Runs pTest with the main window on the restored database (pSql run on it first), created and
        /// shown as Global.InitApp does, on a thread of its own: MainForm_Load names its thread, which a
        /// thread allows once (as each start of the program has its own).
        /// </summary>
        public static void WithMainForm(string pSql, Action<MainForm> pTest)
        {
            OnNewThread(() =>
            {
                Restore();
                if (pSql != null) Scalar(pSql);
                Global.InitDBConnectionSucceeded = SqlServerMgr.InitDatabaseConnection();
                Global.MainForm = new MainForm();
                try
                {
                    Global.MainForm.Show();
                    Pump();
                    pTest(Global.MainForm);
                }
                finally
                {
                    Close(Global.MainForm);
                }
            });
        }

        /// <summary>Runs pTest on a new thread and rethrows what it throws.</summary>
        public static void OnNewThread(Action pTest)
        {
            Exception failure = null;
            Thread thread = new Thread(() => { try { pTest(); } catch (Exception ex) { failure = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Closes the main window without the feedback dialog (as at a Windows shutdown).</summary>
        public static void Close(MainForm form)
        {
            Global.WindowsShuttingDown = true;
            form.Close();
            form.Dispose();
            SqlServerMgr.StopSqlKeepAlive();
            Global.MainForm = null;
            Global.WindowsShuttingDown = false;
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Clicks a ribbon or menu item of the form (its first link), raising its ItemClick.</summary>
        public static void Click(Form form, string barItemField)
        {
            object item = Field<object>(form, barItemField);
            item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(DevExpress.XtraBars.BarItemLink) }, null)
                .Invoke(item, new object[] { null });
            Pump();
        }

        /// <summary>Answers the next dialog of type T from a timer that ticks in its modal loop.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                // A failing answer closes the dialog, so the test fails instead of hanging.
                try { answer(form); }
                catch (Exception) { form.DialogResult = DialogResult.Cancel; throw; }
            };
            timer.Start();
        }

        /// <summary>Closes every message box shown while the returned timer runs, collecting their texts.</summary>
        public static System.Windows.Forms.Timer CloseMessageBoxes(List<string> texts, DialogResult result)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>A field of the project's code (a form's control or state) by its name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>The first value of a query on LifeMgr; the values become @p0, @p1, ...</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(Settings.Default.LifeMgrConnectionString))
            using (SqlCommand cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        private static void Execute(string sql, string file)
        {
            SqlConnectionStringBuilder sa = new SqlConnectionStringBuilder(Settings.Default.LifeMgrConnectionString)
            {
                IntegratedSecurity = false, UserID = "sa", InitialCatalog = "master",
                Password = Environment.GetEnvironmentVariable("SQLSTANDIN_SA_PASSWORD") ?? string.Empty
            };
            using (SqlConnection conn = new SqlConnection(sa.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@d0", file);
                cmd.ExecuteNonQuery();
            }
        }

        private static SqlCommand Command(SqlConnection conn, string sql, object[] values)
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }
    }
}
