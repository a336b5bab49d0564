/*
 * Reflection and window helpers shared by the tests: reading private fields, calling private
 * methods, checking a modal window while it runs, and writing a database file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests drive windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EDBtoPSTConverter.Tests
{
    internal static class TestSupport
    {
        public static T Get<T>(object owner, string field)
        {
            // Only non-public instance fields are looked up.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        /// <summary>
        /// Runs open, which shows a modal window, hands the first window that opens to inspect
        /// and then closes it. Returns whether a window opened.
        /// </summary>
        public static bool WhileModal(Action open, Action<Form> inspect)
        {
            // Windows already open are ignored, so only the one that open brings up is checked.
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form form in Application.OpenForms)
                before.Add(form);
            bool seen = false;
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread, through the message loop that the
            // modal window keeps running inside open.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (before.Contains(form) || !form.Visible)
                        continue;
                    timer.Stop();
                    seen = true;
                    // A failed assertion is kept and rethrown after open returns, and the window
                    // is closed either way so that open can return.
                    try { inspect(form); }
                    catch (Exception ex) { failure = ex; }
                    form.Close();
                    return;
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
                throw failure;
            return seen;
        }

        public static string WriteDatabase(string text)
        {
            // A new GUID name in the temp folder keeps each test's file apart; WriteAllText writes
            // UTF-8, as Open reads it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".edb");
            File.WriteAllText(path, text);
            return path;
        }
    }
}
