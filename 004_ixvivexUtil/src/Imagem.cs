using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Net;
namespace _ixvivex.Util
{
    public class Imagem
    {
        private Bitmap imagem;
        public ImagemEnum.Qualidade Qualidade;
        private string arquivoNovo;
        private string arquivoOriginal;
        public string ArquivoNovo
        {
            get { return arquivoNovo; }
        }
        public string ArquivoOriginal
        {
            get { return arquivoOriginal; }
        }
        public Imagem(string arquivo)
        {
            Qualidade = ImagemEnum.Qualidade.Media;
            try
            {
                arquivoOriginal = arquivo;
                // Any failure in reading the file, including a format error, is reported as a
                // missing file.
                Bitmap imgOriginal = (Bitmap)System.Drawing.Image.FromFile(arquivo);
                abrirArquivo(ref imgOriginal);
            }
            catch (Exception ex)
            {                
                throw new Exception("Arquivo não encontrado.");
            }
        }
        public Imagem(Stream stream)
        {
            Qualidade = ImagemEnum.Qualidade.Media;
            try
            {
                Bitmap imgOriginal = (Bitmap)System.Drawing.Image.FromStream(stream);
                abrirArquivo(ref imgOriginal);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro no Stream.");
            }
        }
        public Imagem(byte[] bytes)
        {
            Qualidade = ImagemEnum.Qualidade.Media;
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
                Bitmap imgOriginal = (Bitmap)System.Drawing.Image.FromStream(ms);

                abrirArquivo(ref imgOriginal);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro nos Bytes.");
            }
        }
        public Imagem(string endereco, bool usarUrl)
        {
            Qualidade = ImagemEnum.Qualidade.Media;
            arquivoOriginal = endereco;
            // With usarUrl false, read errors from the file are not caught and pass out unchanged.
            if (usarUrl == false)
            {
                Bitmap imgOriginal = (Bitmap)System.Drawing.Image.FromFile(endereco);
                abrirArquivo(ref imgOriginal);
            }
            else
            {
                try
                {
                    WebRequest requisicao;
                    requisicao = WebRequest.Create(endereco);
                    // The request sends the current Windows credentials to the address.
                    requisicao.UseDefaultCredentials = true;
                    WebResponse resposta = requisicao.GetResponse();
                    Bitmap imgOriginal = (Bitmap)System.Drawing.Image.FromStream(resposta.GetResponseStream());
                    abrirArquivo(ref imgOriginal);
                    resposta.Close();
                    // abrirArquivo has already disposed this bitmap, so this second Dispose acts
                    // on an object that is already disposed.
                    imgOriginal.Dispose();
                }
                catch (Exception ex)
                {
                    throw new Exception("Imagem não encontrada.");
                }
            }
        }
        /// <summary>
        /// Sobrepõe imagem passada por parâmetro pela imagem atual. 
        /// </summary>
        /// <param name="arquivo">Caminho do arquivo para sobreposição.</param>
        public void AplicarMarcaDagua( string arquivo)
        {
            // The short overloads use the bottom-right corner, a 3 pixel margin, the watermark's
            // own size and no transparent color.
            AplicarMarcaDagua(arquivo, ImagemEnum.Alinhamento.DireitaRodape, 3, 3, 0, 0, new Color());
        }
        /// <summary>
        /// Sobrepõe imagem passada por parâmetro pela imagem atual.
        /// </summary>
        /// <param name="arquivo">Caminho do arquivo para sobreposição.</param>
        /// <param name="alinhamento">Alinhamento da imagem para sobreposição.</param>
        public void AplicarMarcaDagua( string arquivo, ImagemEnum.Alinhamento alinhamento)
        {
            AplicarMarcaDagua(arquivo, alinhamento, 3, 3, 0, 0, new Color());
        }
        /// <summary>
        /// Sobrepõe imagem passada por parâmetro pela imagem atual.
        /// </summary>
        /// <param name="arquivo">Caminho do arquivo para sobreposição.</param>
        /// <param name="alinhamento">Alinhamento da imagem para sobreposição.</param>
        /// <param name="margemHorizontal">Margem Horizontal</param>
        /// <param name="margemVertical">Margem Vertical</param>
        public void AplicarMarcaDagua( string arquivo, ImagemEnum.Alinhamento alinhamento, int margemHorizontal, int margemVertical)
        {
            AplicarMarcaDagua(arquivo, alinhamento, margemHorizontal, margemVertical, 0, 0, new Color());
        }
        /// <summary>
        /// Sobrepõe imagem passada por parâmetro pela imagem atual.
        /// </summary>
        /// <param name="arquivo">Caminho do arquivo para sobreposição.</param>
        /// <param name="alinhamento">Alinhamento da imagem para sobreposição.</param>
        /// <param name="margemHorizontal">Margem Horizontal</param>
        /// <param name="margemVertical">Margem Vertical</param>
        /// <param name="largura">Largura da imagem sobreposta.</param>
        /// <param name="altura">Altura da imagem sobreposta.</param>
        public void AplicarMarcaDagua( string arquivo, ImagemEnum.Alinhamento alinhamento, int margemHorizontal, int margemVertical, int largura, int altura)
        {
            AplicarMarcaDagua(arquivo, alinhamento, margemHorizontal, margemVertical, largura, altura, new Color());
        }
        /// <summary>
        /// Sobrepõe imagem passada por parâmetro pela imagem atual.
        /// </summary>
        /// <param name="arquivo">Caminho do arquivo para sobreposição.</param>
        /// <param name="alinhamento">Alinhamento da imagem para sobreposição.</param>
        /// <param name="margemHorizontal">Margem Horizontal</param>
        /// <param name="margemVertical">Margem Vertical</param>
        /// <param name="largura">Largura da imagem sobreposta.</param>
        /// <param name="altura">Altura da imagem sobreposta.</param>
        /// <param name="corTransparencia">Torna a cor selecionada transparente na imagem sobreposta.</param>
        public void AplicarMarcaDagua(string arquivo, ImagemEnum.Alinhamento alinhamento, int margemHorizontal, int margemVertical, int largura, int altura, Color corTransparencia)
        {
            int x = 0;
            int y = 0;
            Color cor = new Color();
            Bitmap imgMarcaDagua = (Bitmap)System.Drawing.Image.FromFile(arquivo);
            Graphics Traçado = Graphics.FromImage(imagem);
            // Zero for width or height means the watermark's own size on that axis.
            if (largura == 0)
            {
                largura = imgMarcaDagua.Width;
            }
            if (altura == 0)
            {
                altura = imgMarcaDagua.Height;
            }
            switch (alinhamento)
            {
                case ImagemEnum.Alinhamento.DireitaTopo:
                    // Right and bottom alignment subtract the watermark size and the margin from
                    // the image size. Example: a 800 wide image, a 100 wide mark and margin 3 give
                    // x = 697.
                    x = (imagem.Width - largura - margemHorizontal);
                    y = (margemVertical);
                    break;
                case ImagemEnum.Alinhamento.DireitaRodape:
                    x = (imagem.Width - largura - margemHorizontal);
                    y = (imagem.Height - altura - margemVertical);
                    break;
                case ImagemEnum.Alinhamento.EsquerdaTopo:
                    x = (margemHorizontal);
                    y = (margemVertical);
                    break;
                case ImagemEnum.Alinhamento.EsquerdaRodape:
                    x = (margemHorizontal);
                    y = (imagem.Height - altura - margemVertical);
                    break;
                case ImagemEnum.Alinhamento.Centro:
                    // With Centro the margins shift the mark from the center toward right and down
                    // instead of acting as a gap from an edge.
                    x = (int)Math.Round(imagem.Width / (double)2 - largura / (double)2 + margemHorizontal);
                    y = (int)Math.Round(imagem.Height / (double)2 - altura / (double)2 + margemVertical);
                    break;
                default:
                    break;
            }
            // An empty Color means no transparency; only another color is made transparent in the
            // watermark.
            if (corTransparencia != cor)
            {
                imgMarcaDagua.MakeTransparent(corTransparencia);
            }
            Traçado.DrawImage(imgMarcaDagua, x, y, largura, altura);
            Traçado.Dispose();
            imgMarcaDagua.Dispose();
        }
        /// <summary>
        /// Corta a imagem e fixa a região de acordo com a posição escolhida.
        /// </summary>
        /// <param name="posicao">Posição/Alinhamento do nova área.</param>
        /// <param name="largura">Nova Largura</param>
        /// <param name="altura">Nova Altura</param>
        public void Cortar( ImagemEnum.Posicao posicao, int largura, int altura)
        {
            int x = 0;
            int y = 0;
            switch (posicao)
            {
                case ImagemEnum.Posicao.DireitaTopo:
                    // Right and bottom positions put the region flush against that edge. Example:
                    // a 800 wide image cut to 300 gives x = 500.
                    x = (imagem.Width - largura);
                    y = (0);
                    break;
                case ImagemEnum.Posicao.DireitaRodape:
                    x = (imagem.Width - largura);
                    y = (imagem.Height - altura);
                    break;
                case ImagemEnum.Posicao.EsquerdaTopo:
                    x = (0);
                    y = (0);
                    break;
                case ImagemEnum.Posicao.EsquerdaRodape:
                    x = (0);
                    y = (imagem.Height - altura);
                    break;
                case ImagemEnum.Posicao.Centro:
                    // Centering subtracts half of each size. Example: 800x600 cut to 300x200 gives
                    // x = 250, y = 200.
                    x = (int)Math.Round(imagem.Width / (double)2 - largura / (double)2);
                    y = (int)Math.Round(imagem.Height / (double)2 - altura / (double)2);
                    break;
                default:
                    break;
            }
            Cortar(x, y, largura, altura);
        }
        /// <summary>
        /// Corta a imagem e fixa a região pela posição escolhida livremente.
        /// </summary>
        /// <param name="x">De 0 a largura da imagem.</param>
        /// <param name="y">De 0 a altura da imagem.</param>
        /// <param name="largura">Largura da nova região.</param>
        /// <param name="altura">Altura da nova região.</param>
        public void Cortar( int x, int y, int largura, int altura)
        {
            // A negative origin is moved to zero and the width or height is shrunk by the same
            // amount, so the visible part of the requested area is kept. Example: x = -10 with
            // width 100 becomes x = 0 and width 90.
            if (x < 0)
            {
                largura = largura + x;
                x = 0;
            }
            if (y < 0)
            {
                altura = altura + y;
                y = 0;
            }
            // Width and height are capped at the image size, but x + width is not checked, so a
            // region past the right or bottom edge leaves that part of the new bitmap blank.
            if (largura > imagem.Width)
            {
                largura = imagem.Width;
            }
            if (altura > imagem.Height)
            {
                altura = imagem.Height;
            }
            Bitmap imgNova = new Bitmap(largura, altura);
            Rectangle recorte = new Rectangle(x, y, largura, altura);
            Graphics traçado = Graphics.FromImage(imgNova);
            // This DrawImage overload copies the source rectangle at its pixel size onto the new
            // bitmap at 0,0, with no scaling.
            traçado.DrawImage(imagem, 0, 0, recorte, GraphicsUnit.Pixel);
            traçado.Dispose();
            imagem.Dispose();
            imagem = imgNova;
        }
        /// <summary>
        /// Rotaciona a imagem no angulo desejado.
        /// </summary>
        /// <param name="angulo">Ângulo de rotação.</param>
        public void Girar(ImagemEnum.Angulo angulo)
        {
            switch (angulo)
            {
                // The enum names are mapped to the opposite GDI+ rotation: G90 uses Rotate270 and
                // G270 uses Rotate90, since RotateFlip turns clockwise.
                case ImagemEnum.Angulo.G90:
                    imagem.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case ImagemEnum.Angulo.G180:
                    imagem.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case ImagemEnum.Angulo.G270:
                    imagem.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Inverte (espelha) a imagem de acordo com o tipo escolhido.
        /// </summary>
        public void Inverter(ImagemEnum.Inverter tipo)
        {
            if (tipo == ImagemEnum.Inverter.Horizontal)
            {
                imagem.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            else if (tipo == ImagemEnum.Inverter.Vertical)
            {
                // Rotating 180 and then flipping on X is the same as a vertical flip.
                imagem.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            else
            {
                // Any value other than Horizontal or Vertical flips both axes, which equals a
                // 180-degree turn.
                imagem.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
        }
        public void Redimensionar( int maxLargura, int maxAltura)
        {
            Redimensionar(maxLargura, maxAltura, true, true);
        }
        /// <summary>
        /// Redimensiona a imagem de acordo com o tamanho desejado.
        /// </summary>
        public void Redimensionar(int maxLargura, int maxAltura, bool manterProporcao)
        {
            Redimensionar(maxLargura, maxAltura, manterProporcao, true);
        }
        /// <summary>
        /// Redimensiona a imagem de acordo com o tamanho desejado.
        /// </summary>
        public void Redimensionar(int maxLargura, int maxAltura, bool manterProporcao, bool evitarEsticamento)
        {
            int altura = 0;
            int largura = 0;
            if (manterProporcao)
            {
                // With proportion kept, the side that reaches its limit first is fixed and the other
                // side follows the aspect ratio, so the result fits the limits. Example: a 1000x100
                // image with limits 400x300 sets width 400 and height round(400 * 100/1000) = 40.
                if (imagem.Width * maxAltura < imagem.Height * maxLargura)
                {
                    altura = maxAltura;
                    largura = (int)Math.Round(altura * (imagem.Width / (double)imagem.Height));
                }
                else if (maxLargura < maxAltura)
                {
                    largura = maxLargura;
                    altura = (int)Math.Round(largura * (imagem.Height / (double)imagem.Width));
                }
                else if (imagem.Width > imagem.Height)
                {
                    largura = maxLargura;
                    altura = (int)Math.Round(largura * (imagem.Height / (double)imagem.Width));
                }
                else
                {
                    altura = maxAltura;
                    largura = (int)Math.Round(altura * (imagem.Width / (double)imagem.Height));
                }
            }
            else
            {
                largura = maxLargura;
                altura = maxAltura;
            }

            // When stretching is avoided, any result larger than the current image on either axis
            // keeps the original size instead, so the image is never enlarged.
            if (evitarEsticamento == true & (altura > imagem.Height | largura > imagem.Width))
            {
                largura = imagem.Width;
                altura = imagem.Height;
            }

            Bitmap imgNova = new Bitmap(largura, altura);
            Rectangle recorte = new Rectangle(0, 0, largura, altura);
            Graphics traçado = Graphics.FromImage(imgNova);
            // DrawImage with a destination rectangle scales the whole image into the new size.
            traçado.DrawImage(imagem, recorte);
            traçado.Dispose();
            imagem.Dispose();
            imagem = imgNova;
        }
        /// <summary>
        /// Matching is on the name's ending only, with no dot required, so "foojpg" also counts as
        /// JPEG; any unknown ending falls back to JPEG.
        /// </summary>
        private ImageFormat obterFormato(string arquivo)
        {
            if (arquivo.ToLower().EndsWith("jpg") || arquivo.ToLower().EndsWith("jpeg"))
            {
                return ImageFormat.Jpeg;
            }
            else if (arquivo.ToLower().EndsWith("gif"))
            {
                return ImageFormat.Gif;
            }
            else if (arquivo.ToLower().EndsWith("tif") || arquivo.ToLower().EndsWith("tiff"))
            {
                return ImageFormat.Tiff;
            }
            else if (arquivo.ToLower().EndsWith("png"))
            {
                return ImageFormat.Png;
            }
            else if (arquivo.ToLower().EndsWith("wmf"))
            {
                return ImageFormat.Wmf;
            }
            else if (arquivo.ToLower().EndsWith("ico") || arquivo.ToLower().EndsWith("icon"))
            {
                // "ico" and "icon" both map to the Icon format.
                return ImageFormat.Icon;
            }
            else
            {
                return ImageFormat.Jpeg;
            }
        }
        /// <summary>
        /// Salva a imagem no endereço original.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Saving back to the original address only works when the image came from a file
                // path; the message covers the URL case.
                Salvar(arquivoOriginal, obterFormato(arquivoOriginal));
            }
            catch (System.Exception ex)
            {
                throw new Exception("Caminho inválido. Provavelmente o caminho não existe ou a imagem não foi obtida de um arquivo, e sim de uma URL. Você deve especificar o caminho onde imagem será salva.");
            }
        }
        /// <summary>
        /// Salva a imagem no Stream.
        /// </summary>
        public void Salvar(Stream stream)
        {
            // The format comes from the original address; an image read from a stream or byte
            // array has no address, so it takes obterFormato's fallback, JPEG.
            Salvar(stream, obterFormato(arquivoOriginal ?? ""));
        }

        /// <summary>
        /// Salva a imagem em um arquivo.
        /// </summary>
        public void Salvar(string arquivo)
        {
            try
            {
                Salvar(arquivo, obterFormato(arquivo));
            }
            catch (Exception ex)
            {
                throw new Exception("Caminho inválido. Verifique o caminho do arquivo e tente novamente.");
            }
        }
        /// <summary>
        /// Salva a imagem no Stream de acordo com a opção de formato escolhida.
        /// </summary>
        public void Salvar(Stream stream, ImageFormat formato)
        {
            if (formato != ImageFormat.Jpeg)
            {
                imagem.Save(stream, formato);
            }
            else
            {
                ImageCodecInfo ImgCodeInfo = null;
                // The JPEG encoder is looked up by MIME type because the quality parameter only
                // applies through the Save overload that takes an ImageCodecInfo.
                foreach (ImageCodecInfo encInfo in ImageCodecInfo.GetImageEncoders())
                {
                    if ((encInfo.MimeType == "image/jpeg"))
                    {
                        ImgCodeInfo = encInfo;
                        break;
                    }
                }
                EncoderParameters EncParams = new EncoderParameters(1);
                // The enum value is the JPEG quality number itself: Alta gives 90, Media 60, Baixa
                // 15, all within the encoder's 0 to 100 range.
                EncParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)(int)this.Qualidade);

                imagem.Save(stream, ImgCodeInfo, EncParams);
            }
        }

        /// <summary>
        /// Salva a imagem em um arquivo de acordo com a opção de formato escolhida.
        /// </summary>
        public void Salvar(string arquivo, ImageFormat formato)
        {
            try
            {
                if (formato == ImageFormat.Jpeg)
                {
                    ImageCodecInfo ImgCodeInfo = null;
                    foreach (ImageCodecInfo encInfo in ImageCodecInfo.GetImageEncoders())
                    {
                        if ((encInfo.MimeType == "image/jpeg"))
                        {
                            ImgCodeInfo = encInfo;
                            break;
                        }
                    }
                    EncoderParameters EncParams = new EncoderParameters(1);
                    EncParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)(int)this.Qualidade);

                    imagem.Save(arquivo, ImgCodeInfo, EncParams);
                }
                else
                {
                    imagem.Save(arquivo, formato);
                }
                // ArquivoNovo holds only the most recent path that was saved successfully.
                arquivoNovo = arquivo;
            }
            catch (Exception ex)
            {
                throw new Exception("Caminho inválido. Verifique o caminho do arquivo e tente novamente.");
            }

        }

        /// <summary>
        /// Abre a imagem.
        /// </summary>
        private void abrirArquivo(ref Bitmap imgOriginal)
        {
            // The copy is drawn onto a fresh Bitmap so the source bitmap can be disposed here; for
            // a file source this releases the lock Image.FromFile keeps on the file, which lets
            // Salvar() later write back to the same path.
            imagem = new Bitmap(imgOriginal.Width, imgOriginal.Height);
            Graphics traçado = Graphics.FromImage(imagem);
            Rectangle copiaExata = new Rectangle(0, 0, imgOriginal.Width, imgOriginal.Height);
            traçado.DrawImage(imgOriginal, copiaExata);
            // After this call the caller's bitmap is disposed; callers must not use it again.
            imgOriginal.Dispose();
            traçado.Dispose();
        }
        public class ImagemEnum
        {
            /// <summary>
            /// Cor Alvo da área que deseja ser transparente.
            /// </summary>
            public enum Cor
            {
                Vermelho = 0,
                Verde = 1,
                Azul = 2
            }
            /// <summary>
            /// Posição/Alinhamento do recorte.
            /// </summary>
            public enum Posicao
            {
                DireitaTopo = 0,
                DireitaRodape = 1,
                EsquerdaTopo = 2,
                EsquerdaRodape = 3,
                Centro = 4
            }
            /// <summary>
            /// Ângulo de rotação.
            /// </summary>
            public enum Angulo
            {
                G90 = 0,
                G180 = 1,
                G270 = 2
            }
            /// <summary>
            /// Tipo de inversão de espelhamento da imagem.
            /// </summary>
            public enum Inverter
            {
                Horizontal = 0,
                Vertical = 1,
                Ambos = 2
            }
            /// <summary>
            /// Posição/Alinhamento da sobreposição.
            /// </summary>
            public enum Alinhamento
            {
                DireitaTopo = 0,
                DireitaRodape = 1,
                EsquerdaTopo = 2,
                EsquerdaRodape = 3,
                Centro = 4
            }
            /// <summary>
            /// Qualidade do arquivo Jpeg ao ser salvo.
            /// </summary>
            public enum Qualidade
            {
                /// <summary>
                /// These numbers are passed straight to the JPEG encoder as its quality setting, so
                /// a new member must stay within 0 to 100.
                /// </summary>
                Alta = 90,
                Media = 60,
                Baixa = 15
            }

        }
    }
}
