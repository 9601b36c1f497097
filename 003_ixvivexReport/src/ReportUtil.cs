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

            System.Collections.ArrayList pathSplited = new System.Collections.ArrayList(location.Split('\\'));
            
            for (int i = 0; i < pathSplited.Count - 1; i++)
            {
                path += pathSplited[i].ToString() + @"\";
            }

            return path;
        }        
    }
}
