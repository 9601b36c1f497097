/*
 * Checks clsUtil's helpers: Portuguese day, month and long-date names, accent and punctuation
 * removal, CPF/CNPJ masks, padding, two-decimal truncation and DateDiff. Some helpers are instance
 * methods and others are static, as the calls show.
 */
using System;
using _ixvivex.Funcoes;
using Xunit;

namespace Funcoes.Tests
{
    public class UtilTests
    {
        [Fact]
        public void NomesEDataPorExtenso()
        {
            clsUtil util = new clsUtil();
            DateTime data = new DateTime(2024, 3, 5);
            Assert.Equal("Terça-Feira", util._ixvivexDiaExtenso(data));
            Assert.Equal("Domingo", util._ixvivexDiaExtenso(new DateTime(2024, 3, 3)));
            Assert.Equal("Março", util._ixvivexMesExtenso(data));
            Assert.Equal("5 de Março de 2024", util._ixvivexDataExtenso(data));
        }

        [Fact]
        public void AcentosEMascaras()
        {
            Assert.Equal("Sao Jose Acucar", new clsUtil()._ixvivexRetiraAcentos("São José Açúcar"));
            Assert.Equal("12345678000190", clsUtil._ixvivexRetiraChar("12.345.678/0001-90"));
            // Punctuation is removed but the space stays.
            Assert.Equal("61 3333", clsUtil._ixvivexRetiraChar("(61) 3333"));
            Assert.Equal("123.456.789-01", clsUtil._ixvivexFormataCnpjCpf("12345678901"));
            Assert.Equal("12.345.678/0001-90", clsUtil._ixvivexFormataCnpjCpf("12345678000190"));
            // An input of any length other than 11 or 14 digits gives an empty string.
            Assert.Equal("", clsUtil._ixvivexFormataCnpjCpf("123"));
        }

        [Fact]
        public void CompletarPelosDoisLados()
        {
            // With no fill character, zeros are added on the left; with "*" the fill goes on the
            // right; an input longer than the width comes back whole.
            Assert.Equal("00042", clsUtil.Completar("42", 5));
            Assert.Equal("ab**", clsUtil.Completar("ab", "*", 4));
            Assert.Equal("abcdef", clsUtil.Completar("abcdef", 3));
        }

        [Fact]
        public void TruncarEmDuasCasas()
        {
            // 12.345 gives 12.34, not 12.35, because the third decimal is cut rather than rounded.
            Assert.Equal(12.34, clsUtil._ixvivexTruncar(12.345));
            // 0.29 must stay 0.29, although 0.29 times 100 in double arithmetic falls just short
            // of 29.
            Assert.Equal(0.29, clsUtil._ixvivexTruncar(0.29));
        }

        [Fact]
        public void DateDiffPorIntervalo()
        {
            DateTime inicio = new DateTime(2024, 1, 1);
            // The two dates are 60 days, 1 hour and 30 minutes apart: 60 whole days and 60 × 24 +
            // 1 = 1441 whole hours.
            DateTime fim = inicio.AddDays(60).AddHours(1).AddMinutes(30);
            Assert.Equal(60, clsUtil.DateDiff(clsUtil.DateInterval.Day, inicio, fim));
            Assert.Equal(1441, clsUtil.DateDiff(clsUtil.DateInterval.Hour, inicio, fim));
            Assert.Equal(2, clsUtil.DateDiff(clsUtil.DateInterval.Month, inicio, fim));
            Assert.Equal(0, clsUtil.DateDiff(clsUtil.DateInterval.Year, inicio, fim));
            // Swapping the arguments gives the same count with a negative sign.
            Assert.Equal(-60, clsUtil.DateDiff(clsUtil.DateInterval.Day, fim, inicio));
        }
    }
}
