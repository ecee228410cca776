/*
 * Holds the fixed English texts shown as hints, prompts and error messages, kept as public static
 * fields that any code can read or reassign at run time.
 */
using System;

namespace Meter_View
{
    class UsefulString
    {
        public static string masHint = "Manual amplitude range";
        public static string aasHint = "Ampltitude scale will automatically adjust to fit all samples";
        public static string mssHint = "Manual time scale";
        public static string assHint = "Time scale will automatically adjust to fit all samples";
        public static string zoomHint = "Drag a box over the area to zoom in";
        public static string panHint = "Pressing the mouse button and drag along the graph will pan the whole screen to any direction you want";
        public static string cursorsHint = "Cursors can help you to measure the amplitude and relative time between two samples on the graph";
        /// <summary>
        /// The first message asks the user to check the USB connection, while
        /// comConnectOutErrorHist reports that the link broke and asks for a reconnect and a
        /// restart.
        /// </summary>
        public static string comConnectErrorHist = "Please check the usb connection.";
        public static string comConnectOutErrorHist = "Usb connection has broken, please reconnect the usb line and restart program!";
        public static string clearMemoryHint = "Do you want to clear all memory?";
        public static string productName = "Meter View";
        public static string memoryHint = "Memory full!";
        public static string quitHint = "Do you want to quit?";
        /// <summary>
        /// Only message text; nothing here enforces the 10-second wait it mentions.
        /// </summary>
        public static string timeOutHint = "No data for more than 10sec,Continue?";
        public static string fileNotFoundHint = "File Not Found";
        public static string configNotFoundHint = "Files cannot be located so that the program cannot be started!";
    }
}
