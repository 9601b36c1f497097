/*
 * Checks clsValidacao's CPF, CNPJ and state-registration validators on formatted input. Numbers
 * with correct check digits pass and a changed last digit fails. Repeated-digit numbers and
 * numbers that are too short fail, and the state code is accepted in either case.
 */
using System;
using _ixvivex.Funcoes;
using Xunit;

namespace Funcoes.Tests
{
    public class ValidacaoTests
    {
        [Fact]
        public void CpfValidoInvalidoERepetido()
        {
            Assert.True(clsValidacao._ixvivexValidaCPF("529.982.247-25"));
            Assert.False(clsValidacao._ixvivexValidaCPF("529.982.247-24"));
            // All-equal digits satisfy the check-digit arithmetic, so a separate rule must be what
            // refuses them.
            Assert.False(clsValidacao._ixvivexValidaCPF("111.111.111-11"));
            // Too few digits gives false rather than an exception.
            Assert.False(clsValidacao._ixvivexValidaCPF("123"));
        }

        [Fact]
        public void CnpjValidoInvalidoERepetido()
        {
            Assert.True(clsValidacao._ixvivexValidaCNPJ("11.222.333/0001-81"));
            Assert.False(clsValidacao._ixvivexValidaCNPJ("11.222.333/0001-80"));
            // The all-zero CNPJ is refused in the same way as a repeated CPF.
            Assert.False(clsValidacao._ixvivexValidaCNPJ("00.000.000/0000-00"));
        }

        [Fact]
        public void InscricaoEstadualPorRegraDeEstado()
        {
            Assert.True(clsValidacao._ixvivexValidaInscricao("SP", "110.042.490.114"));
            Assert.False(clsValidacao._ixvivexValidaInscricao("SP", "110.042.490.115"));
            // The lowercase state code shows that the state is matched regardless of case.
            Assert.True(clsValidacao._ixvivexValidaInscricao("sc", "251.040.852"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("RR", "24006628-1"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("DF", "07.300001.001-09"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("GO", "10.987.654-7"));
            // Changing a leading digit alone is enough to make the DF number invalid.
            Assert.False(clsValidacao._ixvivexValidaInscricao("DF", "08.300001.001-09"));
            // A number too short for the state's rule gives false rather than an exception.
            Assert.False(clsValidacao._ixvivexValidaInscricao("SC", "251"));
            // A check digit whose remainder gives 10 or 11 (mod 11) or 10 (mod 10) is 0
            Assert.True(clsValidacao._ixvivexValidaInscricao("PR", "25826780-09"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("BA", "642002-08"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("BA", "551988-04"));
            Assert.True(clsValidacao._ixvivexValidaInscricao("MG", "726.169.577/9409"));
        }
    }
}
