using System;
using System.Reflection;

namespace _ixvivex.Report
{
    internal class ReportUtil
    {
        public static string getPathByAssembly()
        {
            string path = "";

            // The assembly's folder with the platform's separator at the end: "/app/bin/x.dll"
            // yields "/app/bin/".
            string location = Assembly.GetExecutingAssembly().Location;

            path = System.IO.Path.GetDirectoryName(location) + System.IO.Path.DirectorySeparatorChar;

            return path;
        }        
    }
}
