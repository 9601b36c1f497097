/*
 * Tests ValorPorExtenso, which writes an amount in Portuguese words in upper case. It also tests
 * DataTableRowFilter, which filters a table's default view ignoring accents and case, and Imagem,
 * which crops, rotates, resizes and saves a picture. The filter adds a lower-case, accent-free
 * copy of a column, named with an AI suffix, and matches follow that copy, so the table keeps the
 * extra column between calls. The image test draws a known picture, blue with a red right strip,
 * so each step can be checked by size and pixel colour. Its temporary folder is deleted in
 * finally.
 */
using System.Data;
using System.Drawing;
using System.IO;
using _ixvivex.Util;
using Xunit;

namespace Util.Tests
{
    public class ValoresETabelasTests
    {
        [Fact]
        public void ValorPorExtenso()
        {
            // Between the millions and a smaller group the joiner is E, while a round million
            // takes DE before REAIS.
            Assert.Equal("DOIS MILHÕES E QUINHENTOS REAIS", new ValorPorExtenso(2000500m).ToString());
            Assert.Equal("DOIS MILHÕES DE REAIS", new ValorPorExtenso(2000000m).ToString());
            // Cents follow with E and CENTAVOS, and the DE after a round million stays.
            Assert.Equal("DOIS MILHÕES DE REAIS E CINQÜENTA CENTAVOS", new ValorPorExtenso(2000000.50m).ToString());
            // Each group of three digits is written out and joined with E, and one million is the
            // singular HUM MILHÃO.
            Assert.Equal("HUM MILHÃO E DUZENTOS E TRINTA E QUATRO MIL E QUINHENTOS E SESSENTA E SETE REAIS E OITENTA E NOVE CENTAVOS",
                new ValorPorExtenso(1234567.89m).ToString());
            // One unit is singular for both: the real is HUM REAL and the cent UM CENTAVO.
            Assert.Equal("HUM REAL E UM CENTAVO", new ValorPorExtenso(1.01m).ToString());
            // A hundred on its own is CEM.
            Assert.Equal("CEM REAIS", new ValorPorExtenso(100m).ToString());
        }

        [Fact]
        public void DataTableRowFilterIgnoraAcentos()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("nm_municipio");
            dt.Columns.Add("sg_uf");
            dt.Rows.Add("São José", "SC");
            dt.Rows.Add("Água Boa", "MT");
            dt.Rows.Add("Brasília", "DF");

            // The unaccented, lower-case pattern agua matches Água Boa, and the helper column
            // holds folded text, as sao jose shows for the first row.
            DataTableRowFilter.Filter("nm_municipio LIKE '%agua%'", dt);
            Assert.Equal(1, dt.DefaultView.Count);
            Assert.Equal("Água Boa", dt.DefaultView[0]["nm_municipio"]);
            Assert.Equal("sao jose", dt.Rows[0]["nm_municipioAI"]);

            // Columns stay at three after the second call: the helper column made earlier is not
            // added again and sg_uf gains none.
            DataTableRowFilter.Filter("nm_municipio LIKE 'são%' OR sg_uf = 'DF'", dt);
            Assert.Equal(2, dt.DefaultView.Count);
            Assert.Equal(3, dt.Columns.Count);

            // A column name right before its operator, or at the end of the filter.
            DataTableRowFilter.Filter("nm_municipio='Brasília'", dt);
            // The accented literal Brasília still finds its row while the column is folded.
            Assert.Equal("Brasília", dt.DefaultView[0]["nm_municipio"]);
            // The literal agua boa, without accent or capitals, finds Água Boa with the column on
            // the right of the operator.
            DataTableRowFilter.Filter("'agua boa' = nm_municipio", dt);
            Assert.Equal("Água Boa", dt.DefaultView[0]["nm_municipio"]);

            // A column named twice, a later call naming other columns, and a column whose name
            // begins with another's.
            DataTable dtUsuario = new DataTable();
            dtUsuario.Columns.Add("nm_usuario");
            dtUsuario.Columns.Add("nm_usuarioAlteracao");
            dtUsuario.Columns.Add("ds_setor");
            dtUsuario.Rows.Add("João Silva", "Maria Souza", "Compras");
            dtUsuario.Rows.Add("Maria Souza", "João Silva", "Vendas");
            dtUsuario.Rows.Add("José Santos", "José Santos", "Compras");

            // nm_usuario is named twice and both conditions apply, so João Silva and Maria Souza
            // match.
            DataTableRowFilter.Filter("nm_usuario LIKE 'joão%' OR nm_usuario LIKE 'maria%'", dtUsuario);
            Assert.Equal(2, dtUsuario.DefaultView.Count);
            // A later call naming another column, ds_setor, still counts right: José Santos by
            // name and Maria Souza by the sector Vendas.
            DataTableRowFilter.Filter("nm_usuario LIKE 'jose%' OR ds_setor = 'vendas'", dtUsuario);
            Assert.Equal(2, dtUsuario.DefaultView.Count);
            // nm_usuarioAlteracao begins with nm_usuario, so each name must be matched whole; only
            // the first row has Maria as changer and João as user.
            DataTableRowFilter.Filter("nm_usuarioAlteracao LIKE 'maria%' AND nm_usuario LIKE 'joao%'", dtUsuario);
            Assert.Equal(1, dtUsuario.DefaultView.Count);
            Assert.Equal("João Silva", dtUsuario.DefaultView[0]["nm_usuario"]);
        }

        [Fact]
        public void ImagemCortaGiraRedimensionaESalva()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "UtilTests" + Path.GetRandomFileName());
            Directory.CreateDirectory(pasta);
            try
            {
                string original = Path.Combine(pasta, "original.png");
                // 80 by 40, blue, with red over the right 20 columns, x 60 to 79.
                using (Bitmap bmp = new Bitmap(80, 40))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Blue);
                        g.FillRectangle(Brushes.Red, 60, 0, 20, 40);
                    }
                    bmp.Save(original);
                }

                Imagem imagem = new Imagem(original);
                // DireitaTopo keeps the top-right 30 by 20, x 50 to 79, so its left 10 columns are
                // blue and its right 20 red, as the pixels at x 5 and 25 check.
                imagem.Cortar(Imagem.ImagemEnum.Posicao.DireitaTopo, 30, 20);
                imagem.Salvar(Path.Combine(pasta, "cortada.png"));
                // Rotation swaps the sides: 30 by 20 becomes 20 by 30.
                imagem.Girar(Imagem.ImagemEnum.Angulo.G90);
                imagem.Salvar(Path.Combine(pasta, "girada.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                // Resizing keeps the proportion within both limits: 20 by 30 scaled to width 10
                // gives 10 by 15, far under height 100.
                imagem.Redimensionar(10, 100);
                imagem.Salvar(Path.Combine(pasta, "menor.gif"));
                // Saved twice: the .jpg file comes out as JPEG, and ArquivoNovo holds the last
                // path saved.
                imagem.Salvar(Path.Combine(pasta, "menor.jpg"));
                Assert.Equal(Path.Combine(pasta, "menor.jpg"), imagem.ArquivoNovo);

                using (Bitmap cortada = new Bitmap(Path.Combine(pasta, "cortada.png")))
                {
                    Assert.Equal(new Size(30, 20), cortada.Size);
                    Assert.Equal(Color.Blue.ToArgb(), cortada.GetPixel(5, 10).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), cortada.GetPixel(25, 10).ToArgb());
                }
                using (Bitmap girada = new Bitmap(Path.Combine(pasta, "girada.bmp")))
                {
                    Assert.Equal(new Size(20, 30), girada.Size);
                    // G90 turns counter-clockwise: the red right edge ends on top.
                    Assert.Equal(Color.Red.ToArgb(), girada.GetPixel(10, 2).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), girada.GetPixel(10, 27).ToArgb());
                }
                using (Image menor = Image.FromFile(Path.Combine(pasta, "menor.gif")))
                    Assert.Equal(new Size(10, 15), menor.Size);
                using (Image jpg = Image.FromFile(Path.Combine(pasta, "menor.jpg")))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpg.RawFormat.Guid);

                // A missing file makes the constructor throw, and Assert.Throws requires exactly
                // System.Exception, not a subclass.
                Assert.Throws<System.Exception>(() => new Imagem(Path.Combine(pasta, "naoexiste.png")));

                // An image read from bytes, resized within limits of another proportion, saved to
                // a stream without a format.
                Imagem larga = new Imagem(File.ReadAllBytes(original));
                // 80 by 40 within 30 by 20: width is the tighter limit (30/80 against 20/40),
                // giving 30 by 15.
                larga.Redimensionar(30, 20);
                using (MemoryStream ms = new MemoryStream())
                {
                    // With no format given, the stream receives JPEG.
                    larga.Salvar(ms);
                    // Rewound before reading, since writing left the position at the end.
                    ms.Position = 0;
                    using (Image salva = Image.FromStream(ms))
                    {
                        Assert.Equal(new Size(30, 15), salva.Size);
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, salva.RawFormat.Guid);
                    }
                }
                larga.Girar(Imagem.ImagemEnum.Angulo.G90);
                // Rotated to 15 by 30, then limited to 10 by 12: height is tighter (12/30 against
                // 10/15), giving 6 by 12.
                larga.Redimensionar(10, 12);
                larga.Salvar(Path.Combine(pasta, "alta.png"));
                using (Image alta = Image.FromFile(Path.Combine(pasta, "alta.png")))
                    Assert.Equal(new Size(6, 12), alta.Size);
            }
            finally
            {
                // Recursive delete removes every saved file along with the folder, even after a
                // failed assertion.
                Directory.Delete(pasta, true);
            }
        }
    }
}
