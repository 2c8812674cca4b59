// Host.cs - part of the dyno board stand-in (a device stand-in): the host that runs the program
// under Mono with its serial port behaving as on Windows.
//
// Windows raises SerialPort.DataReceived on its own event thread when bytes arrive. Mono never
// raises it (its internal OnDataReceived has no caller), so a program that reads the board in that
// handler gets nothing. DynoHost.exe starts SerialEventPump, which raises the event for every open
// SerialPort held by an open form, then loads the program's exe and runs its Main on this thread.
//
// Usage: mono DynoHost.exe PROGRAM.exe [program arguments]
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace DynoHost
{
    #region Host
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono DynoHost.exe PROGRAM.exe [program arguments]");
                return 2;
            }

            string path = Path.GetFullPath(args[0]);
            string folder = Path.GetDirectoryName(path);
            // The program's own libraries sit next to it, not next to the host.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };

            SerialEventPump.Start();

            Assembly program = Assembly.LoadFrom(path);
            MethodInfo entry = program.EntryPoint;
            if (entry == null)
            {
                Console.Error.WriteLine("DynoHost: " + path + " has no entry point");
                return 2;
            }

            object[] parameters = null;
            if (entry.GetParameters().Length == 1)
            {
                string[] rest = new string[args.Length - 1];
                Array.Copy(args, 1, rest, 0, rest.Length);
                parameters = new object[] { rest };
            }

            try
            {
                object result = entry.Invoke(null, parameters);
                return result is int code ? code : 0;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
    #endregion

    #region SerialEventPump
    /// <summary>
    /// Raises SerialPort.DataReceived under Mono the way Windows does: a background thread looks
    /// every 10 ms at each SerialPort field of each open form, and while an open port has bytes
    /// waiting it raises the event, one at a time on that thread,
    /// with SerialData.Chars. A handler that reads nothing gets the next event only when more
    /// bytes arrive. On a runtime that raises the event itself, Start does nothing.
    /// </summary>
    public static class SerialEventPump
    {
        private const int PollMilliseconds = 10;

        private static readonly object gate = new object();
        private static Thread thread;

        // Mono's internal raiser and the internal constructor of the event args.
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod(
            "OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null,
            new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo argsConstructor = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
            new Type[] { typeof(SerialData) }, null);

        // Used by the pump thread only.
        private static readonly Dictionary<Type, FieldInfo[]> portFields = new Dictionary<Type, FieldInfo[]>();
        // Bytes an event left unread when its handler read nothing; no new event until this changes.
        private static readonly Dictionary<SerialPort, int> leftUnread = new Dictionary<SerialPort, int>();

        /// <summary>Starts the pump thread; later calls do nothing.</summary>
        public static void Start()
        {
            lock (gate)
            {
                if (thread != null || onDataReceived == null || argsConstructor == null)
                    return;
                thread = new Thread(Run);
                thread.IsBackground = true;
                thread.Name = "SerialEventPump";
                thread.Start();
            }
        }

        private static void Run()
        {
            while (true)
            {
                try
                {
                    foreach (SerialPort port in OpenFormPorts())
                        Pump(port);
                }
                catch (Exception)
                {
                    // A form going away while we looked: next round.
                }
                Thread.Sleep(PollMilliseconds);
            }
        }

        /// <summary>The SerialPort fields of the open forms (a copy of the list, taken safely).</summary>
        private static List<SerialPort> OpenFormPorts()
        {
            List<SerialPort> ports = new List<SerialPort>();
            Form[] forms;
            try
            {
                ICollection openForms = Application.OpenForms;
                forms = new Form[openForms.Count];
                openForms.CopyTo(forms, 0);
            }
            catch (InvalidOperationException)
            {
                return ports;
            }
            catch (ArgumentException)
            {
                // The list grew between Count and CopyTo; next round.
                return ports;
            }

            foreach (Form form in forms)
            {
                if (form == null || form.IsDisposed)
                    continue;
                foreach (FieldInfo field in FieldsOf(form.GetType()))
                {
                    SerialPort port = field.GetValue(form) as SerialPort;
                    if (port != null && !ports.Contains(port))
                        ports.Add(port);
                }
            }
            return ports;
        }

        /// <summary>The instance fields of type SerialPort, public or not, of the form's own classes.</summary>
        private static FieldInfo[] FieldsOf(Type type)
        {
            FieldInfo[] fields;
            if (portFields.TryGetValue(type, out fields))
                return fields;
            List<FieldInfo> found = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Form); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(SerialPort).IsAssignableFrom(field.FieldType))
                        found.Add(field);
                }
            }
            fields = found.ToArray();
            portFields[type] = fields;
            return fields;
        }

        /// <summary>Raises DataReceived while bytes wait and the handler keeps reading them.</summary>
        private static void Pump(SerialPort port)
        {
            try
            {
                while (true)
                {
                    if (!port.IsOpen)
                    {
                        leftUnread.Remove(port);
                        return;
                    }
                    int waiting = port.BytesToRead;
                    // Mono has no ReceivedBytesThreshold (it throws); Windows's default is 1.
                    if (waiting < 1)
                    {
                        leftUnread.Remove(port);
                        return;
                    }
                    int left;
                    if (leftUnread.TryGetValue(port, out left) && left == waiting)
                        return;

                    Raise(port);

                    if (!port.IsOpen)
                        return;
                    int after = port.BytesToRead;
                    if (after >= waiting)
                    {
                        // Nothing was read: wait for new bytes, as Windows raises on arrival.
                        leftUnread[port] = after;
                        return;
                    }
                    leftUnread.Remove(port);
                }
            }
            catch (Exception)
            {
                // Closed or disposed by the program while we looked: next round.
            }
        }

        private static void Raise(SerialPort port)
        {
            try
            {
                object args = argsConstructor.Invoke(new object[] { SerialData.Chars });
                onDataReceived.Invoke(port, new object[] { args });
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.Error.WriteLine("SerialEventPump: DataReceived handler threw " + inner.GetType().Name + ": " + inner.Message);
            }
        }
    }
    #endregion
}
