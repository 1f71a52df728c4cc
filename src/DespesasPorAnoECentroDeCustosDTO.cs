/*
 * Describes an expense report laid out by agricultural year and cost center: the top-level object
 * holds the list of years and a tree of cost centers, each with accounting groups, each with
 * accounts that carry a decimal array of amounts. Constant strings name the options for ordering,
 * value source, costing criterion and account hierarchy. Nothing in the class ties the length of
 * an account's Valores to the number of entries in Anos, so whoever fills or reads the object must
 * keep them aligned.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DespesasPorAnoECentroDeCustosDTO
    {
        // Ordenação
        public const string OrdemAlfabetica = "Alfabética";
        /// <summary>
        /// These are const, so their text is compiled into every caller; changing a value means
        /// rebuilding those callers, and any match against them needs the exact text, accents
        /// included.
        /// </summary>
        public const string OrdemDeValor = "Valor";

        // Estratégia de busca dos valores
        public const string ProducaoEstimada = "Produção estimada";
        public const string ProducaoEfetiva = "Produção efetiva";

        // Critério de apuração
        public const string CriterioDeApuracaoApenasCustos = "Apenas custos";
        /// <summary>
        /// The two criteria differ in what gets totalled: costs alone, or costs together with
        /// expenses.
        /// </summary>
        public const string CriterioDeApuracaoCustosEDespesas = "Custos e despesas";

        // (Des)Estruturação das contas
        public const string ComHierarquia = "Com hierarquia";
        public const string SemHierarquia = "Sem hierarquia";

        // Anos
        public List<DespesasPorAnoECentroDeCustosDTO.AnoAgricolaDTO> Anos { get; set; }

        // CCs
        public List<DespesasPorAnoECentroDeCustosDTO.CentroDeCustosDTO> CentrosDeCustos { get; set; }

        // Anos agrícolas
        public class AnoAgricolaDTO
        {
            // Sequencial
            public int Sequencia { get; set; }

            // IdAnoAgricola
            public int IdAnoAgricola { get; set; }

            // Ano agrícola formatado
            public string AnoFormatado { get; set; }
        }

        // CCs
        public class CentroDeCustosDTO
        {
            // IdCentroDeCusto
            public int Id { get; set; }

            // NomeDoCentroDeCusto
            public string Nome { get; set; }

            // Grupos contábeis
            public List<DespesasPorAnoECentroDeCustosDTO.GrupoContabilDTO> GruposContabeis { get; set; }
        }

        // Grupos
        public class GrupoContabilDTO
        {
            // IdGrupoContabil
            public int Id { get; set; }

            // NomeGrupoContabil
            public string Nome { get; set; }

            // ContasContabeis
            public List<DespesasPorAnoECentroDeCustosDTO.ContaContabilDTO> Contas { get; set; }
        }

        // Contas
        public class ContaContabilDTO
        {
            // IdContaContabil
            public int Id { get; set; }

            // Codigo reduzido
            public int CodigoReduzido { get; set; }

            // NomeDaContaContabil
            public string Nome { get; set; }

            // Despesas por ano
            public decimal[] Valores { get; set; }
        }
    }
}
