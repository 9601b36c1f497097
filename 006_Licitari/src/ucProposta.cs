/*
 * Shows one bid's items in a grid for a single proposal name and keeps them in step with the rows
 * in Storage.Instance.ItensProposta. Assigning ItensLicitacao binds the table, copies unit price,
 * brand and line total from the stored row that matches each item, the proposal name and
 * frmPrincipal.nuCnpjCpfForneCredor, and records the bid key used later. getValorTotal and
 * getTotalItensCotados rebuild the total label and the summary count from that key, so
 * ItensLicitacao must be set before they give figures for a bid. Editing a unit price or brand
 * writes back to the matching stored row, raises AposAlterarProposta and refreshes the total,
 * summary and icons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using _ixvivex.Util;

namespace Licitari
{
    public partial class ucProposta : UserControl
    {
        #region Variaveis Privadas

        /// <summary>
        /// Bid key taken from the item rows; the ItensLicitacao setter overwrites these on every
        /// row, so they keep the last row's values and are what the total and count filters select
        /// on.
        /// </summary>
        private string nuCnpj;
        private string dtAno;
        private string sqLicitacao;

        /// <summary>
        /// Raised after a stored item's price or brand changes, carrying the proposal name and a
        /// tab name built from the bid key.
        /// </summary>
        public delegate void AposAlterarPropostaEventHandler(object sender, PropostaEventArgs p);
        public event AposAlterarPropostaEventHandler AposAlterarProposta;

        /// <summary>
        /// The same table is the grid's data source, so writes to it show in the grid; setResumo
        /// adds an ico_cotado column to it.
        /// </summary>
        private DataTable dtItensLicitacao = new DataTable();
        #endregion

        #region Variaveis Publicas

        /// <summary>
        /// Summary fields; their setters call setResumo, so they can be set before or after the
        /// items.
        /// </summary>
        private string municipio;
        private string pregao;
        private string orgao;
        private string nmProposta;

        /// <summary>
        /// The setter both binds the grid and merges stored proposal values into the given table,
        /// changing the caller's table in place.
        /// </summary>
        public DataTable ItensLicitacao
        {
            get { return dtItensLicitacao; }
            set
            {
                dtItensLicitacao = value;
                superGridControl.PrimaryGrid.DataSource = dtItensLicitacao;
                StringBuilder strFiltro = new StringBuilder();

                for (int i = 0; i < dtItensLicitacao.Rows.Count; i++)
                {
                    // Overwritten on each pass, so after the loop these hold the last row's key.
                    nuCnpj = dtItensLicitacao.Rows[i]["nu_cnpj"].ToString(); ;
                    dtAno = dtItensLicitacao.Rows[i]["dt_ano"].ToString(); ;
                    sqLicitacao = dtItensLicitacao.Rows[i]["sq_licitacao"].ToString(); ;

                    strFiltro.Clear();
                    strFiltro.Append("nu_cnpj = '" + dtItensLicitacao.Rows[i]["nu_cnpj"].ToString() + "' ");
                    strFiltro.Append("and dt_ano = '" + dtItensLicitacao.Rows[i]["dt_ano"].ToString() + "' ");
                    strFiltro.Append("and sq_licitacao = '" + dtItensLicitacao.Rows[i]["sq_licitacao"].ToString() + "' ");
                    strFiltro.Append("and sq_produto = '" + dtItensLicitacao.Rows[i]["sq_produto"].ToString() + "' ");
                    // Only the proposal name goes through Storage.EscapeFilter; the other values
                    // go into the filter as read.
                    strFiltro.Append("and nm_proposta = '" + Storage.EscapeFilter(nmProposta) + "' ");
                    strFiltro.Append("and nu_cnpjCpfForneCredor = '" + frmPrincipal.nuCnpjCpfForneCredor + "' ");
                    // Trims the builder's capacity to its content before the filter is used.
                    strFiltro.Capacity = strFiltro.Length;

                    DataRow[] drItensProposta = Storage.Instance.ItensProposta.Select(strFiltro.ToString());
                    // Only the first matching stored row is used; items with no match keep
                    // whatever price, total and brand they came with.
                    if (drItensProposta.Length > 0)
                    {
                        dtItensLicitacao.Rows[i]["vl_itemProposta"] = drItensProposta[0]["vl_unitario"];

                        // Line total is stored quantity times unit price, e.g. 3 × 2.5 = 7.5.
                        dtItensLicitacao.Rows[i]["vl_itemTotal"] = Convert.ToDouble(drItensProposta[0]["qt_itemLicitacao"]) *
                            Convert.ToDouble(drItensProposta[0]["vl_unitario"]);

                        dtItensLicitacao.Rows[i]["ds_marca"] = drItensProposta[0]["ds_marca"];
                    }
                }
                // Commits the merged values so every row's state is Unchanged again.
                dtItensLicitacao.AcceptChanges();
                // Runs after the loop because both read the key fields the loop has just set.
                getValorTotal();
                setResumo();
            }
        }

        public string Municipio
        {
            get { return municipio; }
            set
            {
                municipio = value;
                setResumo();
            }
        }

        public string Pregao
        {
            get { return pregao; }
            set
            {
                pregao = value;
                setResumo();
            }
        }

        public string Orgao
        {
            get { return orgao; }
            set
            {
                orgao = value;
                setResumo();
            }
        }

        #endregion

        #region Sub Rotinas

        /// <summary>
        /// nmProposta must come in here, since the ItensLicitacao setter and every filter use it;
        /// with AutoGenerateColumns off only the designer's columns show, bound by
        /// DataPropertyName.
        /// </summary>
        public ucProposta(string nmProposta)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.Refresh();
            superGridControl.PrimaryGrid.AutoGenerateColumns = false;
            this.nmProposta = nmProposta;
        }

        /// <summary>
        /// Rebuilds the summary label from the fields, the item count and the priced count, then
        /// resets every row's ico_cotado image.
        /// </summary>
        private void setResumo()
        {
            // Width of the Funcoes.Replicate padding between the summary parts.
            int TAMANHO = 10;

            //Resumo
            lblResumo.Text = "Município: " + municipio + Funcoes.Replicate(" ", TAMANHO) +
                    "Órgão: " + orgao + Funcoes.Replicate(" ", TAMANHO) +
                    "Pregão: " + pregao + Funcoes.Replicate(" ", TAMANHO) +
                    "Itens: " + dtItensLicitacao.Rows.Count.ToString() + Funcoes.Replicate(" ", TAMANHO) +
                    "Cotados: " + getTotalItensCotados();

            // The column is added on the first call so the grid's ico_cotado column has a value to
            // bind to.
            if (!dtItensLicitacao.Columns.Contains("ico_cotado"))
            {
                dtItensLicitacao.Columns.Add("ico_cotado", typeof(Bitmap));
            }

            for (int i = 0; i < dtItensLicitacao.Rows.Count; i++)
            {
                // Each call gives every row a new icon, so the one it replaces is released.
                if (dtItensLicitacao.Rows[i]["ico_cotado"] is Bitmap)
                    ((Bitmap)dtItensLicitacao.Rows[i]["ico_cotado"]).Dispose();
                dtItensLicitacao.Rows[i]["ico_cotado"] =
                    (Convert.ToDouble(dtItensLicitacao.Rows[i]["vl_itemProposta"]) > 0) ? Properties.Resources.icoChecked : new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Counts the stored rows for this bid, proposal and supplier whose vl_unitario is above
        /// zero, across all products; e.g. stored prices 0, 10 and 4.5 give 2.
        /// </summary>
        private int getTotalItensCotados()
        {
            StringBuilder strFiltro = new StringBuilder();
            strFiltro.Append("nu_cnpj = '" + nuCnpj + "' ");
            strFiltro.Append("and dt_ano = '" + dtAno + "' ");
            strFiltro.Append("and sq_licitacao = '" + sqLicitacao + "' ");
            strFiltro.Append("and nm_proposta = '" + Storage.EscapeFilter(nmProposta) + "' ");
            strFiltro.Append("and nu_cnpjCpfForneCredor = '" + frmPrincipal.nuCnpjCpfForneCredor + "' ");
            strFiltro.Capacity = strFiltro.Length;
            DataRow[] drItensProposta = Storage.Instance.ItensProposta.Select(strFiltro.ToString());

            int cont = 0;
            for (int i = 0; i < drItensProposta.Length; i++)
            {
                if (Convert.ToDouble(drItensProposta[i]["vl_unitario"].ToString()) > 0)
                {
                    cont ++;
                }
            }
            return cont;
        }

        /// <summary>
        /// Sums quantity times unit price over the same stored rows as getTotalItensCotados and
        /// shows it with the current culture's currency format.
        /// </summary>
        private void getValorTotal()
        {
            double vlTotal = 0;
            StringBuilder strFiltro = new StringBuilder();
            strFiltro.Append("nu_cnpj = '" + nuCnpj + "' ");
            strFiltro.Append("and dt_ano = '" + dtAno + "' ");
            strFiltro.Append("and sq_licitacao = '" + sqLicitacao + "' ");
            strFiltro.Append("and nm_proposta = '" + Storage.EscapeFilter(nmProposta) + "' ");
            strFiltro.Append("and nu_cnpjCpfForneCredor = '" + frmPrincipal.nuCnpjCpfForneCredor + "' ");
            strFiltro.Capacity = strFiltro.Length;
            DataRow[] drItensProposta = Storage.Instance.ItensProposta.Select(strFiltro.ToString());
            for (int i = 0; i < drItensProposta.Length; i++)
            {
                // The quantity text has '.' swapped for ',' before parsing with the current
                // culture; e.g. "2.5" becomes "2,5", read as 2.5 where ',' is the decimal mark, so
                // 2.5 × 10 adds 25.
                vlTotal += Convert.ToDouble(drItensProposta[i]["qt_itemLicitacao"].ToString().Replace(".",",")) * Convert.ToDouble(drItensProposta[i]["vl_unitario"].ToString());
            }
            lblVlTotal.Text = "Total: " + vlTotal.ToString("C2");
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Draws a 1-pixel solid light-blue border on all four sides of the search panel.
        /// </summary>
        private void pnConsulta_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnConsulta.ClientRectangle,
                                Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, //lado esquerdo
                                Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, //lado direito
                                Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, //lado de cima
                                Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid);//lado de baixo
        }
        
        /// <summary>
        /// Draws a 1-pixel dashed grey border around the panel holding the grid, search box and
        /// footer.
        /// </summary>
        private void pnDashed_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnDashed.ClientRectangle,
                                Color.FromArgb(140, 140, 140), 1, ButtonBorderStyle.Dashed, //lado esquerdo
                                Color.FromArgb(140, 140, 140), 1, ButtonBorderStyle.Dashed, //lado direito
                                Color.FromArgb(140, 140, 140), 1, ButtonBorderStyle.Dashed, //lado de cima
                                Color.FromArgb(140, 140, 140), 1, ButtonBorderStyle.Dashed);//lado de baixo
        }

        /// <summary>
        /// Only the bottom edge is visible, giving a thin light-blue line under each row of a
        /// DataGridView.
        /// </summary>
        private void gvItem_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.RowBounds,
                                Color.Transparent, 1, ButtonBorderStyle.Solid, //lado esquerdo
                                Color.Transparent, 1, ButtonBorderStyle.Solid, //lado direito
                                Color.Transparent, 1, ButtonBorderStyle.Solid, //lado de cima
                                Color.FromArgb(227, 239, 255), 1, ButtonBorderStyle.Solid);//lado de baixo
        }

        /// <summary>
        /// Tints a DataGridView row while the mouse is over it; header positions (index -1) are
        /// skipped.
        /// </summary>
        private void gvItem_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridView dgv = (sender as DataGridView);
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 242, 245);
            }
        }

        /// <summary>
        /// Restores the white background when the mouse leaves a data row.
        /// </summary>
        private void gvItem_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {               
                DataGridView dgv = (sender as DataGridView);
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Uses the sender's own rectangle, so it can border any control it is attached to.
        /// </summary>
        private void pnResumo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                Color.FromArgb(216, 216, 217), 1, ButtonBorderStyle.Solid, //lado esquerdo
                                Color.FromArgb(216, 216, 217), 1, ButtonBorderStyle.Solid, //lado direito
                                Color.FromArgb(216, 216, 217), 1, ButtonBorderStyle.Solid, //lado de cima
                                Color.FromArgb(216, 216, 217), 1, ButtonBorderStyle.Solid);//lado de baixo
        }

        #region Txt
        /// <summary>
        /// "Pesquisar" acts as placeholder text: cleared when the box gains focus and put back by
        /// Leave when it is empty.
        /// </summary>
        private void txtPesquisar_Enter(object sender, EventArgs e)
        {
            if (txtPesquisar.Text == "Pesquisar")
            {
                txtPesquisar.Text = "";
            }
        }

        private void txtPesquisar_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPesquisar.Text))
            {
                txtPesquisar.Text = "Pesquisar";
            }
        }

        private void txtPesquisar_TextChanged(object sender, EventArgs e)
        {
            // Restoring the placeholder in Leave raises TextChanged too; this check keeps it from
            // being used as a filter.
            if (txtPesquisar.Text != "Pesquisar" && dtItensLicitacao.Rows.Count > 0)
            {
                // The typed text is made literal inside the LIKE, as the wizard's city search does.
                // When the text is cleared, the pattern becomes '%%', which matches every row with a
                // non-null name or description.
                string texto = frmWizard.EscaparFiltroLike(txtPesquisar.Text);
                     DataTableRowFilter.Filter(
                    "nm_produto like('%" + texto +
                    "%') or ds_produto like('%" + texto + "%')",
                    dtItensLicitacao);
            }
        }
        #endregion
        
        #endregion

        #region Eventos gvItem
        /// <summary>
        /// Atualiza banco quando sair da edição
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void superGridControl_CellValueChanged(object sender, DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs e)
        {
            // Only the two editable columns are handled; any other change does not touch storage
            // or the totals.
            if (e.GridCell.GridColumn.Name == "vl_itemProposta" || e.GridCell.GridColumn.Name == "ds_marca")
            {
                int colIndex = superGridControl.PrimaryGrid.Columns["sq_produto"].ColumnIndex;
                // The edited row is found by its product code, read from the sq_produto cell of
                // the same grid row, not by row index.
                int codigo = Convert.ToInt32(((DevComponents.DotNetBar.SuperGrid.GridContainer)superGridControl.PrimaryGrid).GetCell(e.GridCell.RowIndex, colIndex).Value);
                
                // Scans DefaultView, so only rows passing the current search filter are checked.
                for (int i = 0; i < dtItensLicitacao.DefaultView.Count; i++)
                {
                    if (dtItensLicitacao.DefaultView[i]["sq_produto"].ToString() == codigo.ToString())
                    {
                        // A negative price is reset to 0 and the handler returns before changing
                        // the table, storage or totals.
                        if (e.GridCell.GridColumn.Name == "vl_itemProposta" &&  Convert.ToDouble(e.GridCell.Value) < 0)
                        {
                            e.GridCell.Value = 0;
                            return;
                        }

                        if (e.GridCell.GridColumn.Name == "vl_itemProposta")
                        {
                            dtItensLicitacao.DefaultView[i]["vl_itemProposta"] = e.GridCell.Value;

                            // Line total follows the new price, e.g. quantity 4 at 12.5 gives 50.
                            dtItensLicitacao.DefaultView[i]["vl_itemTotal"] = Convert.ToDouble(dtItensLicitacao.DefaultView[i]["qt_itemLicitacao"]) *
                                Convert.ToDouble(dtItensLicitacao.DefaultView[i]["vl_itemProposta"]);

                            // Marks the edited grid cell's icon directly with icoV.
                            int colIndexIcone = superGridControl.PrimaryGrid.Columns["ico_cotado"].ColumnIndex;
                            ((DevComponents.DotNetBar.SuperGrid.GridContainer)superGridControl.PrimaryGrid).GetCell(e.GridCell.RowIndex, colIndexIcone).Value = 
                                Properties.Resources.icoV; 
                        }
                        else if (e.GridCell.GridColumn.Name == "ds_marca")
                        {
                            dtItensLicitacao.DefaultView[i]["ds_marca"] = e.GridCell.Value;
                        }

                        // Linear scan for the stored row matching supplier, bid key, product and
                        // proposal name; with no match the table keeps the edit but storage is
                        // unchanged and no event fires.
                        for (int j = 0; j < Storage.Instance.ItensProposta.Rows.Count; j++)
                        {
                            if (Storage.Instance.ItensProposta.Rows[j]["nu_cnpjCpfForneCredor"].ToString() == frmPrincipal.nuCnpjCpfForneCredor &&
                                Storage.Instance.ItensProposta.Rows[j]["nu_cnpj"].ToString() == dtItensLicitacao.DefaultView[i]["nu_cnpj"].ToString() &&
                                Storage.Instance.ItensProposta.Rows[j]["dt_ano"].ToString() == dtItensLicitacao.DefaultView[i]["dt_ano"].ToString() &&
                                Storage.Instance.ItensProposta.Rows[j]["sq_licitacao"].ToString() == dtItensLicitacao.DefaultView[i]["sq_licitacao"].ToString() &&
                                Storage.Instance.ItensProposta.Rows[j]["sq_produto"].ToString() == dtItensLicitacao.DefaultView[i]["sq_produto"].ToString() &&
                                Storage.Instance.ItensProposta.Rows[j]["nm_proposta"].ToString() == nmProposta)
                            {
                                if (e.GridCell.GridColumn.Name == "vl_itemProposta")
                                {
                                    Storage.Instance.ItensProposta.Rows[j]["vl_unitario"] = e.GridCell.Value;
                                }
                                else if (e.GridCell.GridColumn.Name == "ds_marca")
                                {
                                    Storage.Instance.ItensProposta.Rows[j]["ds_marca"] = e.GridCell.Value;
                                }

                                if (AposAlterarProposta != null)
                                {
                                    // Tab name is "tabProposta" followed by the bid key and
                                    // proposal name, each joined with '¬'.
                                    string nomeAba = "tabProposta¬" +
                                        nuCnpj + "¬" +
                                        dtAno + "¬" +
                                        sqLicitacao + "¬" +
                                        nmProposta;
                                    AposAlterarProposta(this, new PropostaEventArgs(nmProposta, nomeAba));
                                }
                                // Stops after the first matching stored row.
                                break;
                            }
                        }
                        // Only the first view row with this product code is updated.
                        break;
                    }
                }
                // Totals and the count are read back from storage, so the labels reflect the
                // stored rows rather than the grid table.
                Storage.Instance.ItensProposta.AcceptChanges();
                getValorTotal();
                setResumo();
            }
        }

        #endregion

        /// <summary>
        /// Repeats setResumo at load so the label and icons reflect whatever was assigned before
        /// the control was shown.
        /// </summary>
        private void ucProposta_Load(object sender, EventArgs e)
        {
            setResumo();
        }

        private void superGridControl_CellClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs e)
        {
            // Opens the editor on a single click only in the editable price and brand columns.
            if (e.GridCell.GridColumn.Name == "vl_itemProposta" || e.GridCell.GridColumn.Name == "ds_marca")
            {
                e.GridCell.BeginEdit(true); //esse true abre o edit de forma direta, sem precisar clicar duas vezes na celula
            }
        }

        /// <summary>
        /// Não e permitido quebra de linha no tooltip então foi criado um metodo que separa de 80 em 80 com o enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void superGridControl_CellMouseMove(object sender, DevComponents.DotNetBar.SuperGrid.GridCellMouseEventArgs e)
        {
            // Shows a tooltip only when a text cell looks crowded: characters per pixel of cell
            // width above 0.13, e.g. 30 characters in 150 px gives 0.2 and shows, 15 gives 0.1 and
            // does not.
            if (e.GridCell.RowIndex >= 0 && e.GridCell.Value != null && e.GridCell.Value is String)
            {
                Rectangle rec = e.GridCell.Bounds;
                int width = rec.Width;
                int quantidade = e.GridCell.Value.ToString().Length;
                double result = (double)quantidade / width;

                if (result > .13)
                {
                    string texto = getTextoEnter(e.GridCell.Value.ToString());
                    // Tooltip title is the column's header text.
                    toolTip.ToolTipTitle = superGridControl.PrimaryGrid.Columns[e.GridCell.ColumnIndex].HeaderText;
                    toolTip.SetToolTip(superGridControl, texto);
                    //Evento da um RemoveAll os tooltip não funciona
                    superGridControl.CellMouseMove -= new EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellMouseEventArgs>(superGridControl_CellMouseMove);
                }
            }
        }

        /// <summary>
        /// Appends a newline after the first space found once a line reaches 80 characters, then
        /// counts the next line from 1; the space stays before the newline, and text with no spaces
        /// is returned unbroken.
        /// </summary>
        private string getTextoEnter(string texto)
        {
            StringBuilder strRetorno = new StringBuilder();
            //esse linha é inicial para controle , ai por diante +1 e bastante se chegar a 80 e o caracter for um espaço então la bruto um enter 
            int cont = 1;
            for (int i = 0; i < texto.Length; i++)
            {
                strRetorno.Append(texto[i]);
                if ((cont >= 80) && (texto[i] == ' '))
                {
                    strRetorno.Append("\n"); //\n e o enter mas so funciona no tooltip
                    cont = 0;
                }
                cont++;
            }
            strRetorno.Capacity = strRetorno.Length;
            return strRetorno.ToString();
        }

        /// <summary>
        /// Clears the tooltip on leaving a data cell and re-attaches the mouse-move handler that
        /// detached itself after showing one.
        /// </summary>
        private void superGridControl_CellMouseLeave(object sender, DevComponents.DotNetBar.SuperGrid.GridCellEventArgs e)
        {
            if (e.GridCell.RowIndex >= 0)
            {
                toolTip.RemoveAll();
                //geta o evento de tootip para sempre ter tooltip
                superGridControl.CellMouseMove -= new EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellMouseEventArgs>(superGridControl_CellMouseMove);
                // Removing before adding keeps exactly one subscription of this handler, whether
                // or not it had detached itself.
                superGridControl.CellMouseMove += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellMouseEventArgs>(superGridControl_CellMouseMove);

            }
        }
    }
}
