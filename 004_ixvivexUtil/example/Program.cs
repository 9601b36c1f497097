/*
 * Exercises the Util helpers in sequence: it writes two amounts in words and filters a
 * municipality table with an accent-free LIKE. It then resizes an image found next to the program
 * and saves the copy, and shows the filter dialog when the report has filters, printing each
 * chosen field and value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using _ixvivex.Util;

namespace UtilExemplo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            // Valor por extenso
            Console.WriteLine("2.000.500,00 = " + new ValorPorExtenso(2000500m).ToString());
            Console.WriteLine("1.234,56 = " + new ValorPorExtenso(1234.56m).ToString());

            // Filtro sem acentos: "sao" encontra "São"
            DataTable dtMunicipio = new DataTable();
            dtMunicipio.Columns.Add("nm_municipio");
            dtMunicipio.Columns.Add("sg_uf");
            dtMunicipio.Rows.Add("São Paulo", "SP");
            dtMunicipio.Rows.Add("São José", "SC");
            dtMunicipio.Rows.Add("Brasília", "DF");
            // The loop below reads dtMunicipio.DefaultView, so only the rows the filter leaves in
            // that view are printed.
            DataTableRowFilter.Filter("nm_municipio LIKE 'sao%'", dtMunicipio);
            foreach (DataRowView row in dtMunicipio.DefaultView)
                Console.WriteLine("Filtro 'sao%': " + row["nm_municipio"] + " - " + row["sg_uf"]);

            // Imagem redimensionada e salva ao lado do programa
            string caminho = Funcoes.getPathByAssembly();
            // getPathByAssembly ends with a separator, so the file name is appended directly.
            Imagem imagem = new Imagem(caminho + "logomarca.png");
            imagem.Redimensionar(32, 32);
            imagem.Salvar(caminho + "logomarca_32.jpg");
            Console.WriteLine("Imagem salva em " + imagem.ArquivoNovo);

            // Filtros do relatório lidos de ReportFilter.xml
            if (ReportFilter.FilterContains("relMovimento.frx"))
            {
                ReportFilter frmFiltro = new ReportFilter("relMovimento.frx");
                // Results are printed only when the dialog closes with OK; any other result is
                // reported as cancelled.
                if (frmFiltro.ShowDialog() == DialogResult.OK)
                {
                    foreach (ReportFilterResult filtro in frmFiltro.ResultCollection)
                        Console.WriteLine("Filtro: " + filtro.FieldName + " = " + filtro.FieldValue);
                }
                else
                    Console.WriteLine("Filtro cancelado.");
            }
        }
    }
}
