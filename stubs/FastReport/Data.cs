// Stands in for FastReport.Data: report parameters and the registered data sources.
using System.Collections.Generic;
using System.Data;

namespace FastReport.Data
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public Parameter(string name)
        {
            Name = name;
        }
    }

    public class ParameterCollection : List<Parameter> { }

    public class DataSourceBase : Base
    {
        public bool Enabled { get; set; }
        internal DataTable Table;
        internal int Linha;
    }
}
