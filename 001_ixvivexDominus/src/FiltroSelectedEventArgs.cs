/*
 * Event data carrying a data property name and a selected value, both set only by the constructor.
 */
using System;

namespace _ixvivex.Dominus
{
    public class FiltroSelectedEventArgs : EventArgs
    {
        public string DataPropertyName { get; private set; }
        public string Valor { get; private set; }

        public FiltroSelectedEventArgs(string dataPropertyName, string valor)
        {
            DataPropertyName = dataPropertyName;
            Valor = valor;
        }
    }
}
