/*
 * Reads two Windows performance counters, total processor time and available memory in megabytes,
 * and formats each as a short display string. Both counters are created once in the constructor.
 */
using System;
using System.Diagnostics;

namespace DBImport.Classes.SysInfo
{
    public class c_SysInfo
    {
        protected PerformanceCounter cpuCounter;
        protected PerformanceCounter ramCounter;


        public c_SysInfo()
        {
            cpuCounter = new PerformanceCounter();

            ramCounter = new PerformanceCounter("Memory", "Available MBytes");

            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";
        }

        public string getCurrentCpuUsage()
        {
            // The first NextValue call on a rate counter such as processor time returns 0.
            return string.Format("CPU:{0:##0.#}%", (float)cpuCounter.NextValue() );
        }

        public string getAvailableRAM()
        {
            return "Free Ram:" + ramCounter.NextValue().ToString() + "Mb";
        }
    }
}
