/*
 * Console example of the validation helpers: it checks each CPF, the CNPJ and a state registration
 * from the arguments. It then encrypts a file and decrypts it back with a fresh key, compares the
 * bytes, and prints the application type and internet status.
 */
using System;
using System.IO;
using System.Linq;
using _ixvivex.Funcoes;

namespace FuncoesExemplo
{
    static class Program
    {
        // FuncoesExemplo.exe cpf... cnpj uf inscricao arquivo: os CPFs vêm antes do CNPJ
        static void Main(string[] args)
        {
            // The last four arguments are fixed, so with 6 arguments args[0] and args[1] are CPFs
            // and args[2] is the CNPJ.
            int nCpf = args.Length - 4;
            for (int i = 0; i < nCpf; i++)
                Documento("CPF", args[i], clsValidacao._ixvivexValidaCPF(args[i]));
            string cnpj = args[nCpf];
            Documento("CNPJ", cnpj, clsValidacao._ixvivexValidaCNPJ(cnpj));

            string uf = args[nCpf + 1], inscricao = args[nCpf + 2];
            Console.WriteLine("IE " + uf + " " + inscricao + ": " + (clsValidacao._ixvivexValidaInscricao(uf, inscricao) ? "válida" : "inválida"));

            // Arquivo cifrado e decifrado com uma chave gerada
            string arquivo = args[nCpf + 3];
            string chave = SFile.GenerateKey();
            SFile.EF(arquivo, arquivo + ".cif", chave);
            // The same key must be used for decryption, because the check below compares the
            // original file with the .dec output.
            SFile.DF(arquivo + ".cif", arquivo + ".dec", chave);
            Console.WriteLine("Arquivo " + arquivo + " cifrado em " + arquivo + ".cif e decifrado em " + arquivo + ".dec: "
                + (File.ReadAllBytes(arquivo).SequenceEqual(File.ReadAllBytes(arquivo + ".dec")) ? "igual ao original" : "diferente do original"));

            Console.WriteLine("Tipo de aplicação: " + ApplicationDetails.getApplicationType());
            Console.WriteLine("Conectado à internet: " + (ConexaoInternet.Conectado() ? "Sim" : "Não"));
        }

        static void Documento(string tipo, string numero, bool valido)
        {
            // Only valid numbers are echoed formatted, after _ixvivexRetiraChar has removed their
            // mask characters.
            Console.WriteLine(tipo + " " + numero + ": " + (valido ? "válido, " + clsUtil._ixvivexFormataCnpjCpf(clsUtil._ixvivexRetiraChar(numero)) : "inválido"));
        }
    }
}
