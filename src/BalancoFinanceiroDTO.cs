/*
 * Holds four financial summaries and fills in their derived totals through Calcula. Three are
 * Balanco instances: each item gets SaldoFinal = SaldoInicial + Entradas - Saidas, and each
 * Sumario adds up its items. The fourth groups cash-generation items and subtracts the second
 * group's total from the first's. Every list, and the Sumario and Resultado objects, must be set
 * before Calcula runs, or it throws NullReferenceException.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class BalancoFinanceiroDTO
    {
        public Balanco ContasCorrentes { get; set; }
        public GeracaoDeCaixa GeracaoDeCaixaPorContaContabil { get; set; }
        public Balanco ContasAReceber { get; set; }
        public Balanco ContasAPagar { get; set; }

        public void Calcula()
        {
            ContasCorrentes.CalculaSaldosFinais();
            ContasCorrentes.CalculaSumario();

            GeracaoDeCaixaPorContaContabil.CalculaTotaisDosGrupos();
            // Must follow CalculaTotaisDosGrupos, because the result reads the group Valor totals
            // that step writes.
            GeracaoDeCaixaPorContaContabil.CalculaResultado();

            ContasAReceber.CalculaSaldosFinais();
            ContasAReceber.CalculaSumario();

            ContasAPagar.CalculaSaldosFinais();
            ContasAPagar.CalculaSumario();
        }

        public class Balanco
        {
            public List<ItemDeBalanco> Movimentos { get; set; }
            public ItemDeBalanco Sumario { get; set; }

            public void CalculaSaldosFinais()
            {
                foreach (var item in Movimentos)
                {
                    item.CalculaSaldoFinal();
                }
            }

            public void CalculaEntradas()
            {
                foreach (var item in Movimentos)
                {
                    item.CalculaEntradas();
                }
            }

            public void CalculaSumario()
            {
                // The summary is built from the items' inputs, not from their SaldoFinal, so it is
                // correct even if CalculaSaldosFinais has not run. An empty list gives zeros.
                Sumario.SaldoInicial = Movimentos.Sum((m) => m.SaldoInicial);
                Sumario.Entradas = Movimentos.Sum((m) => m.Entradas);
                Sumario.Saidas = Movimentos.Sum((m) => m.Saidas);
                Sumario.CalculaSaldoFinal();
            }
        }

        public class ItemDeBalanco
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public decimal SaldoInicial { get; set; }
            public decimal Entradas { get; set; }
            public decimal Saidas { get; set; }
            public decimal SaldoFinal { get; set; }

            public void CalculaSaldoFinal()
            {
                // SaldoInicial 100, Entradas 50 and Saidas 30 give 120.
                SaldoFinal = SaldoInicial + Entradas - Saidas;
            }

            public void CalculaEntradas()
            {
                // Inverse of CalculaSaldoFinal: SaldoFinal 120, SaldoInicial 100 and Saidas 30
                // give Entradas 50. Calcula does not call it.
                Entradas = SaldoFinal - SaldoInicial + Saidas;
            }
        }

        public class GeracaoDeCaixa
        {
            public List<GrupoDeGeracaoDeCaixa> Grupos { get; set; }
            public ItemDeGeracaoDeCaixa Resultado { get; set; }

            public void CalculaTotaisDosGrupos()
            {
                foreach (var grupo in Grupos)
                {
                    grupo.Calcula();
                }
            }

            public void CalculaResultado()
            {
                // Needs at least two groups, else ArgumentOutOfRangeException; groups after the
                // second are ignored. Totals of 500 and 320 give 180.
                Resultado.Valor = Grupos[0].Valor - Grupos[1].Valor;
            }
        }

        public class GrupoDeGeracaoDeCaixa
        {
            public string Nome { get; set; }
            public string Natureza { get; set; }
            public decimal Valor { get; set; }
            public List<ItemDeGeracaoDeCaixa> Itens { get; set; }

            public void Calcula()
            {
                Valor = Itens.Sum((i) => i.Valor);
            }
        }

        public class ItemDeGeracaoDeCaixa
        {
            public string Natureza { get; set; }
            public int IdGrupo { get; set; }
            public string Nome { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
