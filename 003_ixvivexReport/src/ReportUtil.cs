using System;
using System.Reflection;

namespace _ixvivex.Report
{
    internal class ReportUtil
    {
        public static string getPathByAssembly()
        {
            string path = "";

            // Keeps every path segment but the last, so "C:\app\bin\x.dll" yields "C:\app\bin\"
            // with a trailing backslash.
            string location = Assembly.GetExecutingAssembly().Location;

            path = System.IO.Path.GetDirectoryName(location) + System.IO.Path.DirectorySeparatorChar;

            return path;
        }        
    }
}
