using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>The sample database, reloaded from db/schema.sql and db/sample.sql.</summary>
    public static class TestDb
    {
        /// <summary>
        /// Root is four levels above the test output directory, which is where the stubs and the db
        /// folder are looked up.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        public static void Reset()
        {
            string db = Path.Combine(Root, "NORTATROPELDEZAClientCommon", "db");
            // The schema and sample scripts are joined and sent as one command, so the sample rows
            // load right after the schema in a single batch.
            Execute(File.ReadAllText(Path.Combine(db, "schema.sql")) + File.ReadAllText(Path.Combine(db, "sample.sql")));
        }

        public static void Execute(string sql)
        {
            // Each call opens a new connection from the PELDEZA connection string and disposes it
            // afterwards; no connection is kept between queries.
            using (var conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PELDEZA"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static string Scalar(string sql)
        {
            using (var conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PELDEZA"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                object value = cmd.ExecuteScalar();
                // No row and a SQL NULL both come back as null, so a caller cannot tell them
                // apart.
                return value == null || value is DBNull ? null : value.ToString();
            }
        }

        public static int State(string card, string department = "D01")
        {
            // card and department are spliced into the SQL text; int.Parse throws when no matching
            // row exists, because Scalar then returns null.
            return int.Parse(Scalar("SELECT state_id FROM queue WHERE pati_info_id = '" + card + "' AND department_id = '" + department + "'"));
        }

        public static int Count(string where)
        {
            return int.Parse(Scalar("SELECT count(*) FROM queue WHERE " + where));
        }
    }

    /// <summary>The device folder of the stand-ins (found as they find it), emptied for each test.</summary>
    public static class Devices
    {
        public static readonly string Dir = NORTATRO.PELDEZA.Stubs.DeviceFolder.Path;

        public static void Clear()
        {
            Directory.CreateDirectory(Dir);
            // Only files are deleted; the folder is created first so that Clear also works on a
            // first run.
            foreach (string file in Directory.GetFiles(Dir)) File.Delete(file);
        }

        public static void Put(string name, string text)
        {
            File.WriteAllText(Path.Combine(Dir, name), text);
        }

        public static string Read(string name)
        {
            string path = Path.Combine(Dir, name);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        public static List<string> Tickets()
        {
            // Tickets are ordered by file path, so their order follows the names of the ticket_
            // files.
            return Directory.GetFiles(Dir, "ticket_*").OrderBy(f => f).Select(File.ReadAllText).ToList();
        }
    }

    /// <summary>
    /// The appSettings of Tests.dll.config, changed for one test and put back after it. Mono's
    /// ConfigurationManager hands out copies, so the change goes into the configuration it caches.
    /// </summary>
    public class Settings : IDisposable
    {
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        private readonly KeyValueConfigurationCollection settings;

        public Settings(params string[] nameValues)
        {
            // configSystem and its Configuration are private members reached through reflection;
            // changing the cached Settings collection is what later AppSettings reads see.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            settings = config.AppSettings.Settings;
            // nameValues is read as name, value pairs; an odd count makes nameValues[i + 1] throw
            // for the last name.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // A name that is absent is saved as null, and Set with null only removes it, so
                // Dispose takes away names the test added.
                saved[nameValues[i]] = ConfigurationManager.AppSettings[nameValues[i]];
                Set(nameValues[i], nameValues[i + 1]);
            }
        }

        private void Set(string name, string value)
        {
            // Remove before Add keeps a single entry for the name instead of appending a second
            // value to it.
            settings.Remove(name);
            if (value != null) settings.Add(name, value);
        }

        public void Dispose()
        {
            foreach (var pair in saved) Set(pair.Key, pair.Value);
        }
    }

    /// <summary>Runs Windows Forms code on an STA thread of its own, as the program does.</summary>
    public static class Ui
    {
        public static void Run(Action action, int seconds = 60)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            // An STA thread is required for Windows Forms, and a background thread cannot keep the
            // test process alive if the UI hangs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(seconds * 1000), "the UI did not finish in time");
            // An exception from the UI thread is rethrown here, wrapped, so the test fails on its
            // own thread with the original as the inner exception.
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>A click, as the user's: the control's own OnClick.</summary>
        public static void Click(Control control)
        {
            // OnClick is protected on Control, so reflection raises Click on controls such as
            // Label, which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object target, string name)
        {
            // A field that is not found gives a null FieldInfo and a NullReferenceException; for a
            // static field the target is ignored.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        /// <summary>Calls back on each idle moment of this thread's message loops (the program's modal dialogs included).</summary>
        public static IDisposable OnIdle(Action<Form> seen)
        {
            EventHandler handler = (o, e) =>
            {
                // OpenForms is copied first because the callback may close forms or end the loop
                // while the loop over it runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) seen(form);
            };
            Application.Idle += handler;
            // Disposing the returned object unhooks the handler, so it does not keep firing for
            // later tests.
            return new Undo(() => Application.Idle -= handler);
        }

        private class Undo : IDisposable
        {
            private readonly Action undo;
            public Undo(Action undo) { this.undo = undo; }
            public void Dispose() { undo(); }
        }

        /// <summary>Waits up to the given seconds for a condition, polling.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                if (condition()) return true;
                // The condition is polled every 200 ms.
                Thread.Sleep(200);
            }
            // One more check after the time is up, so a condition that becomes true at the last
            // moment still counts.
            return condition();
        }
    }
}
