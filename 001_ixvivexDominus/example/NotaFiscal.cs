using System;
using System.Data;

namespace _ixvivex.Dominus.Exemplo
{
    /// <summary>
    /// A small record for the Log: table Nota_Fiscal, its items in Itens_Nota (mapped in the stand-in's log_tabela).
    /// </summary>
    public class NotaFiscal
    {
        private string[] keysName = { "nu_cnpj", "sq_nota" };

        public string NuCnpj { get; set; }
        public int SqNota { get; set; }
        public DateTime DtEmissao { get; set; }
        public decimal VlTotal { get; set; }
        public bool FlCancelada { get; set; }
        public string TpNota { get; set; }
        public DataTable ItensNota { get; set; }
    }
}
