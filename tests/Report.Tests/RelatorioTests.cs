/*
 * Exercises the Relatorio wrapper around FastReport. A report is built from a template name or
 * from a DataGridView, fed with DataTables, DataSets, parameters and images, then prepared. The
 * prepared pages are joined into one string for text checks. Registering data can swap the
 * template, as when a registered table is empty, and converting a grid picks a vertical or
 * horizontal template from the column widths. Other tests cover the Emitido em line, loading data
 * through stored procedures named after the report, and showing reports in the Viewer window.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _ixvivex.Report;
using FastReport;
using Xunit;

namespace Report.Tests
{
    public class RelatorioTests
    {
        /// <summary>
        /// Two records with decimal, date and int columns. The expected texts show decimals with a
        /// comma and a thousands dot, and dates with the day first.
        /// </summary>
        static DataTable Movimentos()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("nm_credor", typeof(string));
            dt.Columns.Add("vl_movimento", typeof(decimal));
            dt.Columns.Add("dt_movimento", typeof(DateTime));
            dt.Columns.Add("nr_ano", typeof(int));
            dt.Rows.Add("João da Silva", 1234.5m, new DateTime(2020, 12, 31), 2020);
            dt.Rows.Add("Maria Souza", 10m, new DateTime(2021, 1, 5), 2021);
            return dt;
        }

        static string Preparar(Relatorio rel)
        {
            rel.ReportSource.Prepare();
            // Joining with newlines lets assertions search all pages as one string.
            return string.Join("\n", rel.ReportSource.PreparedPages);
        }

        [Fact]
        public void TemplateComTabelaRegistradaPreencheUmaLinhaPorRegistro()
        {
            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(Movimentos());

            string saida = Preparar(rel);

            Assert.Contains("João da Silva", saida);
            Assert.Contains("Maria Souza", saida);
        }

        [Fact]
        public void DataSetRegistraRelRel2ETabelaVaziaTrocaPorSemMovimento()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Movimentos());
            // A second table in the DataSet also reaches the template, as the Item line in the
            // output shows.
            DataTable itens = ds.Tables.Add("itens");
            itens.Columns.Add("ds_item");
            itens.Rows.Add("Papel A4");
            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(ds);

            string saida = Preparar(rel);
            Assert.Contains("Maria Souza", saida);
            Assert.Contains("Item: Papel A4", saida);

            // Only the second table is emptied, and the first still has two rows. Registering the
            // DataSet still switches to relSemMovimento.frx.
            itens.Rows.Clear();
            rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(ds);

            Assert.Equal("relSemMovimento.frx", rel.NomeRelatorio);
            Assert.Contains("Não há movimento", Preparar(rel));
        }

        [Fact]
        public void ParametrosEImagemChegamAoTextoEAoPictureObject()
        {
            byte[] png;
            using (Bitmap bmp = new Bitmap(40, 20))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(Movimentos());
            Hashtable parametros = new Hashtable();
            // The key starting with @ sets Titulo, and the plain key is passed as a parameter;
            // both appear in the title line.
            parametros["@Titulo"] = "Listagem de Movimentos";
            parametros["Exercicio"] = "2020";
            rel.AddParametro(parametros);
            // Images are registered by name, and the template's PictureObject carries that name
            // prefixed with pic. DBNull.Value is accepted as an image value.
            rel.AddImagem("im_logomarca", png);
            rel.AddImagem("im_assinatura", DBNull.Value);

            string saida = Preparar(rel);

            Assert.Equal("Listagem de Movimentos", rel.Titulo);
            Assert.Contains("Listagem de Movimentos (2020)", saida);
            Image img = ((PictureObject)rel.ReportSource.FindObject("picim_logomarca")).Image;
            Assert.Equal(new Size(40, 20), img.Size);
        }

        [Fact]
        public void ListagemDaGradeEstreitaVerticalELargaHorizontal()
        {
            using (Form frm = new Form())
            {
                DataGridView grid = new DataGridView();
                frm.Controls.Add(grid);
                // The grid sits on a created form so that binding it to the DataTable produces its
                // columns.
                frm.CreateControl();
                DataTable dt = Movimentos();
                grid.DataSource = dt;
                grid.Columns["nr_ano"].Visible = false;
                // Sorting the DefaultView descending reverses the two records, and the report must
                // follow that order.
                dt.DefaultView.Sort = "nm_credor DESC";
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    // Three visible columns at 100 each make a total of 300, which gives the
                    // vertical layout. nr_ano is hidden and left out.
                    col.Width = 100;
                }

                Relatorio rel = new Relatorio();
                rel.ConvertGridViewToReport(grid);

                Assert.Equal("relListagemVertical.frx", rel.NomeRelatorio);
                ReportPage pagina = (ReportPage)rel.ReportSource.Pages[0];
                TextObject cab = (TextObject)pagina.FindObject("txtCab_vl_movimento");
                // The numeric column gets a right-aligned header.
                Assert.Equal(HorzAlign.Right, cab.HorzAlign);
                Assert.Equal(239.4f, cab.Width, 2);
                Assert.Null(pagina.FindObject("txtCab_nr_ano"));
                string saida = Preparar(rel);
                Assert.Contains("nm_credor  vl_movimento  dt_movimento", saida);
                Assert.True(saida.IndexOf("Maria Souza  10,00  05/01/2021") < saida.IndexOf("João da Silva  1.234,50  31/12/2020"));

                // Widening one column to 800 makes 100 + 100 + 800 = 1000, which switches to the
                // horizontal template.
                grid.Columns["dt_movimento"].Width = 800;
                rel = new Relatorio();
                rel.ConvertGridViewToReport(grid);

                Assert.Equal("relListagemHorizontal.frx", rel.NomeRelatorio);
                Assert.Contains("João da Silva  1.234,50  31/12/2020", Preparar(rel));
            }
        }

        [Fact]
        public void ShowEmitidoEmFalseApagaACelula()
        {
            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(Movimentos());
            Assert.Contains("Emitido em: ", Preparar(rel));

            // The same Relatorio is prepared again, and the property takes effect without building
            // a new report.
            rel.ShowEmitidoEm = false;

            Assert.DoesNotContain("Emitido em", Preparar(rel));
        }

        [Fact]
        public void GetSourceChamaAProcedureDoNomeDoRelatorio()
        {
            SqlServerTeste.Iniciar();
            Hashtable chaves = new Hashtable { { "nr_ano", 2020 } };

            // The procedure name comes from the report name: relInexistente.frx leads to
            // pr_Inexistente, as the error at the end shows.
            DataSet ds = Relatorio.getSource(chaves, "relMovimento.frx");
            DataTable dt = Relatorio.getSourceTable(chaves, "relMovimento.frx");
            // Several report names give one DataSet whose tables feed both the main lines and the
            // item line.
            DataSet varios = Relatorio.getSource(chaves, new[] { "relMovimento.frx", "relMovimentoItem.frx" });

            Assert.Equal(new object[] { "João da Silva", "Maria Souza" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["nm_credor"]));
            Assert.Equal(2, dt.Rows.Count);
            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(varios);
            string saida = Preparar(rel);
            Assert.Contains("João da Silva  1.234,50  31/12/2020", saida);
            Assert.Contains("Item: Papel A4", saida);
            Assert.DoesNotContain("Toner", saida);
            // A missing procedure surfaces as a plain Exception whose message names it.
            Exception ex = Assert.Throws<Exception>(() => Relatorio.getSourceTable(chaves, "relInexistente.frx"));
            Assert.Contains("pr_Inexistente", ex.Message);
        }

        [Fact]
        public void ViewerRecusaSemRelatorioEMostraUm()
        {
            // Showing a Viewer with no reports added throws at once.
            Exception ex = Assert.Throws<Exception>(() => new Viewer().Show());
            Assert.Equal("Adicione pelo menos um relatório ao Viewer!", ex.Message);

            Relatorio rel = new Relatorio("relMovimento.frx");
            rel.RegistrarDados(Movimentos());
            rel.AddParametro(new Hashtable { { "@Titulo", "Movimentos" } });
            Viewer viewer = new Viewer();
            viewer.AddRelatorio(rel);
            viewer.Show();

            // Single fails if another report window is still open, so the window is closed in
            // finally even when an assertion fails.
            frmRelatorio frm = Application.OpenForms.OfType<frmRelatorio>().Single();
            try
            {
                Assert.True(frm.Visible);
                TabPage aba = frm.Controls[0].Controls.OfType<TabControl>().Single().TabPages[0];
                // The tab takes its text from the @Titulo parameter.
                Assert.Equal("Movimentos", aba.Text);
                Assert.Contains("Maria Souza  10,00  05/01/2021", aba.Controls[0].Text);
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
