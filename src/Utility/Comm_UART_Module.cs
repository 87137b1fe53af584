using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;

namespace Utility
{
    /// <summary>
    /// A serial port to the display controller. Calls answer false or -1 on failure and keep the
    /// exception in lastException.
    /// </summary>
    public class Comm_UART_Module : IDisposable
    {
        SerialPort _port;
        public Exception lastException;

        /// <summary>
        /// Each port as "description (port name)", the form the port list shows.
        /// </summary>
        public static List<string> GetActivePortsFullName()
        {
            List<string> names = new List<string>();
            foreach (string port in SerialPort.GetPortNames())
            {
                names.Add("Serial Port (" + port + ")");
            }
            return names;
        }

        public bool Create(string port, int baud, int dataBits, Parity parity, StopBits stopBits)
        {
            try
            {
                _port = new SerialPort(port, baud, parity, dataBits, stopBits);
                TypeDescriptor.AddProvider(new ReadablePropertiesProvider(_port), _port);
            }
            catch (Exception e)
            {
                lastException = e;
                return false;
            }
            return true;
        }

        public bool Open()
        {
            try
            {
                _port.Open();
            }
            catch (Exception e)
            {
                lastException = e;
                return false;
            }
            return true;
        }

        public void SetTimeout(int readMs, int writeMs)
        {
            _port.ReadTimeout = readMs;
            _port.WriteTimeout = writeMs;
        }

        public object GetDevice()
        {
            return _port;
        }

        public bool SendText(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            return SendBinary(data, 0, data.Length);
        }

        public bool SendBinary(byte[] data, int offset, int count)
        {
            try
            {
                _port.Write(data, offset, count);
            }
            catch (Exception e)
            {
                lastException = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The next byte, or -1 when the read times out or fails.
        /// </summary>
        public int ReadByte()
        {
            try
            {
                return _port.ReadByte();
            }
            catch (Exception e)
            {
                lastException = e;
                return -1;
            }
        }

        /// <summary>
        /// Reads into buf from offset until endCode has been read (and stored), count bytes have
        /// been read (0: up to the end of buf) or a read times out; returns how many were read.
        /// </summary>
        public int GetByte(ref byte[] buf, int offset, int endCode, int count)
        {
            int max = (count == 0) ? buf.Length - offset : count;
            int n = 0;
            while (n < max)
            {
                int b = ReadByte();
                if (b < 0) break;
                buf[offset + n++] = (byte)b;
                if (b == endCode) break;
            }
            return n;
        }

        public void Dispose()
        {
            if (_port != null) _port.Close();
        }
    }

    /// <summary>
    /// Describes the port with only the properties that can be read: some runtimes leave a few of
    /// SerialPort's unimplemented, and the property grid showing the port would throw on them.
    /// </summary>
    class ReadablePropertiesProvider : TypeDescriptionProvider
    {
        public ReadablePropertiesProvider(object port) : base(TypeDescriptor.GetProvider(port))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new ReadablePropertiesDescriptor(base.GetTypeDescriptor(objectType, instance), instance);
        }
    }

    class ReadablePropertiesDescriptor : CustomTypeDescriptor
    {
        object _instance;

        public ReadablePropertiesDescriptor(ICustomTypeDescriptor parent, object instance) : base(parent)
        {
            _instance = instance;
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> readable = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor p in base.GetProperties(attributes))
            {
                try
                {
                    p.GetValue(_instance);
                    readable.Add(p);
                }
                catch (Exception)
                {
                }
            }
            return new PropertyDescriptorCollection(readable.ToArray());
        }
    }
}
