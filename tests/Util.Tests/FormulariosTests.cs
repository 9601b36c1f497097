/*
 * Tests two form pieces by driving them in code on a shown form. The first is the date text box:
 * its Text round-trips a date, drops a time part and raises its own TextChanged delegate. The
 * second is the report filter dialog, which reads a ReportFilter.xml that the test writes beside
 * the assembly. The filter test picks each field by index in chkTags and types into the editor
 * that index shows. It checks that the item becomes checked once its value is complete, then
 * presses OK and reads the ordered ResultCollection. The XML file is deleted in finally so a
 * failed assertion does not leave it behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using _ixvivex.MaskDate;
using _ixvivex.Util;
using Xunit;

namespace Util.Tests
{
    public class FormulariosTests
    {
        [Fact]
        public void TxtDataTextoEEvento()
        {
            using (Form frm = new Form())
            {
                txtData txtFiltro = new txtData();
                txtFiltro.BackColor = Color.Transparent;
                frm.Controls.Add(txtFiltro);
                // The form is shown before any Text is set, so the box is exercised with its
                // handle created, as on screen.
                frm.Show();

                // Text is compared through RetiraMascara because an empty box may still hold its
                // separators; stripping them must leave nothing.
                Assert.Equal("", Funcoes.RetiraMascara(txtFiltro.Text));

                int vezes = 0;
                object origem = null;
                // TextChanged is declared with the box's own TextEventHandler type; the handler
                // counts raises and keeps the sender so the test can check that the box passes
                // itself.
                txtFiltro.TextChanged += new txtData.TextEventHandler(delegate(object sender, EventArgs e) { vezes++; origem = sender; });

                txtFiltro.Text = "05/03/2024";
                Assert.Equal("05/03/2024", txtFiltro.Text);
                Assert.True(vezes > 0);
                Assert.Same(txtFiltro, origem);

                // A value with a time part keeps only the date: 31/12/2020 00:00:00 reads back as
                // 31/12/2020.
                txtFiltro.Text = "31/12/2020 00:00:00";
                Assert.Equal("31/12/2020", txtFiltro.Text);

                // The counter is reset so the next assertion proves that clearing the text raises
                // TextChanged as well.
                vezes = 0;
                txtFiltro.Text = "";
                Assert.Equal("", Funcoes.RetiraMascara(txtFiltro.Text));
                Assert.True(vezes > 0);
            }
        }

        [Fact]
        public void ReportFilterDevolveOsCamposMarcados()
        {
            // getPathByAssembly ends in a directory separator, so the file name is appended
            // directly.
            string arquivo = Funcoes.getPathByAssembly() + "ReportFilter.xml";
            // One Filter entry lists six fields as three parallel comma lists (caption, column,
            // type), matched by position, so Período pairs with dt_periodo and between.
            File.WriteAllText(arquivo,
                "<Filtros><Configuration><Software>Dominus</Software></Configuration>" +
                "<Filter><Report>relTeste.frx</Report><DisplayMember>Ano,Nome,Período,Data,Ativo,Pago</DisplayMember>" +
                "<ValueMember>ano,nm_usuario,dt_periodo,dt_log,fl_ativo,fl_pago</ValueMember>" +
                "<DataType>int,string,between,datetime,boolean,boolean</DataType></Filter></Filtros>");
            try
            {
                // FilterContains is true only for a report listed in the file, and
                // DataTypeContains finds the between type among that report's fields.
                Assert.True(ReportFilter.FilterContains("relTeste.frx"));
                Assert.True(ReportFilter.DataTypeContains("relTeste.frx", "between"));
                Assert.False(ReportFilter.FilterContains("relOutro.frx"));

                using (ReportFilter frm = new ReportFilter("relTeste.frx"))
                {
                    frm.AnoValido = 2024;
                    frm.Show();

                    // Controls are found by name at any depth, so renaming one on the form breaks
                    // this test.
                    CheckedListBox chkTags = Formularios.Controle<CheckedListBox>(frm, "chkTags");
                    MaskedTextBox mskInteiro = Formularios.Controle<MaskedTextBox>(frm, "mskInteiro");
                    txtData mskData = Formularios.Controle<txtData>(frm, "mskData");
                    txtData mskData2 = Formularios.Controle<txtData>(frm, "mskData2");
                    RadioButton rdSim = Formularios.Controle<RadioButton>(frm, "rdSim");
                    RadioButton rdNao = Formularios.Controle<RadioButton>(frm, "rdNao");
                    Button btnOk = Formularios.Controle<Button>(frm, "btnOk");
                    Assert.Equal(6, chkTags.Items.Count);

                    // The list opens on its first item, so typing 2024 goes to the int field ano
                    // and checks index 0 without any selection.
                    Assert.Equal(0, chkTags.SelectedIndex);
                    mskInteiro.Text = "2024";
                    Assert.True(chkTags.GetItemChecked(0));

                    // Focus returns to the list before each new selection, as it would when a user
                    // clicks the list.
                    chkTags.Focus();
                    chkTags.SelectedIndex = 3;
                    mskData.Text = "15/03/2024";
                    Assert.True(chkTags.GetItemChecked(3));

                    chkTags.Focus();
                    // Index 2 is the between field: it shows both date boxes and hides the integer
                    // box.
                    chkTags.SelectedIndex = 2;
                    Assert.True(mskData.Visible && mskData2.Visible && !mskInteiro.Visible);
                    mskData.Text = "01/01/2024";
                    // One date alone is not a complete value, so the item stays unchecked until
                    // the second date is typed.
                    Assert.False(chkTags.GetItemChecked(2));
                    mskData2.Focus();
                    mskData2.Text = "31/01/2024";
                    Assert.True(chkTags.GetItemChecked(2));

                    // The second yes/no field opens with neither button left from the first.
                    chkTags.Focus();
                    chkTags.SelectedIndex = 4;
                    // Checking rdSim alone completes a boolean field, so item 4 is checked at
                    // once.
                    rdSim.Checked = true;
                    Assert.True(chkTags.GetItemChecked(4));
                    chkTags.SelectedIndex = 5;
                    Assert.False(rdSim.Checked || rdNao.Checked || chkTags.GetItemChecked(5));
                    rdNao.Checked = true;
                    // Focus moves to OK before the click, as a user's click would move it.
                    btnOk.Focus();

                    btnOk.PerformClick();

                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    // Five results, not six: nm_usuario was never filled and is left out, and the
                    // rest keep list order: ano, dt_periodo, dt_log, fl_ativo, fl_pago.
                    Assert.Equal(5, frm.ResultCollection.Count);
                    Assert.Equal("ano", frm.ResultCollection[0].FieldName);
                    Assert.Equal("2024", frm.ResultCollection[0].FieldValue);
                    Assert.Equal("dt_periodo", frm.ResultCollection[1].FieldName);
                    // A between value joins its two dates with a pipe, start date first.
                    Assert.Equal("01/01/2024|31/01/2024", frm.ResultCollection[1].FieldValue);
                    Assert.Equal("15/03/2024", frm.ResultCollection[2].FieldValue);
                    Assert.Equal("True", frm.ResultCollection[3].FieldValue);
                    Assert.Equal("False", frm.ResultCollection[4].FieldValue);
                    Assert.True(frm.UsouAlgumaData);
                    // getReportFilterResultByField returns null for a field with no result, as for
                    // the unfilled nm_usuario.
                    Assert.Null(ReportFilter.getReportFilterResultByField(frm.ResultCollection, "nm_usuario"));
                }
            }
            finally
            {
                // Deleted in finally so the file never stays beside the assembly after a failure.
                File.Delete(arquivo);
            }
        }
    }
}
