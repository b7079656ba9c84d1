using System;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace talteTro.Tests
{
    /// <summary>
    /// Drives the program as a user does: makes Main, runs its Load, clicks its private handlers.
    /// </summary>
    static class TestSupport
    {
        public static Main StartMain(params string[] args)
        {
            var main = new Main(args);
            Call(main, "Main_Load", main, EventArgs.Empty);
            return main;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Links Main to a port that reports itself open (Mono's SerialPort keeps that in is_open),
        /// so WriteData hands frames to the returned writer; its SendOutArray holds the last one.
        /// </summary>
        public static WriteControl FakeLink(Main main)
        {
            var comm = Field<Comm_Mix>(main, "comm");
            var port = new SerialPort();
            typeof(SerialPort).GetField("is_open", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(port, true);
            var wc = new WriteControl();
            typeof(Comm_Mix).GetField("comPort", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(comm, port);
            typeof(Comm_Mix).GetField("Wcontrol", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(comm, wc);
            Comm_Mix.IsPortOpen = true;
            return wc;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .GetValue(target);
        }
    }
}
