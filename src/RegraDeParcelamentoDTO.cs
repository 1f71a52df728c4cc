/*
 * Holds an installment rule as four settable values, plus read-only flags that each compare one of
 * those values with a single enum member. Copia and Clona duplicate a rule by copying only the
 * four stored values, because the flags are recomputed from them on every read.
 */
using System.Runtime.Serialization;
using Constants.Enumeration;

namespace DataTransfer.DTO
{
    public class RegraDeParcelamentoDTO
    {
        public FrequenciasDeVencimentosEnum FrequenciaDeVencimentos { get; set; }
        public int NumeroDeParcelas { get; set; }
        public FormasDeTratamentoDeDiasNaoUteisEnum FormaDeTratamentoDeDiasNaoUteis { get; set; }
        public FormasDeAjusteDeRestoDeDivisaoEnum FormaDeAjusteDeRestoDeDivisao { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps the computed flags out of data contract serialization, and they
        /// come back from the stored enums after deserialization.
        /// </summary>
        [IgnoreDataMember]
        public bool IsVencimentoAVista { get { return FrequenciaDeVencimentos == FrequenciasDeVencimentosEnum.AVista; } }
        /// <summary>
        /// For any one FormaDeTratamentoDeDiasNaoUteis value, at most one of these three flags is
        /// true.
        /// </summary>
        [IgnoreDataMember]
        public bool IsAnteciparDiasNaoUteis { get { return FormaDeTratamentoDeDiasNaoUteis == FormasDeTratamentoDeDiasNaoUteisEnum.AntecipaVencimentoParaOUltimoDiaUtil; } }
        [IgnoreDataMember]
        public bool IsPosteciparDiasNaoUteis { get { return FormaDeTratamentoDeDiasNaoUteis == FormasDeTratamentoDeDiasNaoUteisEnum.PostergaVencimentoParaOProximoDiaUtil; } }
        [IgnoreDataMember]
        public bool IsManterDiasNaoUteis { get { return FormaDeTratamentoDeDiasNaoUteis == FormasDeTratamentoDeDiasNaoUteisEnum.Manter; } }
        [IgnoreDataMember]
        public bool IsAjustarRestoNaPrimeiraParcela { get { return FormaDeAjusteDeRestoDeDivisao == FormasDeAjusteDeRestoDeDivisaoEnum.RestoEmPrimeiraParcela; } }
        [IgnoreDataMember]
        public bool IsAjustarRestoNaUltimaParcela { get { return FormaDeAjusteDeRestoDeDivisao == FormasDeAjusteDeRestoDeDivisaoEnum.RestoEmUltimaParcela; } }

        /// <summary>
        /// Throws NullReferenceException if either argument is null. A new stored property must be
        /// copied here too, or Clona leaves it at its default.
        /// </summary>
        public static void Copia(RegraDeParcelamentoDTO origem, RegraDeParcelamentoDTO destino)
        {
            destino.FormaDeAjusteDeRestoDeDivisao = origem.FormaDeAjusteDeRestoDeDivisao;
            destino.FormaDeTratamentoDeDiasNaoUteis = origem.FormaDeTratamentoDeDiasNaoUteis;
            destino.FrequenciaDeVencimentos = origem.FrequenciaDeVencimentos;
            destino.NumeroDeParcelas = origem.NumeroDeParcelas;
        }
        public RegraDeParcelamentoDTO Clona()
        {
            var retorno = new RegraDeParcelamentoDTO();
            Copia(this, retorno);
            return retorno;
        }
    }
}
