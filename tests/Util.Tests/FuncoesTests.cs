/*
 * Tests Funcoes helpers and the MostraEspera wait form by calling them directly and checking their
 * results or their effect on real controls. Dialogs are read through Formularios.Mensagens, which
 * closes each message box from a timer and joins caption and texts with a pipe. So a prefix such
 * as Erro| asserts the caption of the box shown. Forms are shown before checks that depend on
 * focus or visibility.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _ixvivex.Util;
using Xunit;

namespace Util.Tests
{
    public class FuncoesTests
    {
        [Fact]
        public void CaminhoMascaraETextos()
        {
            string caminho = Funcoes.getPathByAssembly();
            // The path ends with a separator, so callers append a file name straight to it, and
            // the Util assembly must sit in that folder.
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), caminho);
            Assert.True(File.Exists(caminho + "_ixvivex.Util.dll"));

            // Here RetiraMascara keeps only digits: the brackets, space and hyphen are dropped.
            Assert.Equal("6133334444", Funcoes.RetiraMascara("(61) 3333-4444"));
            // Replicate repeats the whole string, so -* three times gives six characters.
            Assert.Equal("-*-*-*", Funcoes.Replicate("-*", 3));
            Assert.Equal("Dezembro", Funcoes.MesExtenso("12"));
        }

        [Fact]
        public void ValidaCpfECnpj()
        {
            // The valid number is accepted with its punctuation, while the same digits with the
            // last check digit changed from 5 to 4 fail.
            Assert.True(Funcoes.ValidaCPF("529.982.247-25"));
            Assert.False(Funcoes.ValidaCPF("52998224724"));
            // Too short and empty input return false rather than throwing.
            Assert.False(Funcoes.ValidaCPF("1234"));
            Assert.False(Funcoes.ValidaCPF(""));
            // The valid and invalid CNPJ differ only in the final check digit.
            Assert.True(Funcoes.ValidaCNPJ("11222333000181"));
            Assert.False(Funcoes.ValidaCNPJ("11222333000182"));
        }

        [Fact]
        public void SelectDistinctMantemColunas()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("nm_exibicao");
            dt.Columns.Add("nm_tabela");
            dt.Rows.Add("Telefones", "telefone");
            dt.Rows.Add("Endereço", "endereco");
            dt.Rows.Add("Telefones", "telefone");

            // Distinct on nm_exibicao, sorted by it: the repeated Telefones row collapses,
            // nm_tabela is kept, and Endereço sorts before Telefones.
            DataTable dtDistinct = Funcoes.SelectDistinct(dt, "nm_exibicao", "nm_exibicao");

            Assert.Equal(2, dtDistinct.Rows.Count);
            Assert.Equal(2, dtDistinct.Columns.Count);
            Assert.Equal("Endereço", dtDistinct.Rows[0]["nm_exibicao"]);
            Assert.Equal("endereco", dtDistinct.Rows[0]["nm_tabela"]);
            Assert.Equal("telefone", dtDistinct.Rows[1]["nm_tabela"]);
        }

        [Fact]
        public void CamposObrigatoriosAvisaOPrimeiroVazio()
        {
            using (Form frm = new Form())
            {
                Panel pnl = new Panel();
                TextBox txtRazao = new TextBox { Tag = "Razão", Text = "Empresa" };
                MaskedTextBox mskCep = new MaskedTextBox { Mask = "00000-000", Tag = "CEP" };
                // An empty Tag makes a control optional: txtEmail stays blank, yet the check
                // passes once the CEP is filled, and mskCep is found although it sits inside a
                // panel.
                TextBox txtEmail = new TextBox { Tag = "" };
                pnl.Controls.Add(txtRazao);
                pnl.Controls.Add(mskCep);
                frm.Controls.Add(pnl);
                frm.Controls.Add(txtEmail);
                frm.Show();

                bool valido = true;
                // The call's result is captured inside the lambda, because Mensagens returns only
                // the dialog texts, caption first.
                Assert.StartsWith("Campo Obrigatório|", Formularios.Mensagens(() => valido = Funcoes.CamposObrigatorios(frm)));
                Assert.False(valido);
                // The first empty required control gets the focus; a mask holding only its
                // literals counts as empty.
                Assert.True(mskCep.Focused);

                mskCep.Text = "70000000";
                Assert.True(Funcoes.CamposObrigatorios(frm));
            }
        }

        [Fact]
        public void TratarExcecaoMostraOErro()
        {
            // Both overloads, with and without a context text, show a box captioned Erro.
            Assert.StartsWith("Erro|", Formularios.Mensagens(() => Funcoes.TratarExcecao(new Exception("falhou"))));
            Assert.StartsWith("Erro|", Formularios.Mensagens(() => Funcoes.TratarExcecao("Falha em Usuário: 3.", new Exception("falhou"))));
        }

        [Fact]
        public void AparecerCampoEMostraEspera()
        {
            using (Form frm = new Form())
            {
                Control[] controles = { new TextBox(), new Label() };
                frm.Controls.AddRange(controles);
                frm.Show();
                // AparecerCampo sets Visible on every control of the array, both ways.
                Funcoes.AparecerCampo(controles, false);
                Assert.False(controles[0].Visible || controles[1].Visible);
                Funcoes.AparecerCampo(controles, true);
                Assert.True(controles[0].Visible && controles[1].Visible);
            }

            MostraEspera espera = new MostraEspera();
            // Executar(true) shows a visible frmEspera and Executar(false) removes it from the
            // open forms; the second cycle shows the wait form can be shown again after closing.
            espera.Executar(true);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmEspera && f.Visible);
            espera.Executar(false);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmEspera);
            espera.Executar(true);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmEspera);
            espera.Executar(false);
        }
    }
}
