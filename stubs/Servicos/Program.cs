// Stand-in for the web services the programs call: starts the SOAP server of Servidor.cs.
using System;
using System.IO;
using System.Threading;

namespace Servicos
{
    static class Program
    {
        /// <summary>
        /// Servicos.exe porta [dados.xml]: atende em 127.0.0.1 até ser encerrado.
        /// </summary>
        static void Main(string[] args)
        {
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.xml");
            Servidor servidor = new Servidor(seed);
            int porta = servidor.Iniciar(int.Parse(args[0]));
            Console.WriteLine("Servicos em http://127.0.0.1:" + porta + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
