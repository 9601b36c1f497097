/*
 * Wraps a FastReport report that is loaded from an .frx template in the Reports folder or from a
 * stream, then filled with DataTables, parameters and images. Before each run, the report's
 * StartReport event copies image parameters into matching picture objects. ConvertGridViewToReport
 * builds a listing report from a DataGridView: it picks a template by total column width,
 * registers the grid's rows, adds one header and one data cell per column through incluirCampo,
 * and then evens out the header heights. The static getSource methods fill data by calling stored
 * procedures whose names come from the template file name.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Table;
using FastReport.Preview;
using _ixvivex.Dados;

namespace _ixvivex.Report
{
	/// <summary>
	/// Callers set the template through the constructor or NomeRelatorio, register data, add
	/// parameters and images, and then hand the object to Viewer, which prepares and shows the
	/// report.
	/// </summary>
	public class Relatorio
	{
		/// <summary>
		/// Chooses the data-cell expression and alignment that incluirCampo uses for a column.
		/// </summary>
		public enum TipoDado
		{
			Inteiro, Decimal, String, Data
		}

		#region Atributos da Classe
		private FastReport.Report report;
		private string nomeRelatorio;
		private string nomeRelatorioAssinatura;
		private string titulo;
		/// <summary>
		/// Tallest header height seen so far in incluirCampo. It keeps its value between calls and
		/// is later applied to every header by AjustarTamanhoCampos.
		/// </summary>
		private float maiorColuna = 0;
		#endregion

		#region Propriedades
		public FastReport.Report ReportSource
		{
			get { return report; }
		}

		public string NomeRelatorio
		{
			get { return nomeRelatorio; }
			set 
			{
				// The signature name is reset to the same file name; it stays different only if
				// NomeRelatorioAssinatura is set afterwards.
				this.nomeRelatorio = value;
				this.nomeRelatorioAssinatura = value;

				// The Reports folder sits beside the build output: "...\bin\Debug\" becomes
				// "...\Reports\". The same rule is used in the constructor and in Viewer.
				string path = ReportUtil.getPathByAssembly().Replace(@"bin\Debug\", "").Replace(@"bin\Release\", "") + @"Reports\" ;
				try
				{
					// Removing the handler before adding it keeps a single StartReport
					// subscription when this setter runs more than once on the same report.
					this.report.StartReport -= new EventHandler(report_StartReport);
				}
				catch (Exception)
				{
				}
				this.report.StartReport += new EventHandler(report_StartReport);
				report.Load(path + this.nomeRelatorio);
			}
		}

		public string NomeRelatorioAssinatura
		{
			get { return nomeRelatorioAssinatura; }
			set { this.nomeRelatorioAssinatura = value; }
		}

		public string Titulo
		{
			get { return titulo; }
		}

		/// <summary>
		/// Defaults to true. When false, setShowEmitidoEm blanks the "emitido em:" cells of the
		/// report that is loaded at the moment of setting.
		/// </summary>
		bool showEmitidoEm = true;
		public bool ShowEmitidoEm
		{
			get { return showEmitidoEm; }
			set 
			{
				showEmitidoEm = value;
				this.setShowEmitidoEm(report);
			}

		}
		#endregion 

		#region Construtores
		public Relatorio()
		{
			report = new FastReport.Report();
		}

		public Relatorio(string fileName)
		{
			report = new FastReport.Report();

			this.nomeRelatorio = fileName;
			this.nomeRelatorioAssinatura = fileName;

			string path = ReportUtil.getPathByAssembly().Replace(@"bin\Debug\", "").Replace(@"bin\Release\", "") + @"Reports\";
			this.report.StartReport += new EventHandler(report_StartReport);
			report.Load(path + fileName);			         
		}

		/// <summary>
		/// No folder lookup is done here, and NomeRelatorio stays null unless it is set later.
		/// </summary>
		public Relatorio(System.IO.Stream stream)
		{
			report = new FastReport.Report();
			this.report.StartReport += new EventHandler(report_StartReport);
			report.Load(stream);
		}		
		#endregion 

		#region Metodos da classe
		/// <summary>
		/// Runs when the report starts, so every image added through AddImagem before preparing is
		/// placed into its picture objects.
		/// </summary>
		private void report_StartReport(object sender, EventArgs e)
		{
			setPictureObjectByParameter(report);
		}

		public void RegistrarDados(DataTable dt)
		{						
			// Templates refer to fields as [rel.Column], so the table is always registered under
			// the name "rel" and enabled for use.
			report.RegisterData(dt, "rel");
			report.GetDataSource("rel").Enabled = true;
		}
		
		public void RegistrarDados(DataSet ds)
		{
            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    // Table 0 is named "rel", table 1 "rel2", table 2 "rel3", and so on.
                    string dataSource = i == 0 ? "rel" : "rel" + (i + 1);

                    report.RegisterData(ds.Tables[i], dataSource);
                    report.GetDataSource(dataSource).Enabled = true;

                    if (ds.Tables[i].Rows.Count == 0)
                    {
                        // If any table is empty, or the set has no tables, the template is
                        // switched to relSemMovimento.frx through the NomeRelatorio setter, which
                        // loads that file into the report.
                        NomeRelatorio = "relSemMovimento.frx";
                    }
                }
            }
            else
            {
                NomeRelatorio = "relSemMovimento.frx";
            }
		}

		public void AddParametro(Hashtable colecao)
		{			
			Parameter param;
			foreach (object key in colecao.Keys)
			{
				// Any "@" is removed from the key, so "@Titulo" becomes parameter "Titulo". That
				// parameter also sets Titulo, which Viewer uses as the tab caption.
				param = new Parameter(key.ToString().Replace("@", ""));
				param.Value = colecao[key];
				report.Parameters.Add(param);

				if (key.ToString().Replace("@", "") == "Titulo")
				{
					titulo = param.Value.ToString();
				}
			}
		}

		public void AddImagem(string nmImagem, object oImg)
		{
			Image img = ObjectToImage(oImg);
			Parameter param = new Parameter(nmImagem);
			param.Value = img;
			report.Parameters.Add(param);
		}

		/// <summary>
		/// Returns null for null or DBNull; otherwise the value is read as a byte array holding
		/// encoded image data.
		/// </summary>
		private Image ObjectToImage(object obj)
		{
			Image img = null;
			if (obj != System.DBNull.Value && obj != null)
			{
				byte[] blob = obj as byte[];
				System.IO.MemoryStream stream = new System.IO.MemoryStream(blob);
				return Image.FromStream(stream);
			}
			return img;
		}
		
		#region Monta os relatorios automaticos
		public void incluirCampo(string nmColuna, string textoCab, ReportPage pagina, double largura, TipoDado tipoDado)
		{
			incluirCampo(nmColuna, textoCab, pagina, largura, tipoDado, 0);
		}

		/// <summary>
		/// The page must contain a ShapeObject named "cabecalho" inside a ChildBand and a DataBand
		/// named "dadosRelatorio". Columns are placed left to right: each call adds a header and a
		/// data cell starting at the right edge of the last "txtCab_" object.
		/// </summary>
		public void incluirCampo(string nmColuna, string textoCab, ReportPage pagina, double largura, TipoDado tipoDado, double tamanhoGrid)
		{
			ShapeObject cabecalho = pagina.FindObject("cabecalho") as ShapeObject;
			ChildBand cabBand = cabecalho.Parent as ChildBand;

			DataBand dadosRelatorio = (DataBand)pagina.FindObject("dadosRelatorio");
			if (dadosRelatorio.DataSource == null)
			{
				dadosRelatorio.DataSource = report.GetDataSource("rel");
			}

			if (maiorColuna == 0)
			{
                maiorColuna = cabecalho.Height;
			}

			if (tamanhoGrid > 0)
			{
				// Converts a grid width into report units in proportion to the header's width. For
				// example, a header 700 wide, a 100-pixel column and a 400-pixel grid give
				// 700*100/400 = 175.
				largura = cabecalho.Width * largura / tamanhoGrid;
			}

			float posHeader = 0;
			#region ve ate quando esta a coluna
			TextObject txtAux = null;
			foreach (Base objCol in cabBand.Objects)
			{
				if (objCol is TextObject)
				{
					txtAux = objCol as TextObject;
					if (txtAux.Name.IndexOf("txtCab_") != -1)
					{
						// The value ends at the right edge of the last matching header in the
						// band's object order, which is the most recently added column.
						posHeader = txtAux.Left + txtAux.Width;
					}
				}
			}
			#endregion
			#region Monta o cabecalho
			TextObject txtCab = new TextObject();
			txtCab.Name = "txtCab_" + nmColuna;
			txtCab.Bounds = new RectangleF(posHeader, cabecalho.Top, (float)largura, (float)(1 * Units.Centimeters * 0.55));
			txtCab.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);			
			txtCab.Text = textoCab;
			txtCab.VertAlign = VertAlign.Center;
			txtCab.CanGrow = true;
			// Only columns after the first get a left border, which draws a separator between
			// headers.
			if (posHeader > 0)
			{
				txtCab.Border.Lines = BorderLines.Left;
				txtCab.Border.Width = 1;
			}			
			cabBand.Objects.Add(txtCab);
			// CanGrow is set, so a long header can be taller than 0.55 cm; the tallest height is
			// recorded so every header can be stretched to it afterwards.
			if (txtCab.CalcHeight() > maiorColuna)
			{
				maiorColuna = txtCab.CalcHeight();
			}
			#endregion
			#region Monta os dados
			TextObject txtDado = new TextObject();
			txtDado.Name = "txtDado_" + nmColuna;
			txtDado.Bounds = new RectangleF(posHeader, 1, (float)largura, (float)(1 * Units.Centimeters * 0.3));
			txtDado.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
			txtDado.CanGrow = true;

			// A String column prints the raw field. Decimal uses two decimal places and
			// right-aligns both cells, Data uses the short date format, and Inteiro is centred.
			txtDado.Text = "[rel." + nmColuna + "]";
			if (tipoDado == TipoDado.Decimal)
			{
				txtDado.Text = "[FormatNumber([rel." + nmColuna + "],2)]";
				txtDado.HorzAlign = HorzAlign.Right;
				txtCab.HorzAlign = HorzAlign.Right;
			}
			else if (tipoDado == TipoDado.Data)
			{
				txtDado.Text = "[FormatDateTime([rel." + nmColuna + "], \"Short Date\")]";
			}
			else if (tipoDado == TipoDado.Inteiro)
			{
				txtDado.HorzAlign = HorzAlign.Center;
			}

			dadosRelatorio.Objects.Add(txtDado);
			#endregion
		}
		
		/// <summary>
		/// Gives every "txtCab_" header the height in maiorColuna, so a tall wrapped header does
		/// not leave its neighbours shorter.
		/// </summary>
		private void AjustarTamanhoCampos(ReportPage pagina)
		{
			ShapeObject cabecalho = pagina.FindObject("cabecalho") as ShapeObject;
			ChildBand cabBand = cabecalho.Parent as ChildBand;

			TextObject txtAux = null;
			foreach (Base objCol in cabBand.Objects)
			{
				if (objCol is TextObject)
				{
					txtAux = objCol as TextObject;
					if (txtAux.Name.IndexOf("txtCab_") != -1)
					{
						txtAux.Bounds = new RectangleF(txtAux.Bounds.X, txtAux.Bounds.Y, txtAux.Bounds.Width, maiorColuna);
					}
				}
			}
		}		

		/// <summary>
		/// grid.DataSource must be a DataTable. When it has no rows, nothing is loaded or built.
		/// </summary>
		public void ConvertGridViewToReport(DataGridView grid)
		{
			if (((DataTable)grid.DataSource).Rows.Count > 0)
			{
				int sizeColunas = getGridSize(grid);

				// Visible columns that fit within 25 cm use the portrait listing template; wider
				// ones use the landscape template. Loading happens before RegistrarDados so the
				// data goes into the chosen template.
				if (sizeColunas <= (25 * Units.Centimeters))
				{
					NomeRelatorio = "relListagemVertical.frx";
				}
				else
				{
					NomeRelatorio = "relListagemHorizontal.frx";
				}

				// DefaultView.ToTable takes the rows in the grid's current sort and filter order,
				// not the raw table order.
				RegistrarDados(((DataTable)grid.DataSource).DefaultView.ToTable());

				foreach (DataGridViewColumn colGrid in grid.Columns)
				{
					// Hidden columns, columns without a ValueType and image columns get no field.
					// The width total from getGridSize still counts every visible column.
					if (colGrid.Visible &&
						colGrid.ValueType != null &&
						colGrid.ValueType.ToString() != "System.Drawing.Bitmap")
					{
						if (colGrid.ValueType.ToString() == "System.Decimal")
						{
                            incluirCampo(colGrid.DataPropertyName, colGrid.HeaderText, (ReportPage)report.Pages[0], colGrid.Width, Report.Relatorio.TipoDado.Decimal, sizeColunas);
						}
						else if (colGrid.ValueType.ToString() == "System.DateTime")
						{
							incluirCampo(colGrid.DataPropertyName, colGrid.HeaderText, (ReportPage)report.Pages[0], colGrid.Width, Report.Relatorio.TipoDado.Data, sizeColunas);
						}
						else if (colGrid.ValueType.ToString() == "System.Int32" ||
							colGrid.ValueType.ToString() == "System.Int16" ||
							colGrid.ValueType.ToString() == "System.Int64")
						{
							incluirCampo(colGrid.DataPropertyName, colGrid.HeaderText, (ReportPage)report.Pages[0], colGrid.Width, Report.Relatorio.TipoDado.Inteiro, sizeColunas);
						}
						else
						{
							incluirCampo(colGrid.DataPropertyName, colGrid.HeaderText, (ReportPage)report.Pages[0], colGrid.Width, Report.Relatorio.TipoDado.String, sizeColunas);
						}
					}
				}

				// Runs after all columns are added, because maiorColuna is final only then.
				AjustarTamanhoCampos((ReportPage)report.Pages[0]);
			}			
		}

		private int getGridSize(DataGridView grid)
		{
			int size = 0;
			foreach (DataGridViewColumn objCol in grid.Columns)
			{
				if (objCol.Visible)
				{
					size += objCol.Width;
				}
			}						

			return size;
		}				
		#endregion

		#region Relacionado a configuracoes de parametros
		/// <summary>
		/// Walks the object tree recursively. A picture gets the value of every parameter whose
		/// name occurs inside its own name, so parameter "Logo" fills "picLogo"; if several match,
		/// the last one wins.
		/// </summary>
		private void setPictureObjectByParameter(Base b)
		{
			if (b.GetType().ToString() == "FastReport.PictureObject")
			{
				PictureObject picObj = b as PictureObject;

				for (int i = 0; i < report.Parameters.Count; i++)
				{
					if (picObj.Name.IndexOf(report.Parameters[i].Name) >= 0)
					{
						picObj.Image = (System.Drawing.Image)report.Parameters[i].Value;
					}					
				}
			}

			for (int i = 0; i < b.AllObjects.Count; i++)
			{
				setPictureObjectByParameter(b.AllObjects[i]);
			}
		}

		private void setShowEmitidoEm(Base b)
		{
			string typeName = b.GetType().ToString();

			if (typeName == "FastReport.Table.TableCell")
			{
				TableCell cel = (TableCell)b;

				// The match ignores case. Once a cell is blanked, its children are not visited.
				if (cel.Text.ToLower().IndexOf("emitido em:") >= 0 && this.showEmitidoEm == false)
				{
					cel.Text = "";
					return;
				}
			}

			for (int i = 0; i < b.AllObjects.Count; i++)
			{
				setShowEmitidoEm(b.AllObjects[i]);
			}
		}
		#endregion
		
		public static DataSet getSource(Hashtable keys, string report)
		{						
			System.Data.DataSet oDataSet;
			clsAcessoDados objAD;
			try
			{
				objAD = new clsAcessoDados();
				foreach (object key in keys.Keys)
				{
					objAD._ixvivexAddParametro("@" + key.ToString(), keys[key].ToString());
				}
				oDataSet = objAD._ixvivexGetDataSet("dbo.pr_" + report.Split('.')[0].Replace("rel", ""));
			}
			catch (Exception e)
			{
				// Only the message is kept; the original exception type and stack are not passed
				// on.
				throw new Exception(e.Message);
			}

			return oDataSet;
		}

        public static DataTable getSourceTable(Hashtable keys, string report)
        {
            System.Data.DataTable tabela;
            clsAcessoDados objAD = null;
            try
            {
                objAD = new clsAcessoDados();
                foreach (object key in keys.Keys)
                {
                    objAD._ixvivexAddParametro("@" + key.ToString(), keys[key].ToString());
                }                

                tabela = objAD._ixvivexGetDataTable("dbo.pr_" + report.Split('.')[0].Replace("rel", ""));
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return tabela;
        }

        /// <summary>
        /// Uses one connection for all procedures, and each procedure gets the same parameters.
        /// Tables are added in the order of reports, so RegistrarDados(DataSet) names them rel,
        /// rel2, and so on. The connection is closed even when a call fails.
        /// </summary>
        public static DataSet getSource(Hashtable keys, string[] reports)
        {
            clsAcessoDados objAD = new clsAcessoDados(clsAcessoDados.Conexao.DBFieldFactory_WorkStation);
            DataSet dsRetorno;
            try
            {
                dsRetorno = new DataSet();
                foreach (object key in keys.Keys)
                {
                    objAD._ixvivexAddParametro("@" + key.ToString(), keys[key].ToString());
                }

                for (int i = 0; i < reports.Length; i++)
                {
                    DataTable tabela = objAD._ixvivexGetDataTable("dbo.pr_" + reports[i].Split('.')[0].Replace("rel", ""));
                    dsRetorno.Tables.Add(tabela);
                }                
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                objAD.FecharConexao();
            }
            return dsRetorno;
        }
        #endregion Metodos da classe
    }
}
