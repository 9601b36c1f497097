/*
 * Keeps the program's local data in one DataSet that is loaded from a zip archive beside the
 * assembly and written back to it on every save. The constructor reads the XML entry from that
 * archive, then createSchema matches the tables and columns to an embedded XML schema and points
 * the four DataTable fields at the matching tables. The delete methods remove proposal and
 * proposal-item rows and then call Save, which writes the whole DataSet with its schema into a new
 * archive. Export writes one supplier and its selected proposal items to a separate archive, and
 * Print builds a flat table for a report.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ionic.Zip;
using _ixvivex.Funcoes;
using System.Reflection;

namespace Licitari {    
    /// <summary>
    /// Shared store reached through Instance; the constructor is public, so any other instance
    /// built directly reads the file again and holds its own tables.
    /// </summary>
    public class Storage {
        /// <summary>
        /// Set on the first read of Instance, which is when the file load and schema matching in
        /// the constructor run.
        /// </summary>
        private static Storage instance;

        public static Storage Instance {
            get {
                if (instance == null) {
                    instance = new Storage();
                }
                return instance;
            }
        }

        /// <summary>
        /// The file name is appended to the getPathByAssembly result with no separator added here;
        /// Save writes to the same path.
        /// </summary>
        public bool FileExists {
            get {
                return File.Exists(_ixvivex.Util.Funcoes.getPathByAssembly() + "Storage.licitari");
            }
        }

        /// <summary>
        /// Holds every table Save writes; until createSchema runs, the four DataTable fields below
        /// are separate empty tables that are not in it.
        /// </summary>
        private DataSet dsStorage = new DataSet();

        private DataTable dtFornecedor = new DataTable();
        /// <summary>
        /// Assigning replaces only this field; the table inside dsStorage, which Save writes, stays
        /// the one bound in createSchema. The same holds for Proposta and ItensProposta.
        /// </summary>
        public DataTable Fornecedor {
            get {
                return dtFornecedor;
            }
            set {
                dtFornecedor = value;
            }
        }

        private DataTable dtItens = new DataTable();
        public DataTable ItensLicitacao {
            get {
                return dtItens;
            }
            // Merges instead of replacing: each incoming row is copied column by column into a new
            // row of the stored table. Incoming columns the stored table lacks are ignored, and
            // stored columns the input lacks stay DBNull. A row whose nu_cnpj, dt_ano,
            // sq_licitacao and sq_produto all match an existing row is dropped, so setting the
            // same table twice adds nothing, and of two input rows with the same key only the
            // first is kept.
            set { 
                for (int i = 0; i < value.Rows.Count; i++) {
                    DataRow dRow;
                    dRow = dtItens.NewRow();
                    for (int t = 0; t < dtItens.Columns.Count; t++) {
                        if (value.Columns.Contains(dtItens.Columns[t].ColumnName)) {
                            dRow[dtItens.Columns[t]] = value.Rows[i][dtItens.Columns[t].ColumnName];
                        }
                    }
                    if (dtItens.Select("nu_cnpj = '" + dRow["nu_cnpj"].ToString() + "' and dt_ano = '" + dRow["dt_ano"].ToString() + "' and sq_licitacao = '" + dRow["sq_licitacao"].ToString() + "' and sq_produto = '" + dRow["sq_produto"].ToString() + "'").Length == 0) {
                        dtItens.Rows.Add(dRow);
                    }
                }
            }
        }

        private DataTable dtProposta = new DataTable();
        public DataTable Proposta {
            get {
                return dtProposta;
            }
            set {
                dtProposta = value;
            }
        }

        private DataTable dtItensProposta = new DataTable();
        public DataTable ItensProposta {
            get {
                return dtItensProposta;
            }
            set {
                dtItensProposta = value;
            }
        }

        /// <summary>
        /// The archive must be read before createSchema runs, because createSchema adds missing
        /// columns to the loaded tables and removes columns the schema no longer lists.
        /// </summary>
        public Storage() {
            if (FileExists) {
                MemoryStream msXml = new MemoryStream();
                ZipFile zip = new ZipFile(_ixvivex.Util.Funcoes.getPathByAssembly() + "Storage.licitari");

                // Reads the entry named StorageFile.licitari, the only entry Save writes.
                zip["StorageFile.licitari"].Extract(msXml);
                zip.Dispose();
                // ToArray still works on a closed MemoryStream, so the bytes are read below after
                // the stream is closed.
                msXml.Close();
                msXml.Dispose();


                // Decoding and re-encoding with iso-8859-1 returns the same bytes, since that
                // encoding maps each byte to one character; the XML is then decoded as iso-8859-1,
                // the encoding Save writes.
                string xml = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(msXml.ToArray());
                MemoryStream ms = new MemoryStream(System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(xml));
                StreamReader sr = new StreamReader(ms, System.Text.Encoding.GetEncoding("iso-8859-1"));
                XmlReader reader = XmlReader.Create(sr);
                // Save writes with XmlWriteMode.WriteSchema, so the inline schema is read back
                // here and the columns keep their saved types.
                dsStorage.ReadXml(reader);
                ms.Close();
                reader.Close();
                sr.Close();
                sr.Dispose();
            } else {
                // Names the new DataSet so that the root element Save writes is Storage.
                dsStorage.DataSetName = "Storage";
            }
            createSchema();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable filter literal, e.g.
        /// O'Neil becomes O''Neil; null stays null, which adds nothing when concatenated.
        /// </summary>
        internal static string EscapeFilter(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The embedded schema is read as a DataTable table and a DataColumn table linked by
        /// DataTable_Id. Each listed table is either built from scratch or, if the file already had
        /// it, given its missing columns and stripped of unlisted ones.
        /// </summary>
        private void createSchema() {
            Assembly a = Assembly.GetExecutingAssembly();
            Stream s = a.GetManifestResourceStream("Licitari.Classes.StorageSchema.xml");
            DataSet dsSchema = new DataSet();
            dsSchema.ReadXml(s);
            for (int t = 0; t < dsSchema.Tables["DataTable"].Rows.Count; t++) {
                string nameDataTable = dsSchema.Tables["DataTable"].Rows[t]["name"].ToString();
                string dataTableId = dsSchema.Tables["DataTable"].Rows[t]["DataTable_Id"].ToString();
                if (!dsStorage.Tables.Contains(nameDataTable)) {
                    DataTable dtNew = new DataTable();
                    dtNew.TableName = nameDataTable;
                    DataRow[] dsDataColumns = dsSchema.Tables["DataColumn"].Select("DataTable_Id = '" + dataTableId + "'");
                    for (int i = 0; i < dsDataColumns.Length; i++) {
                        string columnName = dsDataColumns[i]["name"].ToString();
                        string columnDataType = dsDataColumns[i]["dataType"].ToString();
                        DataColumn dc = new DataColumn(columnName);
                        // Only Double and Boolean are mapped; an empty or other dataType leaves
                        // the column with the default string type.
                        if (!string.IsNullOrEmpty(columnDataType)) {
                            switch (columnDataType) {
                                case "Double": dc.DataType = typeof(Double);
                                    break;
                                case "Boolean": dc.DataType = typeof(Boolean);
                                    break;
                            }
                        }
                        dtNew.Columns.Add(dc);
                    }
                    dsStorage.Tables.Add(dtNew);
                } else {
                    DataRow[] dsDataColumns = dsSchema.Tables["DataColumn"].Select("DataTable_Id = '" + dataTableId + "'");

                    for (int i = 0; i < dsDataColumns.Length; i++) {
                        string columnName = dsDataColumns[i]["name"].ToString();
                        string columnType = dsDataColumns[i]["dataType"].ToString();
                        // Existing columns keep their loaded type even if the schema now names
                        // another one.
                        if (!dsStorage.Tables[nameDataTable].Columns.Contains(columnName)) {
                            DataColumn dc = new DataColumn(columnName);
                            if (!string.IsNullOrEmpty(columnType)) {
                                switch (columnType) {
                                    case "Double": dc.DataType = typeof(Double);
                                        break;
                                    case "Boolean": dc.DataType = typeof(Boolean);
                                        break;
                                }
                            }
                            dsStorage.Tables[nameDataTable].Columns.Add(dc);
                        }
                    }

                    // Runs backwards because RemoveAt shifts later indexes. Example: columns a, b,
                    // c with the schema listing a and c: i=2 keeps c, i=1 removes b, i=0 keeps a.
                    for (int i = dsStorage.Tables[nameDataTable].Columns.Count - 1; i >= 0; i--) {
                        string columnName = dsStorage.Tables[nameDataTable].Columns[i].ColumnName;
                        if (dsSchema.Tables["DataColumn"].Select("DataTable_Id = '" + dataTableId + "' and name = '" + columnName + "'").Length == 0) {
                            dsStorage.Tables[nameDataTable].Columns.RemoveAt(i);
                        }
                    }

                    // Marks the loaded rows unchanged after the column edits.
                    dsStorage.Tables[nameDataTable].AcceptChanges();
                }
            }

            // Binds the public fields to the DataSet's tables; a name absent from both file and
            // schema leaves that field on its separate empty table.
            if (dsStorage.Tables.Contains("Fornecedor"))
                dtFornecedor = dsStorage.Tables["Fornecedor"];

            if (dsStorage.Tables.Contains("ItensLicitacao"))
                dtItens = dsStorage.Tables["ItensLicitacao"];

            if (dsStorage.Tables.Contains("Proposta"))
                dtProposta = dsStorage.Tables["Proposta"];

            if (dsStorage.Tables.Contains("ItensProposta"))
                dtItensProposta = dsStorage.Tables["ItensProposta"];
        }

        /// <summary>
        /// Finds the municipality's proposals for any supplier, then removes the items that belong
        /// to this supplier and to one of those proposals, and finally removes the proposals that
        /// match both municipality and supplier. The items are matched through the rows in dRows,
        /// so they are removed before the proposals.
        /// </summary>
        public void DeleteByMunicipio(string municipio, string nuCnpjCpfForneCredor) {
            DataRow[] dRows = dtProposta.Select("municipio = '" + EscapeFilter(municipio) + "'");
            for (int i = 0; i < dRows.Length; i++) {
                // Backwards so RemoveAt does not skip the row that moves into index j.
                for (int j = dtItensProposta.Rows.Count - 1; j >= 0; j--) {
                    if (dtItensProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor &&
                        dtItensProposta.Rows[j]["nu_cnpj"].ToString() == dRows[i]["nu_cnpj"].ToString() &&
                        dtItensProposta.Rows[j]["dt_ano"].ToString() == dRows[i]["dt_ano"].ToString() &&
                        dtItensProposta.Rows[j]["sq_licitacao"].ToString() == dRows[i]["sq_licitacao"].ToString() &&
                        dtItensProposta.Rows[j]["nm_proposta"].ToString() == dRows[i]["nm_proposta"].ToString()) {
                        dtItensProposta.Rows.RemoveAt(j);
                    }
                }
            }
            for (int j = dtProposta.Rows.Count - 1; j >= 0; j--) {
                if (dtProposta.Rows[j]["municipio"].ToString() == municipio &&
                    dtProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor) {
                    dtProposta.Rows.RemoveAt(j);
                }
            }

            // The whole DataSet is then written by Save, so the removals are on disk when the
            // method returns.
            dtProposta.AcceptChanges();
            dtItensProposta.AcceptChanges();

            Save();
        }

        /// <summary>
        /// Removes every proposal and item of this supplier for one tender, whatever the proposal
        /// name. Values are compared through ToString, so DBNull cells match an empty string
        /// argument.
        /// </summary>
        public void DeleteByPregao(string nuCnpjCpfForneCredor, string nuCnpj, string dtAno, string sqLicitacao) {
            for (int j = dtItensProposta.Rows.Count - 1; j >= 0; j--) {
                if (dtItensProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor &&
                    dtItensProposta.Rows[j]["nu_cnpj"].ToString() == nuCnpj &&
                    dtItensProposta.Rows[j]["dt_ano"].ToString() == dtAno &&
                    dtItensProposta.Rows[j]["sq_licitacao"].ToString() == sqLicitacao) {
                    dtItensProposta.Rows.RemoveAt(j);
                }
            }
            for (int j = dtProposta.Rows.Count - 1; j >= 0; j--) {
                if (dtProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor &&
                    dtProposta.Rows[j]["nu_cnpj"].ToString() == nuCnpj &&
                    dtProposta.Rows[j]["dt_ano"].ToString() == dtAno &&
                    dtProposta.Rows[j]["sq_licitacao"].ToString() == sqLicitacao) {
                    dtProposta.Rows.RemoveAt(j);
                }
            }

            dtProposta.AcceptChanges();
            dtItensProposta.AcceptChanges();

            Save();
        }

        /// <summary>
        /// Like DeleteByPregao, but nm_proposta must also match, so other proposals for the same
        /// tender stay.
        /// </summary>
        public void DeleteByProposta(string nuCnpjCpfForneCredor, string nuCnpj, string dtAno, string sqLicitacao, string nmProposta) {
            for (int j = dtItensProposta.Rows.Count - 1; j >= 0; j--) {
                if (dtItensProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor &&
                    dtItensProposta.Rows[j]["nu_cnpj"].ToString() == nuCnpj &&
                    dtItensProposta.Rows[j]["dt_ano"].ToString() == dtAno &&
                    dtItensProposta.Rows[j]["sq_licitacao"].ToString() == sqLicitacao &&
                    dtItensProposta.Rows[j]["nm_proposta"].ToString() == nmProposta) {
                    dtItensProposta.Rows.RemoveAt(j);
                }
            }
            for (int j = dtProposta.Rows.Count - 1; j >= 0; j--) {
                if (dtProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == nuCnpjCpfForneCredor &&
                    dtProposta.Rows[j]["nu_cnpj"].ToString() == nuCnpj &&
                    dtProposta.Rows[j]["dt_ano"].ToString() == dtAno &&
                    dtProposta.Rows[j]["sq_licitacao"].ToString() == sqLicitacao &&
                    dtProposta.Rows[j]["nm_proposta"].ToString() == nmProposta) {
                    dtProposta.Rows.RemoveAt(j);
                }
            }

            dtProposta.AcceptChanges();
            dtItensProposta.AcceptChanges();

            Save();
        }

        public void Save() {
            try {
                // The column is removed from the live table, not only from the output, so
                // ItensLicitacao no longer has it after any save.
                if (dsStorage.Tables["ItensLicitacao"].Columns.Contains("ico_cotado"))
                    dsStorage.Tables["ItensLicitacao"].Columns.Remove("ico_cotado");

                MemoryStream ms = new MemoryStream();
                // WriteStartDocument writes an XML declaration naming iso-8859-1, the encoding the
                // constructor decodes with.
                XmlTextWriter xtw = new XmlTextWriter(ms, System.Text.Encoding.GetEncoding("iso-8859-1"));
                xtw.WriteStartDocument();
                dsStorage.WriteXml(xtw, XmlWriteMode.WriteSchema);
                ms.Seek(0, SeekOrigin.Begin);
                string xml = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());
                ms.Close();
                xtw.Close();
                // Decoding and encoding again with iso-8859-1 gives back the same bytes.
                MemoryStream msData = new MemoryStream(System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(xml));
                // A new archive with the single entry replaces the file at the path the
                // constructor reads.
                ZipFile zip = new ZipFile();
                zip.AddEntry("StorageFile.licitari", msData);
                zip.Save(_ixvivex.Util.Funcoes.getPathByAssembly() + "Storage.licitari");
                msData.Close();
            }catch (Exception ex) {
                // Only the message of the original exception is kept; its type, inner exception
                // and stack trace are lost.
                throw new Exception ("Ocorreu um erro ao salvar o arquivo de dados. Erro: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a Credenciamento DataSet holding the supplier row and the items of one proposal
        /// to a zip at pathFile. Proposta and ItensLicitacao are not included.
        /// </summary>
        public void Export(string pathFile, string nuCnpjCpfForneCredor, string nuCnpj, string dtAno, string sqLicitacao, string nmProposta) {
            try {
                // The filter stays set on the shared DefaultView after return, so anything bound
                // to that view then shows only this supplier. The nu_CnpjCpfForneCredor spelling
                // still resolves because column lookup ignores case when only one column matches.
                Instance.Fornecedor.DefaultView.RowFilter = "nu_CnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "'";
                DataTable _dtFornecedor = Instance.Fornecedor.DefaultView.ToTable();
                _dtFornecedor.TableName = "Fornecedor";

                System.Text.StringBuilder whereProposta = new System.Text.StringBuilder();
                whereProposta.Append("nu_CnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "' ");
                whereProposta.Append("and nu_cnpj = '" + nuCnpj + "' ");
                whereProposta.Append("and dt_ano = '" + dtAno + "' ");
                whereProposta.Append("and sq_licitacao = '" + sqLicitacao + "' ");
                whereProposta.Append("and nm_proposta = '" + EscapeFilter(nmProposta) + "' ");
                // Trims the builder's buffer; the filter text is the same.
                whereProposta.Capacity = whereProposta.Length;

                // Like the supplier filter, this RowFilter stays on the shared ItensProposta view
                // afterwards.
                Instance.ItensProposta.DefaultView.RowFilter = whereProposta.ToString();
                DataTable _dtItensProposta = Instance.ItensProposta.DefaultView.ToTable();
                _dtItensProposta.TableName = "ItensProposta";

                DataSet dsCredenciamento = new DataSet();
                dsCredenciamento.DataSetName = "Credenciamento";
                // ToTable made copies that belong to no DataSet, so they can be added here; the
                // stored tables could not, as a table belongs to at most one DataSet.
                dsCredenciamento.Tables.Add(_dtFornecedor);
                dsCredenciamento.Tables.Add(_dtItensProposta);

                MemoryStream ms = new MemoryStream();
                XmlTextWriter xtw = new XmlTextWriter(ms, System.Text.Encoding.GetEncoding("iso-8859-1"));
                xtw.WriteStartDocument();
                dsCredenciamento.WriteXml(xtw, XmlWriteMode.WriteSchema);
                ms.Seek(0, SeekOrigin.Begin);
                string xml = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());
                ms.Close();
                xtw.Close();
                MemoryStream msData = new MemoryStream(System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(xml));
                ZipFile zip = new ZipFile();
                // The entry name differs from the main store's, StorageFile.licitari.
                zip.AddEntry("CredenciamentoFile.licitari", msData);
                zip.Save(pathFile);
                msData.Close();
            }catch (Exception ex) {
                // Passes on only the message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds a report table named rel with one row for each item of the tender, filled with
        /// the supplier's data and this proposal's price and brand. If no supplier row matches, the
        /// result is empty.
        /// </summary>
        public DataTable Print(string nuCnpjCpfForneCredor, string nuCnpj, string dtAno, string sqLicitacao, string nmProposta) {
            DataTable dtPrint = new DataTable();
            dtPrint.TableName = "rel";
            dtPrint.Columns.Add("nu_cnpj");
            dtPrint.Columns.Add("dt_ano");
            dtPrint.Columns.Add("sq_licitacao", typeof(Int32));
            dtPrint.Columns.Add("sq_proposta");
            dtPrint.Columns.Add("nu_cnpjCpfForneCredor");
            dtPrint.Columns.Add("nm_forneCredor");
            dtPrint.Columns.Add("nm_bairro");
            dtPrint.Columns.Add("sg_uf");
            dtPrint.Columns.Add("ds_endereco");
            dtPrint.Columns.Add("ds_complemento");
            dtPrint.Columns.Add("nm_cidade");
            dtPrint.Columns.Add("nu_edital");
            dtPrint.Columns.Add("nu_licitacao");
            dtPrint.Columns.Add("ds_objeto");
            dtPrint.Columns.Add("sq_produto");
            dtPrint.Columns.Add("nm_produto");
            dtPrint.Columns.Add("ds_marca");
            dtPrint.Columns.Add("nu_ordem", typeof(Int32));
            dtPrint.Columns.Add("sg_unidade");
            dtPrint.Columns.Add("qt_itemLicitacao", typeof(Double));
            dtPrint.Columns.Add("vl_unitario", typeof(Double));
            dtPrint.Columns.Add("vl_total", typeof(Double));

            DataRow[] rowF = Instance.Fornecedor.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "'");
            if (rowF.Length > 0) {
                DataRow[] rowI = Instance.ItensLicitacao.Select("nu_cnpj = '" + nuCnpj + "' and dt_ano = '" + dtAno + "' and sq_licitacao = '" + sqLicitacao + "'");
                for (int i = 0; i < rowI.Length; i++) {
                    DataRow dRow = dtPrint.NewRow();
                    dRow["nu_cnpj"] = nuCnpj;
                    dRow["dt_ano"] = dtAno;
                    // The string is converted to Int32 when it is stored, because the column was
                    // declared with that type.
                    dRow["sq_licitacao"] = sqLicitacao;
                    // The item's position in the Select result, not a stored value.
                    dRow["sq_proposta"] = i;
                    dRow["nu_cnpjCpfForneCredor"] = clsUtil._ixvivexFormataCnpjCpf(rowF[0]["nu_cnpjCpfForneCredor"].ToString());
                    dRow["nm_forneCredor"] = rowF[0]["nm_forneCredor"];
                    dRow["nm_bairro"] = rowF[0]["nm_bairro"];
                    dRow["sg_uf"] = rowF[0]["sg_uf"];
                    dRow["ds_endereco"] = rowF[0]["ds_endereco"];
                    dRow["ds_complemento"] = rowF[0]["ds_complemento"];
                    dRow["nm_produto"] = rowI[i]["nm_produto"];
                    dRow["sg_unidade"] = rowI[i]["sg_unidade"];
                    dRow["qt_itemLicitacao"] = rowI[i]["qt_itemLicitacao"];
                    dRow["nu_ordem"] = rowI[i]["nu_ordem"];
                    dRow["sq_produto"] = rowI[i]["sq_produto"].ToString();
                    string sqProduto = rowI[i]["sq_produto"].ToString();
                    DataRow[] rowP = Instance.ItensProposta.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "' and nu_cnpj = '" + nuCnpj + "' and dt_ano = '" + dtAno + "' and sq_licitacao = '" + sqLicitacao + "' and sq_produto = '" + sqProduto + "' and nm_proposta = '" + EscapeFilter(nmProposta) + "'");
                    // With no matching proposal item, vl_unitario stays DBNull, and the filter at
                    // the end drops the row.
                    if (rowP.Length > 0) {
                        dRow["vl_unitario"] = rowP[0]["vl_unitario"];
                        // Example: quantity 10 and unit price 2.5 give a total of 25.
                        dRow["vl_total"] = Convert.ToDouble(dRow["qt_itemLicitacao"]) * Convert.ToDouble(dRow["vl_unitario"]);
                        dRow["ds_marca"] = rowP[0]["ds_marca"];
                    }
                    // This lookup does not depend on the item, so every row gets the same tender
                    // number.
                    DataRow[] rowPr = Instance.Proposta.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "' and nu_cnpj = '" + nuCnpj + "' and dt_ano = '" + dtAno + "' and sq_licitacao = '" + sqLicitacao + "' and nm_proposta = '" + EscapeFilter(nmProposta) + "'");
                    if (rowPr.Length > 0) {
                        dRow["nu_licitacao"] = rowPr[0]["pregao"];
                    }
                    dtPrint.Rows.Add(dRow);
                }
            }

            // Keeps only rows priced above zero and sorts them by nu_ordem; that column is Int32,
            // so 2 comes before 10. ToTable returns those rows as a new table in that order.
            dtPrint.DefaultView.RowFilter = "vl_unitario > 0";
            dtPrint.DefaultView.Sort = "nu_ordem asc";

            return dtPrint.DefaultView.ToTable();
        }
    }
}
