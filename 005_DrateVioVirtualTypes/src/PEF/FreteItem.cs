/*
 * Plain data holder for one freight item. Unlike the BaseTypes rows, it has auto-properties with
 * no change notification, no column attributes and no Serializable mark. SequenciaPEF is long, the
 * same type as PagamentoEletronicoFrete.Sequencia.
 */
namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>A freight item of a PEF (one row of fnc_pef_select_frete_itens).</summary>
    public class FreteItem
    {
        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public long SequenciaPEF { get; set; }

        public int SequenciaValor { get; set; }

        public string TipoItemFrete { get; set; }

        public int Tipo { get; set; }

        public decimal Valor { get; set; }

        public int Situacao { get; set; }

        public int Reduzido { get; set; }

        public int Historico { get; set; }

        public int CentroCusto { get; set; }
    }
}
