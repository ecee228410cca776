using System;
using System.Runtime.InteropServices;

namespace Meter_View
{
   /// <summary>
   /// Reports total physical memory in megabytes through the kernel32 GlobalMemoryStatusEx call.
   /// </summary>
   internal class MemUtil
   {
       [DllImport("kernel32")]       //引用API/

       public static extern bool GlobalMemoryStatusEx(ref MEMORY_INFO meminfo);

       public static long GetMemoryStatus()

       {     //声明内存状态报告结构变量meminfo/
           // The Ex call reports sizes past 4 GB; it fails unless dwLength holds the structure's size.
           MEMORY_INFO meminfo = new MEMORY_INFO();
           meminfo.dwLength = (uint)Marshal.SizeOf(meminfo);
           GlobalMemoryStatusEx(ref meminfo);  //将该结构变量传入调用和接受API返回的信息/

           //返回的信息解释及应用/

          

           long length = Convert.ToInt64(meminfo.dwTotalPhys.ToString()) / 1024/1024;
           // Integer division truncates, so 8,589,934,591 bytes gives 8191, not 8192.
           return length; //总计有多少M 内存
              
              
          
       }

       //申明API返回的信息，设计成类、结构等传入API中,API返回的信息在结构中前两个字段是UInt32的，其余都是UInt64的; 
       //所以不要定义成其它类型比如int ，否则调入API调用后数据会不对/
       public struct MEMORY_INFO
       {
           public uint dwLength; //当前结构的大小
           public uint dwMemoryLoad; //当前内存使用率
           public ulong dwTotalPhys; //总计物理内存大小
           public ulong dwAvailPhys; //可用物理内存大小
           public ulong dwTotalPageFile; //总计交换文件大小
           public ulong dwAvailPageFile;//可用交换文件大小
           public ulong dwTotalVirtual; //总计虚拟内存大小/
           public ulong dwAvailVirtual;//可用虚拟内存大小
           public ulong dwAvailExtendedVirtual;//保留，总是0
       }
   }
}
