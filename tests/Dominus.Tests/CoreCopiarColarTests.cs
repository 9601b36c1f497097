/*
 * Checks that CopiarColar carries control values by name from one form to another. Both forms come
 * from Formulario and differ only in the type of txtCodigo.
 */
using System;
using System.Windows.Forms;
using _ixvivex.Dominus;
using Xunit;

public class CoreCopiarColarTests
{
    [Fact]
    public void CopiaOsValoresDeUmFormularioParaOutro()
    {
        using (Form origem = Formulario(new TextBox()))
        using (Form destino = Formulario(new MaskedTextBox()))
        {
            origem.Controls["txtNome"].Text = "Maria";
            // This control sits inside the panel, so the copy has to reach nested controls as
            // well.
            origem.Controls["pDados"].Controls["txtObs"].Text = "dentro do painel";
            ((CheckBox)origem.Controls["chkAtivo"]).Checked = true;
            ((ComboBox)origem.Controls["cbbTipo"]).SelectedIndex = 1;
            ((NumericUpDown)origem.Controls["nudQtde"]).Value = 7;
            ((DateTimePicker)origem.Controls["dtpData"]).Value = new DateTime(2026, 3, 5);
            origem.Controls["txtCodigo"].Text = "123";

            new CopiarColar(origem).Copiar();
            // The two CopiarColar objects are separate, so what Copiar keeps has to outlive its
            // instance for Colar to find it.
            new CopiarColar(destino).Colar();

            Assert.Equal("Maria", destino.Controls["txtNome"].Text);
            Assert.Equal("dentro do painel", destino.Controls["pDados"].Controls["txtObs"].Text);
            Assert.True(((CheckBox)destino.Controls["chkAtivo"]).Checked);
            Assert.Equal("Saída", destino.Controls["cbbTipo"].Text);
            Assert.Equal(7, ((NumericUpDown)destino.Controls["nudQtde"]).Value);
            Assert.Equal(new DateTime(2026, 3, 5), ((DateTimePicker)destino.Controls["dtpData"]).Value.Date);
            // Same name, another type: not pasted.
            Assert.Equal("", destino.Controls["txtCodigo"].Text);
        }
    }

    /// <summary>
    /// Builds the same named control tree on each call. Only txtCodigo's type varies, TextBox or
    /// MaskedTextBox (both TextBoxBase), which lets the test show that a name match with another
    /// type is skipped.
    /// </summary>
    private static Form Formulario(TextBoxBase codigo)
    {
        Form form = new Form();
        Panel painel = new Panel { Name = "pDados" };
        painel.Controls.Add(new TextBox { Name = "txtObs" });
        ComboBox tipo = new ComboBox { Name = "cbbTipo", DropDownStyle = ComboBoxStyle.DropDownList };
        tipo.Items.AddRange(new object[] { "Entrada", "Saída" });
        codigo.Name = "txtCodigo";
        form.Controls.AddRange(new Control[] { new TextBox { Name = "txtNome" }, painel, new CheckBox { Name = "chkAtivo" }, tipo,
            new NumericUpDown { Name = "nudQtde" }, new DateTimePicker { Name = "dtpData" }, codigo });
        return form;
    }
}
