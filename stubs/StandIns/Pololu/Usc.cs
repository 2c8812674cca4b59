// Stand-in for the Pololu Maestro USB SDK (Pololu.Usc, Pololu.UsbWrapper), a device driver this
// machine lacks. The controllers "plugged in" are the serial numbers listed, comma-separated, in
// the MAESTRO_DEVICES environment variable; none listed means none connected. Each target sent to
// a controller is printed to standard output as "Maestro <serial>: <channel>, <target>".
using System;
using System.Collections.Generic;
using Pololu.UsbWrapper;

namespace Pololu.UsbWrapper
{
    /// <summary>One controller found on the USB bus.</summary>
    public class DeviceListItem
    {
        public DeviceListItem(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        public string serialNumber { get; }
    }
}

namespace Pololu.Usc
{
    /// <summary>A connection to one Maestro servo controller.</summary>
    public class Usc : IDisposable
    {
        private readonly DeviceListItem device;
        private bool disposed;

        public Usc(DeviceListItem deviceListItem)
        {
            device = deviceListItem;
        }

        /// <summary>The controllers named in MAESTRO_DEVICES.</summary>
        public static List<DeviceListItem> getConnectedDevices()
        {
            List<DeviceListItem> list = new List<DeviceListItem>();
            string names = Environment.GetEnvironmentVariable("MAESTRO_DEVICES") ?? "";
            foreach (string name in names.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(new DeviceListItem(name));
            }
            return list;
        }

        /// <summary>Sets the target of a channel, in quarter-microseconds.</summary>
        public void setTarget(byte servo, ushort value)
        {
            if (disposed)
                throw new ObjectDisposedException("Usc");
            Console.WriteLine("Maestro " + device.serialNumber + ": " + servo + ", " + value);
            Console.Out.Flush();
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
