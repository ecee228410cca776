/*
 * Carries one chunk of received serial bytes to PortDataReceivedEventHandle subscribers; the array
 * is stored as given, and the parameterless constructor leaves it null.
 */
using System;

namespace Meter_View
{
    public class PortDataReciveEventArgs:EventArgs
    {
        private Byte[] data;
        public Byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
        public PortDataReciveEventArgs()
        {
            this.data = null;
        }
        public PortDataReciveEventArgs(Byte[] data)
        {
            this.data = data;
        }
    }
    public delegate void PortDataReceivedEventHandle(System.Object sender, PortDataReciveEventArgs e);
}
