/*
 * Builds a product table in memory, shows it in the grid and, once the form appears, presses Print
 * itself. That turns the grid into a report, adds a generated logo image and title parameters, and
 * opens the report in the viewer.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace _ixvivex.Report.Exemplo
{
	public partial class frmExemplo : Form
	{
		public frmExemplo()
		{
			InitializeComponent();
		}

		private void frmExemplo_Load(object sender, EventArgs e)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("sq_produto", typeof(int));
			dt.Columns.Add("nm_produto", typeof(string));
			dt.Columns.Add("vl_preco", typeof(decimal));
			dt.Columns.Add("dt_cadastro", typeof(DateTime));
			dt.Rows.Add(1, "Caneta esferográfica azul", 2.5m, new DateTime(2024, 3, 5));
			dt.Rows.Add(2, "Papel A4 (resma)", 27.9m, new DateTime(2024, 3, 6));
			dt.Rows.Add(3, "Grampeador", 1234.56m, new DateTime(2024, 4, 1));
			gridProdutos.DataSource = dt;
		}

		private void frmExemplo_Shown(object sender, EventArgs e)
		{
			// Runs in Shown rather than Load, so the grid has already been bound to the table when
			// it is converted into the report.
			btnImprimir.PerformClick();
		}

		private void btnImprimir_Click(object sender, EventArgs e)
		{
			Hashtable parametros = new Hashtable();
			parametros["@Titulo"] = "Listagem de Produtos";
			parametros["@Empresa"] = "Empresa Exemplo";

			Relatorio rel = new Relatorio();
			Viewer view = new Viewer();
			rel.ConvertGridViewToReport(gridProdutos);
			rel.AddImagem("im_logomarca", Logomarca());
			rel.AddParametro(parametros);
			view.AddRelatorio(rel);
			view.Show();
		}

		/// <summary>
		/// Draws a 90x50 PNG in memory; the using blocks dispose the bitmap, graphics and stream
		/// after ToArray has copied the bytes out.
		/// </summary>
		private byte[] Logomarca()
		{
			using (Bitmap bmp = new Bitmap(90, 50))
			using (Graphics g = Graphics.FromImage(bmp))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(Color.SteelBlue);
				g.DrawString("ix", new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold), Brushes.White, 25, 8);
				bmp.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}
	}
}
