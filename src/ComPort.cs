/*
 * Wraps one SerialPort set to 8 data bits, one stop bit, RTS enabled and a 3000 ms read timeout.
 * One constructor looks up the device name in the registry's serial device map, and the other
 * takes the name directly. DataReceived reads the incoming bytes and raises them through Received
 * unless ReceiveEventFlag is set, and Error forwards serial errors. If the lookup finds nothing,
 * port stays null, so callers check HasInit before calling Open or IsOpen, which use port
 * directly.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Meter_View
{
    internal class ComPort
    {
        
        public  SerialPort port;

        //使用串口输出还是使用系统海量测试仪端口输出
        public bool ReceiveEventFlag = false;

       
       
        public ComPort(int baudrate,Parity parity,string portName)
        {
            InitPort(baudrate, parity, portName);// 更加端口名称初始化端口
    
        }


        /// <summary>
        /// 根据端口名称 初始化port
        /// </summary>
        /// <param name="baudrate"></param>
        /// <param name="parity"></param>
        /// <param name="portName"></param>
        public void InitPort(int baudrate, Parity parity, string portName)
        {
            // Reads the local machine's device map.
            RegistryKey key = Registry.LocalMachine;
            // The key is opened read-only, and a missing key returns null, which leaves port
            // unset.
            key = key.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            if (key == null) return;
            string[] sSubKeys = key.GetValueNames();
            string sName = "";
            foreach (string sSubKey in sSubKeys)
            {
                // Matches on the start of the value name; if several names match, the last one
                // enumerated wins.
                if (sSubKey.StartsWith(portName))
                {
                    sName = key.GetValue(sSubKey).ToString();
                }
            }
            key.Close();
            try
            {
                // An empty name means no value matched, so no port is created.
                if (sName != "")
                {
                    port = new SerialPort(sName, baudrate, parity, 8, StopBits.One);
                    port.RtsEnable = true;
                    port.ReadTimeout = 3000;
                    port.DataReceived += new SerialDataReceivedEventHandler(this.DataReceived);
                    port.ErrorReceived += new SerialErrorReceivedEventHandler(this.ErrorEvent);
                }
            }
            catch (System.Exception e)
            {
                // Constructor errors, such as a non-positive baud rate, are shown to the user, and
                // port stays unassigned.
                MessageBox.Show(e.Message.ToString());
            }
        }

        /// <summary>
        /// 根据端口名称 初始化port
        /// </summary>
        /// <param name="sPortName"></param>
        /// <param name="baudrate"></param>
        /// <param name="parity"></param>
        public ComPort(string sPortName, int baudrate, Parity parity)
        {
            port = new SerialPort(sPortName, baudrate, parity, 8, StopBits.One);
            port.RtsEnable = true;
            port.ReadTimeout = 3000;
            port.DataReceived += new SerialDataReceivedEventHandler(this.DataReceived);
            port.ErrorReceived += new SerialErrorReceivedEventHandler(this.ErrorEvent); 
        }
        /// <summary>
        /// The finalizer closes the port and swallows any exception.
        /// </summary>
        ~ComPort()
        {
            
            try
            {
                Close();
            }
            catch
            { 
            }
        }

       /// <summary>
       /// open port
       /// </summary>
        public void Open()
        {
                // Calling Open a second time is harmless because an open port is skipped.
                if (!port.IsOpen)
                {
                    port.Open();
                }
            
        }

        /// <summary>
        /// close port
        /// </summary>
        public void Close()
        {
            try
            {
                // HasInit is checked first, so Close does nothing on an instance without a port;
                // errors while closing are ignored.
                if (HasInit() && port.IsOpen)
                {
                    port.Close();
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// 错误监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event SerialErrorReceivedEventHandler Error;
        public void ErrorEvent(object sender, SerialErrorReceivedEventArgs e)
        {
            if (Error != null)
            {
                Error(sender,e);
            }
        }


        /// <summary>
        /// 端口接收使用
        /// </summary>
        /// 
        public event PortDataReceivedEventHandle Received;
        public  void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // While the flag is set, the bytes are not read here and stay in the driver buffer.
            if (ReceiveEventFlag)
            {
                return;
            }

            // The buffer is sized to the bytes available when the event fires, and each event gets
            // a new array.
            byte[] d = new byte[port.BytesToRead];
            port.Read(d, 0, d.Length);
            if (null != Received)
            {
                // The sender passed on is the SerialPort, not this wrapper.
                Received(sender, new PortDataReciveEventArgs(d));
            }
        }
        public bool IsOpen()
        {
            return port.IsOpen;
        }

        public bool HasInit()
        {
            if (port != null)
            { 
                return true;
            
            }
            return false;
        }

        /// <summary>
        /// Returns true once at least one Received handler is attached.
        /// </summary>
        public bool hasAddEvent()
        {
            if (null != Received)
            {
                return true;
            }
            return false;
        }
    }
}
