// Stand-in for the central SQL Server: serves the part of TDS 7.4 that System.Data.SqlClient uses (pre-login
// without encryption, login, RPC calls of stored procedures, transaction manager requests) on 127.0.0.1, with
// its tables in memory, seeded from dados.xml. Usage: SqlServer.exe <port> [seedfile]
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SqlServer
{
    public class Servidor
    {
        private static readonly byte[] colacao = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime dataBase = new DateTime(1900, 1, 1);
        private readonly DataSet banco;
        private readonly List<TcpClient> clientes = new List<TcpClient>();
        private TcpListener ouvinte;
        private long ultimaTransacao;

        public static void Main(string[] args)
        {
            Servidor servidor = new Servidor(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.xml"));
            Console.WriteLine("SqlServer em 127.0.0.1:" + servidor.Iniciar(int.Parse(args[0])));
            Thread.Sleep(Timeout.Infinite);
        }

        public Servidor(string arquivo)
        {
            banco = Carregar(arquivo);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 (port 0 = a free port) and returns the port.
        /// </summary>
        public int Iniciar(int porta)
        {
            ouvinte = new TcpListener(IPAddress.Loopback, porta);
            ouvinte.Start();
            new Thread(Aceitar) { IsBackground = true }.Start();
            return ((IPEndPoint)ouvinte.LocalEndpoint).Port;
        }

        public void Parar()
        {
            ouvinte.Stop();
            lock (clientes)
            {
                clientes.ForEach(c => c.Close());
            }
        }

        /// <summary>
        /// Tabela: nome; Coluna: nome, tipo (string, int, bit, datetime, float, decimal); Linha: one attribute per
        /// column, absent = NULL, values in the invariant culture.
        /// </summary>
        private static DataSet Carregar(string arquivo)
        {
            Dictionary<string, Type> tipos = new Dictionary<string, Type> {
                { "string", typeof(string) }, { "int", typeof(int) }, { "bit", typeof(bool) },
                { "datetime", typeof(DateTime) }, { "float", typeof(double) }, { "decimal", typeof(decimal) } };
            DataSet dados = new DataSet("Banco");
            foreach (XElement xTabela in XDocument.Load(arquivo).Root.Elements("Tabela"))
            {
                DataTable tabela = dados.Tables.Add((string)xTabela.Attribute("nome"));
                foreach (XElement xColuna in xTabela.Elements("Coluna"))
                {
                    tabela.Columns.Add((string)xColuna.Attribute("nome"), tipos[(string)xColuna.Attribute("tipo")]);
                }
                foreach (XElement xLinha in xTabela.Elements("Linha"))
                {
                    DataRow linha = tabela.NewRow();
                    foreach (XAttribute atributo in xLinha.Attributes())
                    {
                        Type tipo = tabela.Columns[atributo.Name.LocalName].DataType;
                        linha[atributo.Name.LocalName] = tipo == typeof(bool) ? atributo.Value == "1" || atributo.Value.ToLower() == "true" : Convert.ChangeType(atributo.Value, tipo, CultureInfo.InvariantCulture);
                    }
                    tabela.Rows.Add(linha);
                }
            }
            dados.AcceptChanges();
            return dados;
        }

        private void Aceitar()
        {
            try
            {
                while (true)
                {
                    TcpClient cliente = ouvinte.AcceptTcpClient();
                    lock (clientes)
                    {
                        clientes.Add(cliente);
                    }
                    new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        #region Sessão

        private void Atender(TcpClient cliente)
        {
            DataSet copia = null;
            long transacao = 0;
            try
            {
                NetworkStream rede = cliente.GetStream();
                byte tipo, status;
                byte[] pedido;
                while (Ler(rede, out tipo, out status, out pedido))
                {
                    MemoryStream resposta = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(resposta);
                    // Every request runs under one lock on the whole DataSet, so sessions never
                    // run at the same time. There is no per-transaction isolation or row locking
                    // as in SQL Server.
                    lock (banco)
                    {
                        // A packet flagged with status bit 0x08 (reset connection) only rolls back
                        // the session's open transaction here. SQL Server also resets the rest of
                        // the session state, such as SET options and temporary tables.
                        if ((status & 0x08) != 0 && copia != null)
                        {
                            Desfazer(ref copia, ref transacao, null);
                        }
                        if (tipo == 0x12)
                        {
                            PreLogin(w);
                        }
                        else if (tipo == 0x10)
                        {
                            Login(w);
                        }
                        else if (tipo == 0x03)
                        {
                            Rpc(w, pedido);
                        }
                        else if (tipo == 0x0E)
                        {
                            Transacao(w, pedido, ref copia, ref transacao);
                        }
                        else
                        {
                            // Any other request type, such as a SQL batch, gets error 40000 here,
                            // where SQL Server would run it. Client code must therefore call
                            // stored procedures as RPCs.
                            Erro(w, 40000, "Only stored procedure calls are served.", "");
                            Done(w, 0xFD, 0x0002, 0, 0);
                        }
                    }
                    Enviar(rede, resposta.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (banco)
                {
                    if (copia != null)
                    {
                        Desfazer(ref copia, ref transacao, null);
                    }
                }
                lock (clientes)
                {
                    clientes.Remove(cliente);
                }
                cliente.Close();
            }
        }

        /// <summary>
        /// Reads one message (packets up to the one with status EOM).
        /// </summary>
        private static bool Ler(Stream rede, out byte tipo, out byte status, out byte[] dados)
        {
            MemoryStream mensagem = new MemoryStream();
            byte[] cabecalho = new byte[8];
            tipo = status = 0;
            dados = null;
            for (bool primeiro = true; ; primeiro = false)
            {
                if (!LerTudo(rede, cabecalho))
                {
                    return false;
                }
                if (primeiro)
                {
                    tipo = cabecalho[0];
                    status = cabecalho[1];
                }
                byte[] pacote = new byte[(cabecalho[2] << 8 | cabecalho[3]) - 8];
                if (!LerTudo(rede, pacote))
                {
                    return false;
                }
                mensagem.Write(pacote, 0, pacote.Length);
                if ((cabecalho[1] & 0x01) != 0)
                {
                    dados = mensagem.ToArray();
                    return true;
                }
            }
        }

        private static bool LerTudo(Stream rede, byte[] buffer)
        {
            for (int lido = 0, n; lido < buffer.Length; lido += n)
            {
                if ((n = rede.Read(buffer, lido, buffer.Length - lido)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the reply in packets of type 0x04 of at most 4096 bytes, the last one with status EOM.
        /// </summary>
        private static void Enviar(Stream rede, byte[] dados)
        {
            int posicao = 0;
            do
            {
                // Replies always go in packets of at most 4096 bytes, whatever packet size the
                // login asked for. No packet-size change is ever announced to the client.
                int n = Math.Min(4088, dados.Length - posicao);
                byte[] pacote = new byte[n + 8];
                pacote[0] = 0x04;
                pacote[1] = (byte)(posicao + n == dados.Length ? 0x01 : 0x00);
                pacote[2] = (byte)((n + 8) >> 8);
                pacote[3] = (byte)(n + 8);
                pacote[6] = 1;
                Array.Copy(dados, posicao, pacote, 8, n);
                rede.Write(pacote, 0, pacote.Length);
                posicao += n;
            }
            while (posicao < dados.Length);
        }

        #endregion

        #region Pedidos

        /// <summary>
        /// Options VERSION, ENCRYPTION (0x02 = not supported), INSTOPT, THREADID, MARS.
        /// </summary>
        private static void PreLogin(BinaryWriter w)
        {
            // ENCRYPTION is answered with 0x02 (not supported), so a client that requires
            // encryption cannot connect. SQL Server can offer encryption.
            byte[][] opcoes = { new byte[] { 0x0B, 0x00, 0x0C, 0x38, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[0], new byte[] { 0x00 } };
            int posicao = opcoes.Length * 5 + 1;
            for (int i = 0; i < opcoes.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new[] { (byte)(posicao >> 8), (byte)posicao, (byte)0, (byte)opcoes[i].Length });
                posicao += opcoes[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] opcao in opcoes)
            {
                w.Write(opcao);
            }
        }

        /// <summary>
        /// Any login is accepted: collation, LOGINACK (TDS 7.4, version 11.0.3128) and DONE.
        /// </summary>
        private static void Login(BinaryWriter w)
        {
            // The login packet is never read, so any credentials succeed, unlike SQL Server. The
            // only environment change sent is the collation; there is no database or language
            // change.
            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(colacao); t.Write((byte)0); });
            Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); Texto(t, "SqlServer", false); t.Write(new byte[] { 0x0B, 0x00, 0x0C, 0x38 }); });
            Done(w, 0xFD, 0, 0, 0);
        }

        private void Rpc(BinaryWriter w, byte[] pedido)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(pedido));
            r.BaseStream.Position = r.ReadUInt32();
            int tamanho = r.ReadUInt16();
            string nome = tamanho == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(tamanho * 2));
            r.ReadUInt16();
            Chamada chamada = new Chamada { Nome = nome.Split('.').Last().Trim('[', ']'), Banco = banco };
            Dictionary<string, string> saidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string parametro = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    byte flags = r.ReadByte();
                    object valor = LerValor(r);
                    if ((flags & 0x01) != 0)
                    {
                        saidas[parametro.TrimStart('@')] = parametro;
                    }
                    if ((flags & 0x02) == 0)
                    {
                        chamada.Parametros[parametro.TrimStart('@')] = valor;
                    }
                }
                if (!Procedimentos.Executar(chamada))
                {
                    Erro(w, 2812, "Could not find stored procedure '" + nome + "'.", "");
                    Done(w, 0xFE, 0x0002, 0, 0);
                    return;
                }
            }
            catch (Exception e)
            {
                Erro(w, 50000, e.Message, chamada.Nome);
                Done(w, 0xFE, 0x0002, 0, 0);
                return;
            }
            if (chamada.LinhasAfetadas >= 0)
            {
                Done(w, 0xFF, 0x0011, 0x00C5, chamada.LinhasAfetadas);
            }
            foreach (DataTable tabela in chamada.Resultados)
            {
                Resultado(w, tabela);
            }
            w.Write((byte)0x79);
            w.Write(chamada.Retorno ?? 0);
            foreach (KeyValuePair<string, object> saida in chamada.Saidas.Where(s => saidas.ContainsKey(s.Key)))
            {
                Type tipo = saida.Value is DBNull || saida.Value == null ? typeof(int) : saida.Value.GetType();
                w.Write((byte)0xAC);
                w.Write((ushort)0);
                Texto(w, saidas[saida.Key], false);
                w.Write((byte)0x01);
                w.Write(0);
                w.Write((ushort)0x0009);
                TipoInfo(w, tipo, Escala(saida.Value));
                Valor(w, tipo, saida.Value, Escala(saida.Value));
            }
            Done(w, 0xFE, 0, 0x00E0, 0);
        }

        /// <summary>
        /// Begin (5) keeps a copy of the tables, commit (7) drops it, rollback (8) puts it back.
        /// </summary>
        private void Transacao(BinaryWriter w, byte[] pedido, ref DataSet copia, ref long transacao)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(pedido));
            r.BaseStream.Position = r.ReadUInt32();
            int requisicao = r.ReadUInt16();
            if (requisicao == 5)
            {
                // Begin copies the whole DataSet, and a rollback restores every table from that
                // copy. Changes made by other sessions in the meantime are therefore undone as
                // well, unlike SQL Server, which undoes only the transaction's own changes.
                copia = banco.Copy();
                transacao = Interlocked.Increment(ref ultimaTransacao);
                long nova = transacao;
                Token(w, 0xE3, t => { t.Write((byte)8); t.Write((byte)8); t.Write(nova); t.Write((byte)0); });
            }
            else if (requisicao == 7 && copia != null)
            {
                long antiga = transacao;
                copia = null;
                transacao = 0;
                Token(w, 0xE3, t => { t.Write((byte)9); t.Write((byte)0); t.Write((byte)8); t.Write(antiga); });
            }
            else if (requisicao == 8 && copia != null)
            {
                Desfazer(ref copia, ref transacao, w);
            }
            Done(w, 0xFD, 0, 0, 0);
        }

        private void Desfazer(ref DataSet copia, ref long transacao, BinaryWriter w)
        {
            long antiga = transacao;
            banco.Clear();
            banco.Merge(copia);
            banco.AcceptChanges();
            copia = null;
            transacao = 0;
            if (w != null)
            {
                Token(w, 0xE3, t => { t.Write((byte)10); t.Write((byte)0); t.Write((byte)8); t.Write(antiga); });
            }
        }

        #endregion

        #region Tipos

        /// <summary>
        /// Reads TYPE_INFO and value of an RPC parameter.
        /// </summary>
        private static object LerValor(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            byte[] b;
            switch (tipo)
            {
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6E:
                case 0x6F:
                    r.ReadByte();
                    b = r.ReadBytes(r.ReadByte());
                    if (b.Length == 0)
                    {
                        return DBNull.Value;
                    }
                    switch (tipo)
                    {
                        case 0x26:
                            return b.Length == 8 ? BitConverter.ToInt64(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : b.Length == 2 ? BitConverter.ToInt16(b, 0) : (object)(int)b[0];
                        case 0x68:
                            return b[0] != 0;
                        case 0x6D:
                            return b.Length == 8 ? BitConverter.ToDouble(b, 0) : BitConverter.ToSingle(b, 0);
                        case 0x6E:
                            return (b.Length == 8 ? (long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4) : BitConverter.ToInt32(b, 0)) / 10000m;
                        default:
                            return b.Length == 8 ? dataBase.AddDays(BitConverter.ToInt32(b, 0)).AddTicks(BitConverter.ToUInt32(b, 4) * 100000L / 3)
                                : dataBase.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    }
                case 0x6A:
                case 0x6C:
                    r.ReadBytes(2);
                    byte escala = r.ReadByte();
                    int tamanho = r.ReadByte();
                    if (tamanho == 0)
                    {
                        return DBNull.Value;
                    }
                    bool positivo = r.ReadByte() == 1;
                    b = new byte[16];
                    r.ReadBytes(tamanho - 1).CopyTo(b, 0);
                    return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positivo, escala);
                case 0xA5:
                case 0xA7:
                case 0xAD:
                case 0xAF:
                case 0xE7:
                case 0xEF:
                    int maximo = r.ReadUInt16();
                    if (tipo != 0xA5 && tipo != 0xAD)
                    {
                        r.ReadBytes(5);
                    }
                    if (maximo == 0xFFFF)
                    {
                        if (r.ReadUInt64() == ulong.MaxValue)
                        {
                            return DBNull.Value;
                        }
                        MemoryStream partes = new MemoryStream();
                        for (int n; (n = r.ReadInt32()) != 0; )
                        {
                            partes.Write(r.ReadBytes(n), 0, n);
                        }
                        b = partes.ToArray();
                    }
                    else
                    {
                        int n = r.ReadUInt16();
                        if (n == 0xFFFF)
                        {
                            return DBNull.Value;
                        }
                        b = r.ReadBytes(n);
                    }
                    return tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode.GetString(b) : tipo == 0xA7 || tipo == 0xAF ? Encoding.GetEncoding(1252).GetString(b) : (object)b;
                default:
                    // Parameter types not listed above, such as uniqueidentifier or datetime2, are
                    // refused and reach the client as error 50000. SQL Server accepts these types.
                    throw new NotSupportedException("Parameter type 0x" + tipo.ToString("X2") + " is not served.");
            }
        }

        /// <summary>
        /// COLMETADATA, the rows and DONEINPROC with the row count.
        /// </summary>
        private static void Resultado(BinaryWriter w, DataTable tabela)
        {
            byte[] escalas = tabela.Columns.Cast<DataColumn>().Select(c => tabela.Rows.Cast<DataRow>().Select(l => Escala(l[c])).DefaultIfEmpty().Max()).ToArray();
            w.Write((byte)0x81);
            w.Write((ushort)tabela.Columns.Count);
            foreach (DataColumn coluna in tabela.Columns)
            {
                w.Write(0);
                w.Write((ushort)0x0009);
                TipoInfo(w, coluna.DataType, escalas[coluna.Ordinal]);
                Texto(w, coluna.ColumnName, false);
            }
            foreach (DataRow linha in tabela.Rows)
            {
                w.Write((byte)0xD1);
                foreach (DataColumn coluna in tabela.Columns)
                {
                    Valor(w, coluna.DataType, linha[coluna], escalas[coluna.Ordinal]);
                }
            }
            Done(w, 0xFF, 0x0011, 0x00C1, tabela.Rows.Count);
        }

        private static byte Escala(object valor)
        {
            return valor is decimal ? (byte)(decimal.GetBits((decimal)valor)[3] >> 16) : (byte)0;
        }

        /// <summary>
        /// int, bigint, bit, datetime, float, decimal(38, escala); anything else is nvarchar(max).
        /// </summary>
        private static void TipoInfo(BinaryWriter w, Type tipo, byte escala)
        {
            // Result columns are described by their .NET type rather than a declared SQL type.
            // Decimals always go with precision 38, integers of 32 bits or less as int, single and
            // double as float, and any other type as nvarchar(max) with the fixed collation.
            switch (Type.GetTypeCode(tipo))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                    w.Write(new byte[] { 0x26, 4 });
                    break;
                case TypeCode.Int64:
                    w.Write(new byte[] { 0x26, 8 });
                    break;
                case TypeCode.Boolean:
                    w.Write(new byte[] { 0x68, 1 });
                    break;
                case TypeCode.DateTime:
                    w.Write(new byte[] { 0x6F, 8 });
                    break;
                case TypeCode.Single:
                case TypeCode.Double:
                    w.Write(new byte[] { 0x6D, 8 });
                    break;
                case TypeCode.Decimal:
                    w.Write(new byte[] { 0x6A, 17, 38, escala });
                    break;
                default:
                    w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                    w.Write(colacao);
                    break;
            }
        }

        private static void Valor(BinaryWriter w, Type tipo, object valor, byte escala)
        {
            bool nulo = valor == null || valor is DBNull;
            switch (Type.GetTypeCode(tipo))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                    w.Write((byte)(nulo ? 0 : 4));
                    if (!nulo) w.Write(Convert.ToInt32(valor));
                    break;
                case TypeCode.Int64:
                    w.Write((byte)(nulo ? 0 : 8));
                    if (!nulo) w.Write(Convert.ToInt64(valor));
                    break;
                case TypeCode.Boolean:
                    w.Write((byte)(nulo ? 0 : 1));
                    if (!nulo) w.Write(Convert.ToBoolean(valor));
                    break;
                case TypeCode.DateTime:
                    w.Write((byte)(nulo ? 0 : 8));
                    if (!nulo)
                    {
                        DateTime data = Convert.ToDateTime(valor);
                        w.Write((data.Date - dataBase).Days);
                        w.Write((uint)((data.TimeOfDay.Ticks * 3 + 50000) / 100000));
                    }
                    break;
                case TypeCode.Single:
                case TypeCode.Double:
                    w.Write((byte)(nulo ? 0 : 8));
                    if (!nulo) w.Write(Convert.ToDouble(valor));
                    break;
                case TypeCode.Decimal:
                    w.Write((byte)(nulo ? 0 : 17));
                    if (!nulo)
                    {
                        decimal numero = Convert.ToDecimal(valor);
                        w.Write((byte)(numero < 0 ? 0 : 1));
                        numero = Math.Round(Math.Abs(numero), escala);
                        for (int i = 0; i < escala; i++)
                        {
                            numero *= 10;
                        }
                        int[] partes = decimal.GetBits(decimal.Truncate(numero));
                        w.Write(partes[0]);
                        w.Write(partes[1]);
                        w.Write(partes[2]);
                        w.Write(0);
                    }
                    break;
                default:
                    if (nulo)
                    {
                        w.Write(ulong.MaxValue);
                        break;
                    }
                    byte[] texto = Encoding.Unicode.GetBytes(Convert.ToString(valor));
                    w.Write((ulong)texto.Length);
                    if (texto.Length > 0)
                    {
                        w.Write(texto.Length);
                        w.Write(texto);
                    }
                    w.Write(0);
                    break;
            }
        }

        #endregion

        #region Tokens

        /// <summary>
        /// A token whose body follows its u16 length.
        /// </summary>
        private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> corpo)
        {
            MemoryStream conteudo = new MemoryStream();
            corpo(new BinaryWriter(conteudo));
            w.Write(token);
            w.Write((ushort)conteudo.Length);
            w.Write(conteudo.ToArray());
        }

        /// <summary>
        /// B_VARCHAR (length in a byte) or US_VARCHAR (length in a u16), UCS-2.
        /// </summary>
        private static void Texto(BinaryWriter w, string texto, bool longo)
        {
            if (longo)
            {
                w.Write((ushort)texto.Length);
            }
            else
            {
                w.Write((byte)texto.Length);
            }
            w.Write(Encoding.Unicode.GetBytes(texto));
        }

        private static void Erro(BinaryWriter w, int numero, string mensagem, string procedimento)
        {
            Token(w, 0xAA, t => { t.Write(numero); t.Write((byte)1); t.Write((byte)16); Texto(t, mensagem, true); Texto(t, "SqlServer", false); Texto(t, procedimento, false); t.Write(1); });
        }

        private static void Done(BinaryWriter w, byte token, ushort status, ushort comando, long linhas)
        {
            w.Write(token);
            w.Write(status);
            w.Write(comando);
            w.Write(linhas);
        }

        #endregion
    }
}
