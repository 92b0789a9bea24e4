/*
 * Lets the tests reach the form's private fields and methods by name, and pumps the form's message
 * queue while a test waits for a condition. Both run on the test thread, which is why test
 * parallelization is turned off for the assembly. ServersFile is the list of saved servers, which
 * sits next to the test binaries and which tests write or delete before creating a form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms run on the test thread, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Disk_Monitor.Tests
{
    /* Reaches the form's private members, and pumps its messages while a test waits */
    static class FormDriver
    {
        /// <summary>
        /// Instance members only, public or not; static fields and methods of the form are not
        /// found.
        /// </summary>
        const BindingFlags members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static string ServersFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servers.txt"); }
        }

        public static object Field(object owner, string name)
        {
            // A misspelt name makes GetField return null, so the call fails with
            // NullReferenceException, not a clear message.
            return owner.GetType().GetField(name, members).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, members).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            // An exception thrown inside the invoked method arrives wrapped in
            // TargetInvocationException.
            return owner.GetType().GetMethod(name, members).Invoke(owner, arguments);
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Polls at most 30 seconds. DoEvents runs the form's pending messages, timers and
            // cross-thread invokes on this thread; without it, work queued to the UI would never
            // happen while the test blocks.
            while (!condition() && clock.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more after the loop, so a timeout fails the test
            // instead of returning silently.
            Assert.True(condition(), "timed out");
        }
    }
}
