/*
 * Checks that Storage.Save, followed by reading back with a new Storage, keeps column types,
 * values and row order. The helper adds a licitação item and its matching proposal item under the
 * same keys. The test saves a supplier and three such pairs, then reads them into a fresh Storage.
 */
using System.Data;
using Xunit;

namespace Licitari.Tests
{
    public class StorageTests
    {
        public StorageTests()
        {
            Ambiente.Preparar();
        }

        /// <summary>
        /// qt_itemLicitacao is set to 2.5, a fractional value, so a reload that changed the column
        /// type or rounded the value would fail the check.
        /// </summary>
        private static void AdicionarItem(string sqProduto, string nuOrdem, double vlUnitario)
        {
            DataRow item = Storage.Instance.ItensLicitacao.NewRow();
            item["nu_cnpj"] = "12345678000195";
            item["dt_ano"] = "2026";
            item["sq_licitacao"] = "1";
            item["sq_produto"] = sqProduto;
            item["nu_ordem"] = nuOrdem;
            item["nm_produto"] = "Produto " + sqProduto;
            item["qt_itemLicitacao"] = 2.5;
            Storage.Instance.ItensLicitacao.Rows.Add(item);

            DataRow proposta = Storage.Instance.ItensProposta.NewRow();
            proposta["nu_cnpjCpfForneCredor"] = "11222333000181";
            proposta["nu_cnpj"] = "12345678000195";
            proposta["dt_ano"] = "2026";
            proposta["sq_licitacao"] = "1";
            proposta["nm_proposta"] = "Proposta 1";
            proposta["sq_produto"] = sqProduto;
            proposta["qt_itemLicitacao"] = 2.5;
            proposta["vl_unitario"] = vlUnitario;
            Storage.Instance.ItensProposta.Rows.Add(proposta);
        }

        [Fact]
        public void SalvarERecarregarMantemTipos()
        {
            DataRow fornecedor = Storage.Instance.Fornecedor.NewRow();
            fornecedor["nu_cnpjCpfForneCredor"] = "11222333000181";
            fornecedor["nm_forneCredor"] = "Papelaria Sergipana Ltda";
            fornecedor["fl_simples"] = true;
            fornecedor["fl_eppMe"] = false;
            Storage.Instance.Fornecedor.Rows.Add(fornecedor);
            AdicionarItem("101", "3", 10.25);
            // The int 4 converts to a double 4.0 at the call.
            AdicionarItem("102", "11", 4);
            AdicionarItem("103", "1", 0);
            Storage.Instance.Save();

            Storage lido = new Storage();
            Assert.Equal(typeof(bool), lido.Fornecedor.Columns["fl_simples"].DataType);
            // Assert.Equal on boxed values also compares types, so a string "True" read back would
            // not match.
            Assert.Equal(true, lido.Fornecedor.Rows[0]["fl_simples"]);
            Assert.Equal(false, lido.Fornecedor.Rows[0]["fl_eppMe"]);
            Assert.Equal(typeof(double), lido.ItensProposta.Columns["vl_unitario"].DataType);
            // Rows come back in insertion order: product 101, with nu_ordem 3, is first even
            // though 103 has nu_ordem 1.
            Assert.Equal(10.25, lido.ItensProposta.Rows[0]["vl_unitario"]);
            Assert.Equal(2.5, lido.ItensLicitacao.Rows[0]["qt_itemLicitacao"]);
            Assert.Equal(3, lido.ItensLicitacao.Rows.Count);
        }
    }
}
