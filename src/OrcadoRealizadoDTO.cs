/*
 * Holds a twelve-month budget-versus-realized report and computes its derived figures. The report
 * level carries filter descriptions, id lists, the column layout (Colunas) and the rows (Verbas).
 * Each row holds twelve budget months, twelve realized months, their totals, differences and
 * percentages, and each setter calls OnPropertyChanged only when the value changes. Calcula needs
 * Colunas and Verbas both set. It totals detail rows, rolls member rows into the summary rows
 * named by their Grupo, and chains those summaries into derived result rows. It then fills
 * differences and percentages for every row. RemoveVerbasZeradas prunes detail rows by their
 * stored totals, so it reflects whatever the last Calcula left.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Report-level state shared by the calculations below: Colunas decides which month positions
    /// count toward totals, and Verbas is the row list that Calcula and RemoveVerbasZeradas read
    /// and change in place.
    /// </summary>
    public class OrcadoRealizadoDTO : DTOBase
    {
        private string numeroVersaoETitulo;
        /// <summary>
        /// Compared ordinally, so a value that differs only in letter case still counts as a change
        /// and notifies, while assigning null over null notifies nothing.
        /// </summary>
        public string NumeroVersaoETitulo
        {
            get { return numeroVersaoETitulo; }
            set
            {
                // Returning early on an equal value keeps OnPropertyChanged from firing for no-op
                // assignments. The field is assigned before the notification so handlers read the
                // new value, and every setter below keeps this guard, assign, notify order.
                if (string.Equals(numeroVersaoETitulo, value, StringComparison.Ordinal)) return;
                numeroVersaoETitulo = value;
                OnPropertyChanged(PropertyNames.NumeroVersaoETitulo);
            }
        }

        private DateTime dataInicial;
        /// <summary>
        /// DateTime.Equals compares ticks only, so assigning the same instant with a different Kind
        /// counts as no change and raises nothing.
        /// </summary>
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                if (DateTime.Equals(dataInicial, value)) return;
                dataInicial = value;
                OnPropertyChanged(PropertyNames.DataInicial);
            }
        }

        private DateTime dataFinal;
        /// <summary>
        /// No calculation here reads it, and the setter enforces no ordering against DataInicial.
        /// </summary>
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value)) return;
                dataFinal = value;
                OnPropertyChanged(PropertyNames.DataFinal);
            }
        }

        private string abrangencia;
        /// <summary>
        /// Free text shown with the report; Calcula never reads it.
        /// </summary>
        public string Abrangencia
        {
            get { return abrangencia; }
            set
            {
                if (string.Equals(abrangencia, value, StringComparison.Ordinal)) return;
                abrangencia = value;
                OnPropertyChanged(PropertyNames.Abrangencia);
            }
        }

        private string nomesDasEmpresas;
        /// <summary>
        /// A single string beside IdsEmpresas; the setters do not keep the names and the ids in
        /// step, so callers must update both.
        /// </summary>
        public string NomesDasEmpresas
        {
            get { return nomesDasEmpresas; }
            set
            {
                if (string.Equals(nomesDasEmpresas, value, StringComparison.Ordinal)) return;
                nomesDasEmpresas = value;
                OnPropertyChanged(PropertyNames.NomesDasEmpresas);
            }
        }

        private string nomesDasUnidadesDeNegocio;
        /// <summary>
        /// Same ordinal guard as the other string properties; not used by any calculation.
        /// </summary>
        public string NomesDasUnidadesDeNegocio
        {
            get { return nomesDasUnidadesDeNegocio; }
            set
            {
                if (string.Equals(nomesDasUnidadesDeNegocio, value, StringComparison.Ordinal)) return;
                nomesDasUnidadesDeNegocio = value;
                OnPropertyChanged(PropertyNames.NomesDasUnidadesDeNegocio);
            }
        }

        private string nomesDosCentrosDeCustos;
        /// <summary>
        /// Display text only; no id list for cost centres exists at this level.
        /// </summary>
        public string NomesDosCentrosDeCustos
        {
            get { return nomesDosCentrosDeCustos; }
            set
            {
                if (string.Equals(nomesDosCentrosDeCustos, value, StringComparison.Ordinal)) return;
                nomesDosCentrosDeCustos = value;
                OnPropertyChanged(PropertyNames.NomesDosCentrosDeCustos);
            }
        }

        /// <summary>
        /// Starts as an empty list so callers can Add to it without a null check; Colunas and
        /// Verbas get no such default.
        /// </summary>
        private List<int> idsEmpresas = new List<int>();
        public List<int> IdsEmpresas
        {
            get { return idsEmpresas; }
            set
            {
                // Equals on a List is reference equality: assigning a different list holding the
                // same ids still notifies, while Add or Remove on the current list notifies
                // nothing.
                if (Equals(idsEmpresas, value)) return;
                idsEmpresas = value;
                OnPropertyChanged(PropertyNames.IdsEmpresas);
            }
        }

        private List<int> idsUnidadesDeNegocio = new List<int>();
        /// <summary>
        /// Same reference-equality rule as IdsEmpresas, so in-place edits to the list raise no
        /// notification.
        /// </summary>
        public List<int> IdsUnidadesDeNegocio
        {
            get { return idsUnidadesDeNegocio; }
            set
            {
                if (Equals(idsUnidadesDeNegocio, value)) return;
                idsUnidadesDeNegocio = value;
                OnPropertyChanged(PropertyNames.IdsUnidadesDeNegocio);
            }
        }

        /// <summary>
        /// Starts null and the total helpers index it by position, so it must be assigned before
        /// Calcula runs. Position i governs month i+1 through its Visivel flag.
        /// </summary>
        private List<Coluna> colunas;
        public List<Coluna> Colunas
        {
            get { return colunas; }
            set
            {
                if (Equals(colunas, value)) return;
                colunas = value;
                OnPropertyChanged(PropertyNames.Colunas);
            }
        }

        private List<Verba> verbas;
        /// <summary>
        /// Assigning a new list replaces the rows wholesale; Calcula and RemoveVerbasZeradas
        /// instead mutate the current list and its rows in place, which raises row notifications
        /// but none for this property.
        /// </summary>
        public List<Verba> Verbas
        {
            get { return verbas; }
            set
            {
                if (Equals(verbas, value)) return;
                verbas = value;
                OnPropertyChanged(PropertyNames.Verbas);
            }
        }

        /// <summary>
        /// Drops detail rows (IdConta above 0) whose stored budget and realized totals are both
        /// exactly zero; rows with IdConta 0 or below are always kept. The totals read are the
        /// stored ones, so after Calcula a row whose values sit only in hidden months counts as
        /// zero and is removed.
        /// </summary>
        public void RemoveVerbasZeradas()
        {
            // ToList snapshots the matches first, because removing from Verbas while the lazy
            // Where is still enumerating it would throw InvalidOperationException.
            foreach (var verba in Verbas.Where(v => v.IdConta > 0 && v.ValorOrcadoTotal == 0m && v.ValorRealizadoTotal == 0m).ToList())
            {
                Verbas.Remove(verba);
            }
        }

        /// <summary>
        /// Rebuilds the derived figures in a fixed order, because each summary step reads results
        /// written by an earlier one. Detail totals come first. Then the group summaries are summed
        /// from their members, and the chained rows RECEITA LÍQUIDA, LUCRO BRUTO, TOTAL DOS CUSTOS
        /// E DESPESAS, RESULTADO OPERACIONAL and RESULTADO are derived from those summaries.
        /// Differences and percentages are filled last, for all rows.
        /// </summary>
        public void Calcula()
        {
            foreach (var verba in Verbas)
            {
                // Rows with IdConta 0 are skipped here. The named summary rows get their totals in
                // the steps below, and any other IdConta 0 row keeps whatever totals it already
                // had.
                if (verba.IdConta == 0) continue;

                // Totals follow column visibility, so a detail row's total can differ from the
                // plain sum of its twelve months.
                calculaTotalOrcadoDaVerba(verba);
                calculaTotalRealizadoDaVerba(verba);
            }

            // Rows without a Grupo are indexed by description, which is how the fixed names below
            // find them. ToDictionary throws ArgumentException if two such rows share a
            // description and ArgumentNullException if one has a null description, so those
            // descriptions must be set and unique.
            var verbasESumarios = Verbas.Where(d => d.Grupo == null).ToDictionary(d => d.DescricaoDaConta, d => d);
            // Rows with a Grupo are bucketed by it. Indexing an ILookup with a key that has no
            // rows returns an empty sequence rather than throwing, so a summary row without
            // members gets zero in every month.
            var contasPorGrupo = Verbas.Where(d => d.Grupo != null).ToLookup(d => d.Grupo, d => d);

            // The group sums run before the totals, because the totals read the monthly values the
            // sums have just written. Monthly sums include every member month regardless of
            // visibility; only the total step applies Colunas.
            if (verbasESumarios.ContainsKey("RECEITA BRUTA"))
            {
                var sumarioReceitaBruta = verbasESumarios["RECEITA BRUTA"];
                // The lookup key is the summary row's own description, so the members are exactly
                // the rows whose Grupo equals RECEITA BRUTA under ordinal string equality.
                calculaTotalOrcadoDoGrupo(sumarioReceitaBruta, contasPorGrupo[sumarioReceitaBruta.DescricaoDaConta]);
                calculaTotalOrcadoDaVerba(sumarioReceitaBruta);
                calculaTotalRealizadoDoGrupo(sumarioReceitaBruta, contasPorGrupo[sumarioReceitaBruta.DescricaoDaConta]);
                calculaTotalRealizadoDaVerba(sumarioReceitaBruta);
            }

            // Same sum-then-total sequence as RECEITA BRUTA; skipped entirely when no ungrouped
            // row carries this description.
            if (verbasESumarios.ContainsKey("DEDUÇÕES DA RECEITA BRUTA"))
            {
                var sumarioDeducoesDaReceitaBruta = verbasESumarios["DEDUÇÕES DA RECEITA BRUTA"];
                calculaTotalOrcadoDoGrupo(sumarioDeducoesDaReceitaBruta, contasPorGrupo[sumarioDeducoesDaReceitaBruta.DescricaoDaConta]);
                calculaTotalOrcadoDaVerba(sumarioDeducoesDaReceitaBruta);
                calculaTotalRealizadoDoGrupo(sumarioDeducoesDaReceitaBruta, contasPorGrupo[sumarioDeducoesDaReceitaBruta.DescricaoDaConta]);
                calculaTotalRealizadoDaVerba(sumarioDeducoesDaReceitaBruta);
            }

            // Realized months of RECEITA LÍQUIDA are bruta minus deduções, month by month, so
            // month 1 with bruta 1000 and deduções 150 gives 850. Its budget months are not
            // assigned here, so its budget total comes from the budget months the row already
            // holds.
            if (verbasESumarios.ContainsKey("RECEITA BRUTA") && verbasESumarios.ContainsKey("DEDUÇÕES DA RECEITA BRUTA") && verbasESumarios.ContainsKey("RECEITA LÍQUIDA"))
            {
                var sumarioReceitaBruta = verbasESumarios["RECEITA BRUTA"];
                var sumarioDeducoesDaReceitaBruta = verbasESumarios["DEDUÇÕES DA RECEITA BRUTA"];
                var sumarioReceitaLiquida = verbasESumarios["RECEITA LÍQUIDA"];

                sumarioReceitaLiquida.ValorRealizado01 = sumarioReceitaBruta.ValorRealizado01 - sumarioDeducoesDaReceitaBruta.ValorRealizado01;
                sumarioReceitaLiquida.ValorRealizado02 = sumarioReceitaBruta.ValorRealizado02 - sumarioDeducoesDaReceitaBruta.ValorRealizado02;
                sumarioReceitaLiquida.ValorRealizado03 = sumarioReceitaBruta.ValorRealizado03 - sumarioDeducoesDaReceitaBruta.ValorRealizado03;
                sumarioReceitaLiquida.ValorRealizado04 = sumarioReceitaBruta.ValorRealizado04 - sumarioDeducoesDaReceitaBruta.ValorRealizado04;
                sumarioReceitaLiquida.ValorRealizado05 = sumarioReceitaBruta.ValorRealizado05 - sumarioDeducoesDaReceitaBruta.ValorRealizado05;
                sumarioReceitaLiquida.ValorRealizado06 = sumarioReceitaBruta.ValorRealizado06 - sumarioDeducoesDaReceitaBruta.ValorRealizado06;
                sumarioReceitaLiquida.ValorRealizado07 = sumarioReceitaBruta.ValorRealizado07 - sumarioDeducoesDaReceitaBruta.ValorRealizado07;
                sumarioReceitaLiquida.ValorRealizado08 = sumarioReceitaBruta.ValorRealizado08 - sumarioDeducoesDaReceitaBruta.ValorRealizado08;
                sumarioReceitaLiquida.ValorRealizado09 = sumarioReceitaBruta.ValorRealizado09 - sumarioDeducoesDaReceitaBruta.ValorRealizado09;
                sumarioReceitaLiquida.ValorRealizado10 = sumarioReceitaBruta.ValorRealizado10 - sumarioDeducoesDaReceitaBruta.ValorRealizado10;
                sumarioReceitaLiquida.ValorRealizado11 = sumarioReceitaBruta.ValorRealizado11 - sumarioDeducoesDaReceitaBruta.ValorRealizado11;
                sumarioReceitaLiquida.ValorRealizado12 = sumarioReceitaBruta.ValorRealizado12 - sumarioDeducoesDaReceitaBruta.ValorRealizado12;
                // The totals are recomputed after the months are set, so they honour Colunas
                // visibility like every other row.
                calculaTotalOrcadoDaVerba(sumarioReceitaLiquida);
                calculaTotalRealizadoDaVerba(sumarioReceitaLiquida);
            }

            // CUSTOS is read without a ContainsKey check, so Verbas must contain an ungrouped row
            // with exactly that description or the indexer throws KeyNotFoundException. DESPESAS
            // below has the same requirement.
            var sumarioCustos = verbasESumarios["CUSTOS"];
            // Sums the budget and realized months of every row whose Grupo is CUSTOS; in the
            // running example that gives 400 realized for month 1.
            calculaTotalOrcadoDoGrupo(sumarioCustos, contasPorGrupo[sumarioCustos.DescricaoDaConta]);
            calculaTotalOrcadoDaVerba(sumarioCustos);
            calculaTotalRealizadoDoGrupo(sumarioCustos, contasPorGrupo[sumarioCustos.DescricaoDaConta]);
            calculaTotalRealizadoDaVerba(sumarioCustos);

            // Reads RECEITA LÍQUIDA's realized months as the block above left them, or as loaded
            // if that block was skipped for lack of bruta or deduções. In the example, líquida 850
            // minus CUSTOS 400 gives LUCRO BRUTO 450 for month 1.
            if (verbasESumarios.ContainsKey("RECEITA LÍQUIDA") && verbasESumarios.ContainsKey("LUCRO BRUTO"))
            {
                var sumarioReceitaLiquida = verbasESumarios["RECEITA LÍQUIDA"];
                var sumarioLucroBruto = verbasESumarios["LUCRO BRUTO"];

                sumarioLucroBruto.ValorRealizado01 = sumarioReceitaLiquida.ValorRealizado01 - sumarioCustos.ValorRealizado01;
                sumarioLucroBruto.ValorRealizado02 = sumarioReceitaLiquida.ValorRealizado02 - sumarioCustos.ValorRealizado02;
                sumarioLucroBruto.ValorRealizado03 = sumarioReceitaLiquida.ValorRealizado03 - sumarioCustos.ValorRealizado03;
                sumarioLucroBruto.ValorRealizado04 = sumarioReceitaLiquida.ValorRealizado04 - sumarioCustos.ValorRealizado04;
                sumarioLucroBruto.ValorRealizado05 = sumarioReceitaLiquida.ValorRealizado05 - sumarioCustos.ValorRealizado05;
                sumarioLucroBruto.ValorRealizado06 = sumarioReceitaLiquida.ValorRealizado06 - sumarioCustos.ValorRealizado06;
                sumarioLucroBruto.ValorRealizado07 = sumarioReceitaLiquida.ValorRealizado07 - sumarioCustos.ValorRealizado07;
                sumarioLucroBruto.ValorRealizado08 = sumarioReceitaLiquida.ValorRealizado08 - sumarioCustos.ValorRealizado08;
                sumarioLucroBruto.ValorRealizado09 = sumarioReceitaLiquida.ValorRealizado09 - sumarioCustos.ValorRealizado09;
                sumarioLucroBruto.ValorRealizado10 = sumarioReceitaLiquida.ValorRealizado10 - sumarioCustos.ValorRealizado10;
                sumarioLucroBruto.ValorRealizado11 = sumarioReceitaLiquida.ValorRealizado11 - sumarioCustos.ValorRealizado11;
                sumarioLucroBruto.ValorRealizado12 = sumarioReceitaLiquida.ValorRealizado12 - sumarioCustos.ValorRealizado12;
                calculaTotalOrcadoDaVerba(sumarioLucroBruto);
                calculaTotalRealizadoDaVerba(sumarioLucroBruto);
            }

            // DESPESAS must be summed before TOTAL DOS CUSTOS E DESPESAS and RESULTADO
            // OPERACIONAL, which both read its realized months; 200 for month 1 in the running
            // example.
            var sumarioDespesas = verbasESumarios["DESPESAS"];
            calculaTotalOrcadoDoGrupo(sumarioDespesas, contasPorGrupo[sumarioDespesas.DescricaoDaConta]);
            calculaTotalOrcadoDaVerba(sumarioDespesas);
            calculaTotalRealizadoDoGrupo(sumarioDespesas, contasPorGrupo[sumarioDespesas.DescricaoDaConta]);
            calculaTotalRealizadoDaVerba(sumarioDespesas);

            // Adds rather than subtracts, so CUSTOS 400 plus DESPESAS 200 gives 600 realized for
            // month 1. As with the other derived rows, only realized months are written.
            if (verbasESumarios.ContainsKey("TOTAL DOS CUSTOS E DESPESAS"))
            {
                var sumarioTotalDosCustosEDespesas = verbasESumarios["TOTAL DOS CUSTOS E DESPESAS"];
                sumarioTotalDosCustosEDespesas.ValorRealizado01 = sumarioCustos.ValorRealizado01 + sumarioDespesas.ValorRealizado01;
                sumarioTotalDosCustosEDespesas.ValorRealizado02 = sumarioCustos.ValorRealizado02 + sumarioDespesas.ValorRealizado02;
                sumarioTotalDosCustosEDespesas.ValorRealizado03 = sumarioCustos.ValorRealizado03 + sumarioDespesas.ValorRealizado03;
                sumarioTotalDosCustosEDespesas.ValorRealizado04 = sumarioCustos.ValorRealizado04 + sumarioDespesas.ValorRealizado04;
                sumarioTotalDosCustosEDespesas.ValorRealizado05 = sumarioCustos.ValorRealizado05 + sumarioDespesas.ValorRealizado05;
                sumarioTotalDosCustosEDespesas.ValorRealizado06 = sumarioCustos.ValorRealizado06 + sumarioDespesas.ValorRealizado06;
                sumarioTotalDosCustosEDespesas.ValorRealizado07 = sumarioCustos.ValorRealizado07 + sumarioDespesas.ValorRealizado07;
                sumarioTotalDosCustosEDespesas.ValorRealizado08 = sumarioCustos.ValorRealizado08 + sumarioDespesas.ValorRealizado08;
                sumarioTotalDosCustosEDespesas.ValorRealizado09 = sumarioCustos.ValorRealizado09 + sumarioDespesas.ValorRealizado09;
                sumarioTotalDosCustosEDespesas.ValorRealizado10 = sumarioCustos.ValorRealizado10 + sumarioDespesas.ValorRealizado10;
                sumarioTotalDosCustosEDespesas.ValorRealizado11 = sumarioCustos.ValorRealizado11 + sumarioDespesas.ValorRealizado11;
                sumarioTotalDosCustosEDespesas.ValorRealizado12 = sumarioCustos.ValorRealizado12 + sumarioDespesas.ValorRealizado12;
                calculaTotalOrcadoDaVerba(sumarioTotalDosCustosEDespesas);
                calculaTotalRealizadoDaVerba(sumarioTotalDosCustosEDespesas);
            }

            // Reads LUCRO BRUTO's realized months, so it must follow that block: 450 minus
            // DESPESAS 200 gives 250 for month 1. The check names only LUCRO BRUTO and RESULTADO
            // OPERACIONAL because DESPESAS is already guaranteed by the unconditional read above.
            if (verbasESumarios.ContainsKey("LUCRO BRUTO") && verbasESumarios.ContainsKey("RESULTADO OPERACIONAL"))
            {
                var sumarioResultadoOperacional = verbasESumarios["RESULTADO OPERACIONAL"];
                var sumarioLucroBruto = verbasESumarios["LUCRO BRUTO"];

                sumarioResultadoOperacional.ValorRealizado01 = sumarioLucroBruto.ValorRealizado01 - sumarioDespesas.ValorRealizado01;
                sumarioResultadoOperacional.ValorRealizado02 = sumarioLucroBruto.ValorRealizado02 - sumarioDespesas.ValorRealizado02;
                sumarioResultadoOperacional.ValorRealizado03 = sumarioLucroBruto.ValorRealizado03 - sumarioDespesas.ValorRealizado03;
                sumarioResultadoOperacional.ValorRealizado04 = sumarioLucroBruto.ValorRealizado04 - sumarioDespesas.ValorRealizado04;
                sumarioResultadoOperacional.ValorRealizado05 = sumarioLucroBruto.ValorRealizado05 - sumarioDespesas.ValorRealizado05;
                sumarioResultadoOperacional.ValorRealizado06 = sumarioLucroBruto.ValorRealizado06 - sumarioDespesas.ValorRealizado06;
                sumarioResultadoOperacional.ValorRealizado07 = sumarioLucroBruto.ValorRealizado07 - sumarioDespesas.ValorRealizado07;
                sumarioResultadoOperacional.ValorRealizado08 = sumarioLucroBruto.ValorRealizado08 - sumarioDespesas.ValorRealizado08;
                sumarioResultadoOperacional.ValorRealizado09 = sumarioLucroBruto.ValorRealizado09 - sumarioDespesas.ValorRealizado09;
                sumarioResultadoOperacional.ValorRealizado10 = sumarioLucroBruto.ValorRealizado10 - sumarioDespesas.ValorRealizado10;
                sumarioResultadoOperacional.ValorRealizado11 = sumarioLucroBruto.ValorRealizado11 - sumarioDespesas.ValorRealizado11;
                sumarioResultadoOperacional.ValorRealizado12 = sumarioLucroBruto.ValorRealizado12 - sumarioDespesas.ValorRealizado12;
                calculaTotalOrcadoDaVerba(sumarioResultadoOperacional);
                calculaTotalRealizadoDaVerba(sumarioResultadoOperacional);
            }

            // Optional group. When its summary row is absent the block is skipped, and RESULTADO
            // below then keeps its loaded values because its guard also needs this row.
            if (verbasESumarios.ContainsKey("RECEITAS NÃO OPERACIONAIS"))
            {
                var sumarioReceitasNaoOperacionais = verbasESumarios["RECEITAS NÃO OPERACIONAIS"];
                calculaTotalOrcadoDoGrupo(sumarioReceitasNaoOperacionais, contasPorGrupo[sumarioReceitasNaoOperacionais.DescricaoDaConta]);
                calculaTotalOrcadoDaVerba(sumarioReceitasNaoOperacionais);
                calculaTotalRealizadoDoGrupo(sumarioReceitasNaoOperacionais, contasPorGrupo[sumarioReceitasNaoOperacionais.DescricaoDaConta]);
                calculaTotalRealizadoDaVerba(sumarioReceitasNaoOperacionais);
            }

            // Same optional sum-then-total sequence, with the same effect on RESULTADO when the
            // row is absent.
            if (verbasESumarios.ContainsKey("DESPESAS NÃO OPERACIONAIS"))
            {
                var sumarioDespesasNaoOperacionais = verbasESumarios["DESPESAS NÃO OPERACIONAIS"];
                calculaTotalOrcadoDoGrupo(sumarioDespesasNaoOperacionais, contasPorGrupo[sumarioDespesasNaoOperacionais.DescricaoDaConta]);
                calculaTotalOrcadoDaVerba(sumarioDespesasNaoOperacionais);
                calculaTotalRealizadoDoGrupo(sumarioDespesasNaoOperacionais, contasPorGrupo[sumarioDespesasNaoOperacionais.DescricaoDaConta]);
                calculaTotalRealizadoDaVerba(sumarioDespesasNaoOperacionais);
            }

            // RESULTADO needs all four rows, and with any one missing it keeps its loaded values.
            // Example month 1: operational 250 plus non-operational receipts 30 minus
            // non-operational expenses 20 gives 260.
            if (verbasESumarios.ContainsKey("RESULTADO OPERACIONAL") && verbasESumarios.ContainsKey("RECEITAS NÃO OPERACIONAIS") && verbasESumarios.ContainsKey("DESPESAS NÃO OPERACIONAIS") && verbasESumarios.ContainsKey("RESULTADO"))
            {
                var sumarioResultadoOperacional = verbasESumarios["RESULTADO OPERACIONAL"];
                var sumarioReceitasNaoOperacionais = verbasESumarios["RECEITAS NÃO OPERACIONAIS"];
                var sumarioDespesasNaoOperacionais = verbasESumarios["DESPESAS NÃO OPERACIONAIS"];
                var sumarioResultado = verbasESumarios["RESULTADO"];

                sumarioResultado.ValorRealizado01 = sumarioResultadoOperacional.ValorRealizado01 + sumarioReceitasNaoOperacionais.ValorRealizado01 - sumarioDespesasNaoOperacionais.ValorRealizado01;
                sumarioResultado.ValorRealizado02 = sumarioResultadoOperacional.ValorRealizado02 + sumarioReceitasNaoOperacionais.ValorRealizado02 - sumarioDespesasNaoOperacionais.ValorRealizado02;
                sumarioResultado.ValorRealizado03 = sumarioResultadoOperacional.ValorRealizado03 + sumarioReceitasNaoOperacionais.ValorRealizado03 - sumarioDespesasNaoOperacionais.ValorRealizado03;
                sumarioResultado.ValorRealizado04 = sumarioResultadoOperacional.ValorRealizado04 + sumarioReceitasNaoOperacionais.ValorRealizado04 - sumarioDespesasNaoOperacionais.ValorRealizado04;
                sumarioResultado.ValorRealizado05 = sumarioResultadoOperacional.ValorRealizado05 + sumarioReceitasNaoOperacionais.ValorRealizado05 - sumarioDespesasNaoOperacionais.ValorRealizado05;
                sumarioResultado.ValorRealizado06 = sumarioResultadoOperacional.ValorRealizado06 + sumarioReceitasNaoOperacionais.ValorRealizado06 - sumarioDespesasNaoOperacionais.ValorRealizado06;
                sumarioResultado.ValorRealizado07 = sumarioResultadoOperacional.ValorRealizado07 + sumarioReceitasNaoOperacionais.ValorRealizado07 - sumarioDespesasNaoOperacionais.ValorRealizado07;
                sumarioResultado.ValorRealizado08 = sumarioResultadoOperacional.ValorRealizado08 + sumarioReceitasNaoOperacionais.ValorRealizado08 - sumarioDespesasNaoOperacionais.ValorRealizado08;
                sumarioResultado.ValorRealizado09 = sumarioResultadoOperacional.ValorRealizado09 + sumarioReceitasNaoOperacionais.ValorRealizado09 - sumarioDespesasNaoOperacionais.ValorRealizado09;
                sumarioResultado.ValorRealizado10 = sumarioResultadoOperacional.ValorRealizado10 + sumarioReceitasNaoOperacionais.ValorRealizado10 - sumarioDespesasNaoOperacionais.ValorRealizado10;
                sumarioResultado.ValorRealizado11 = sumarioResultadoOperacional.ValorRealizado11 + sumarioReceitasNaoOperacionais.ValorRealizado11 - sumarioDespesasNaoOperacionais.ValorRealizado11;
                sumarioResultado.ValorRealizado12 = sumarioResultadoOperacional.ValorRealizado12 + sumarioReceitasNaoOperacionais.ValorRealizado12 - sumarioDespesasNaoOperacionais.ValorRealizado12;
                calculaTotalOrcadoDaVerba(sumarioResultado);
                calculaTotalRealizadoDaVerba(sumarioResultado);
            }

            // These descriptions mark rows where realized above budget counts as favourable, so
            // their monthly and total differences are realized minus budget. Every other row uses
            // budget minus realized.
            var receitas = new List<string> { "RECEITA BRUTA", "RECEITA LÍQUIDA", "RECEITAS NÃO OPERACIONAIS", "LUCRO BRUTO", "RESULTADO OPERACIONAL", "RESULTADO" };
            foreach (var verba in Verbas)
            {
                // Grupo is checked as well, so member rows of a listed group use the same sign. A
                // member of RECEITA BRUTA with budget 100 and realized 120 gets +20, while a
                // CUSTOS member with the same figures gets -20. A null Grupo simply fails
                // Contains, and this loop covers every row, including those the first loop
                // skipped.
                var favoravel = receitas.Contains(verba.Grupo) || receitas.Contains(verba.DescricaoDaConta);
                verba.ValorDiferenca01 = favoravel ? verba.ValorRealizado01 - verba.ValorOrcado01 : verba.ValorOrcado01 - verba.ValorRealizado01;
                verba.ValorDiferenca02 = favoravel ? verba.ValorRealizado02 - verba.ValorOrcado02 : verba.ValorOrcado02 - verba.ValorRealizado02;
                verba.ValorDiferenca03 = favoravel ? verba.ValorRealizado03 - verba.ValorOrcado03 : verba.ValorOrcado03 - verba.ValorRealizado03;
                verba.ValorDiferenca04 = favoravel ? verba.ValorRealizado04 - verba.ValorOrcado04 : verba.ValorOrcado04 - verba.ValorRealizado04;
                verba.ValorDiferenca05 = favoravel ? verba.ValorRealizado05 - verba.ValorOrcado05 : verba.ValorOrcado05 - verba.ValorRealizado05;
                verba.ValorDiferenca06 = favoravel ? verba.ValorRealizado06 - verba.ValorOrcado06 : verba.ValorOrcado06 - verba.ValorRealizado06;
                verba.ValorDiferenca07 = favoravel ? verba.ValorRealizado07 - verba.ValorOrcado07 : verba.ValorOrcado07 - verba.ValorRealizado07;
                verba.ValorDiferenca08 = favoravel ? verba.ValorRealizado08 - verba.ValorOrcado08 : verba.ValorOrcado08 - verba.ValorRealizado08;
                verba.ValorDiferenca09 = favoravel ? verba.ValorRealizado09 - verba.ValorOrcado09 : verba.ValorOrcado09 - verba.ValorRealizado09;
                verba.ValorDiferenca10 = favoravel ? verba.ValorRealizado10 - verba.ValorOrcado10 : verba.ValorOrcado10 - verba.ValorRealizado10;
                verba.ValorDiferenca11 = favoravel ? verba.ValorRealizado11 - verba.ValorOrcado11 : verba.ValorOrcado11 - verba.ValorRealizado11;
                verba.ValorDiferenca12 = favoravel ? verba.ValorRealizado12 - verba.ValorOrcado12 : verba.ValorOrcado12 - verba.ValorRealizado12;
                // Built from the two stored totals, so for rows totalled in this call it equals
                // the sum of the visible monthly differences only.
                verba.ValorDiferencaTotal = favoravel ? verba.ValorRealizadoTotal - verba.ValorOrcadoTotal : verba.ValorOrcadoTotal - verba.ValorRealizadoTotal;
            }

            foreach (var verba in Verbas)
            {
                // A zero budget avoids dividing by zero: the month reports 0 when nothing was
                // realized and a flat 100 otherwise, whatever the realized amount. Otherwise the
                // ratio is scaled to percent and rounded to two places with Math.Round's default
                // banker's rounding, so budget 300 and realized 50 give 16.666… and then 16.67.
                // Negative values carry their sign into the result.
                verba.PercentagemRealizada01 = verba.ValorOrcado01 == 0m ? verba.ValorRealizado01 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado01 / verba.ValorOrcado01) * 100m, 2);
                verba.PercentagemRealizada02 = verba.ValorOrcado02 == 0m ? verba.ValorRealizado02 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado02 / verba.ValorOrcado02) * 100m, 2);
                verba.PercentagemRealizada03 = verba.ValorOrcado03 == 0m ? verba.ValorRealizado03 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado03 / verba.ValorOrcado03) * 100m, 2);
                verba.PercentagemRealizada04 = verba.ValorOrcado04 == 0m ? verba.ValorRealizado04 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado04 / verba.ValorOrcado04) * 100m, 2);
                verba.PercentagemRealizada05 = verba.ValorOrcado05 == 0m ? verba.ValorRealizado05 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado05 / verba.ValorOrcado05) * 100m, 2);
                verba.PercentagemRealizada06 = verba.ValorOrcado06 == 0m ? verba.ValorRealizado06 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado06 / verba.ValorOrcado06) * 100m, 2);
                verba.PercentagemRealizada07 = verba.ValorOrcado07 == 0m ? verba.ValorRealizado07 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado07 / verba.ValorOrcado07) * 100m, 2);
                verba.PercentagemRealizada08 = verba.ValorOrcado08 == 0m ? verba.ValorRealizado08 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado08 / verba.ValorOrcado08) * 100m, 2);
                verba.PercentagemRealizada09 = verba.ValorOrcado09 == 0m ? verba.ValorRealizado09 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado09 / verba.ValorOrcado09) * 100m, 2);
                verba.PercentagemRealizada10 = verba.ValorOrcado10 == 0m ? verba.ValorRealizado10 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado10 / verba.ValorOrcado10) * 100m, 2);
                verba.PercentagemRealizada11 = verba.ValorOrcado11 == 0m ? verba.ValorRealizado11 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado11 / verba.ValorOrcado11) * 100m, 2);
                verba.PercentagemRealizada12 = verba.ValorOrcado12 == 0m ? verba.ValorRealizado12 == 0m ? 0m : 100 : Math.Round((verba.ValorRealizado12 / verba.ValorOrcado12) * 100m, 2);
                // Applies the same rule to the totals, so it reflects visible months only, whereas
                // the monthly percentages are computed for all twelve months regardless of
                // visibility.
                verba.PercentagemRealizadaTotal = verba.ValorOrcadoTotal == 0m ? verba.ValorRealizadoTotal == 0m ? 0m : 100 : Math.Round((verba.ValorRealizadoTotal / verba.ValorOrcadoTotal) * 100m, 2);
            }
        }

        /// <summary>
        /// Sums the row's budget months into ValorOrcadoTotal, counting month i+1 only when Colunas
        /// has an entry at index i and that entry is Visivel. With three columns where the second
        /// is hidden, the total is month 1 plus month 3, and months 4 to 12 never count. Entries
        /// past the twelfth are ignored.
        /// </summary>
        private void calculaTotalOrcadoDaVerba(Verba verba)
        {
            // The total is reset first because the lines below accumulate with +=. Each step goes
            // through the property setter, so OnPropertyChanged may fire for the zero and for
            // partial sums before the final value is reached.
            verba.ValorOrcadoTotal = 0m;
            // The Count check guards the index; without it a Colunas list shorter than twelve
            // would throw ArgumentOutOfRangeException.
            verba.ValorOrcadoTotal += Colunas.Count > 0 && Colunas[0].Visivel ? verba.ValorOrcado01 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 1 && Colunas[1].Visivel ? verba.ValorOrcado02 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 2 && Colunas[2].Visivel ? verba.ValorOrcado03 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 3 && Colunas[3].Visivel ? verba.ValorOrcado04 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 4 && Colunas[4].Visivel ? verba.ValorOrcado05 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 5 && Colunas[5].Visivel ? verba.ValorOrcado06 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 6 && Colunas[6].Visivel ? verba.ValorOrcado07 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 7 && Colunas[7].Visivel ? verba.ValorOrcado08 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 8 && Colunas[8].Visivel ? verba.ValorOrcado09 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 9 && Colunas[9].Visivel ? verba.ValorOrcado10 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 10 && Colunas[10].Visivel ? verba.ValorOrcado11 : 0m;
            verba.ValorOrcadoTotal += Colunas.Count > 11 && Colunas[11].Visivel ? verba.ValorOrcado12 : 0m;
        }

        /// <summary>
        /// Overwrites the summary row's twelve budget months with the plain sums of its members'
        /// months. Visibility is not applied here, only later when the total is taken, and an empty
        /// member sequence yields 0m for every month. The sequence is enumerated once per month.
        /// </summary>
        private void calculaTotalOrcadoDoGrupo(Verba grupo, IEnumerable<Verba> verbas)
        {
            grupo.ValorOrcado01 = verbas.Sum(d => d.ValorOrcado01);
            grupo.ValorOrcado02 = verbas.Sum(d => d.ValorOrcado02);
            grupo.ValorOrcado03 = verbas.Sum(d => d.ValorOrcado03);
            grupo.ValorOrcado04 = verbas.Sum(d => d.ValorOrcado04);
            grupo.ValorOrcado05 = verbas.Sum(d => d.ValorOrcado05);
            grupo.ValorOrcado06 = verbas.Sum(d => d.ValorOrcado06);
            grupo.ValorOrcado07 = verbas.Sum(d => d.ValorOrcado07);
            grupo.ValorOrcado08 = verbas.Sum(d => d.ValorOrcado08);
            grupo.ValorOrcado09 = verbas.Sum(d => d.ValorOrcado09);
            grupo.ValorOrcado10 = verbas.Sum(d => d.ValorOrcado10);
            grupo.ValorOrcado11 = verbas.Sum(d => d.ValorOrcado11);
            grupo.ValorOrcado12 = verbas.Sum(d => d.ValorOrcado12);
        }

        /// <summary>
        /// Realized counterpart of calculaTotalOrcadoDaVerba, with the same position-to-month rule
        /// and the same reset-then-accumulate sequence.
        /// </summary>
        private void calculaTotalRealizadoDaVerba(Verba verba)
        {
            verba.ValorRealizadoTotal = 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 0 && Colunas[0].Visivel ? verba.ValorRealizado01 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 1 && Colunas[1].Visivel ? verba.ValorRealizado02 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 2 && Colunas[2].Visivel ? verba.ValorRealizado03 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 3 && Colunas[3].Visivel ? verba.ValorRealizado04 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 4 && Colunas[4].Visivel ? verba.ValorRealizado05 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 5 && Colunas[5].Visivel ? verba.ValorRealizado06 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 6 && Colunas[6].Visivel ? verba.ValorRealizado07 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 7 && Colunas[7].Visivel ? verba.ValorRealizado08 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 8 && Colunas[8].Visivel ? verba.ValorRealizado09 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 9 && Colunas[9].Visivel ? verba.ValorRealizado10 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 10 && Colunas[10].Visivel ? verba.ValorRealizado11 : 0m;
            verba.ValorRealizadoTotal += Colunas.Count > 11 && Colunas[11].Visivel ? verba.ValorRealizado12 : 0m;
        }

        /// <summary>
        /// Realized counterpart of calculaTotalOrcadoDoGrupo. Calcula calls it for the same summary
        /// rows and member sets, after the budget pair, and it replaces any realized months the
        /// summary row was loaded with.
        /// </summary>
        private void calculaTotalRealizadoDoGrupo(Verba grupo, IEnumerable<Verba> verbas)
        {
            grupo.ValorRealizado01 = verbas.Sum(d => d.ValorRealizado01);
            grupo.ValorRealizado02 = verbas.Sum(d => d.ValorRealizado02);
            grupo.ValorRealizado03 = verbas.Sum(d => d.ValorRealizado03);
            grupo.ValorRealizado04 = verbas.Sum(d => d.ValorRealizado04);
            grupo.ValorRealizado05 = verbas.Sum(d => d.ValorRealizado05);
            grupo.ValorRealizado06 = verbas.Sum(d => d.ValorRealizado06);
            grupo.ValorRealizado07 = verbas.Sum(d => d.ValorRealizado07);
            grupo.ValorRealizado08 = verbas.Sum(d => d.ValorRealizado08);
            grupo.ValorRealizado09 = verbas.Sum(d => d.ValorRealizado09);
            grupo.ValorRealizado10 = verbas.Sum(d => d.ValorRealizado10);
            grupo.ValorRealizado11 = verbas.Sum(d => d.ValorRealizado11);
            grupo.ValorRealizado12 = verbas.Sum(d => d.ValorRealizado12);
        }

        /// <summary>
        /// Describes one report column. The totals read only Visivel, matched to months by list
        /// position. These are plain auto-properties, so changes raise no notification.
        /// </summary>
        public class Coluna
        {
            /// <summary>
            /// Not consulted when mapping columns to months; Colunas[0] always governs month 01
            /// whatever Mes or Ano hold.
            /// </summary>
            public int Mes { get; set; }
            public int Ano { get; set; }
            /// <summary>
            /// Defaults to true, so a newly created column counts toward totals unless it is
            /// switched off.
            /// </summary>
            public bool Visivel { get; set; } = true;
            /// <summary>
            /// Starts null unless assigned, and nothing in this class reads it.
            /// </summary>
            public List<Subcoluna> Subcolunas { get; set; }
        }

        /// <summary>
        /// Carries a single header string per sub-column as a plain property without change
        /// notification.
        /// </summary>
        public class Subcoluna
        {
            public string Cabecalho { get; set; }
        }

        /// <summary>
        /// One report row, either a detail account or a summary row. IdConta 0 marks rows that
        /// Calcula does not total in its first pass and that RemoveVerbasZeradas never drops. Grupo
        /// ties a row to the summary row whose DescricaoDaConta equals it, and a null Grupo makes
        /// the row addressable by description in Calcula's dictionary.
        /// </summary>
        public class Verba : DTOBase
        {
            private string grupo;
            /// <summary>
            /// Matching against summary descriptions and the revenue list uses default string
            /// equality, which is ordinal and case-sensitive, so "Custos" would not join "CUSTOS".
            /// </summary>
            public string Grupo
            {
                get { return grupo; }
                set
                {
                    if (string.Equals(grupo, value, StringComparison.Ordinal)) return;
                    grupo = value;
                    OnPropertyChanged(PropertyNames.Grupo);
                }
            }
            
            private int idConta;
            /// <summary>
            /// Its range matters: above 0 is what RemoveVerbasZeradas may delete, exactly 0 is what
            /// Calcula's first loop skips, and a negative id is totalled in that loop yet never
            /// removed.
            /// </summary>
            public int IdConta
            {
                get { return idConta; }
                set
                {
                    if (idConta == value) return;
                    idConta = value;
                    OnPropertyChanged(PropertyNames.IdConta);
                }
            }
            
            private bool isContaAtiva;
            /// <summary>
            /// Stored and notified only; no calculation here reads it.
            /// </summary>
            public bool IsContaAtiva
            {
                get { return isContaAtiva; }
                set
                {
                    if (isContaAtiva == value) return;
                    isContaAtiva = value;
                    OnPropertyChanged(PropertyNames.IsContaAtiva);
                }
            }
            
            private string descricaoDaConta;
            /// <summary>
            /// For ungrouped rows this is Calcula's dictionary key and must be unique among them.
            /// The fixed summary names are matched exactly, accents included.
            /// </summary>
            public string DescricaoDaConta
            {
                get { return descricaoDaConta; }
                set
                {
                    if (string.Equals(descricaoDaConta, value, StringComparison.Ordinal)) return;
                    descricaoDaConta = value;
                    OnPropertyChanged(PropertyNames.DescricaoDaConta);
                }
            }

            private decimal valorOrcado01;
            /// <summary>
            /// Budget months 01 to 12 map to Colunas positions 0 to 11. decimal.Equals compares
            /// numeric value, so assigning 1.00 over 1.0 counts as no change and the old scale is
            /// kept.
            /// </summary>
            public decimal ValorOrcado01
            {
                get { return valorOrcado01; }
                set
                {
                    if (decimal.Equals(valorOrcado01, value)) return;
                    valorOrcado01 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado01);
                }
            }
            
            private decimal valorOrcado02;
            /// <summary>
            /// Setters never recompute totals, differences or percentages; after changing any
            /// month, call Calcula again to refresh them.
            /// </summary>
            public decimal ValorOrcado02
            {
                get { return valorOrcado02; }
                set
                {
                    if (decimal.Equals(valorOrcado02, value)) return;
                    valorOrcado02 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado02);
                }
            }
            
            private decimal valorOrcado03;
            public decimal ValorOrcado03
            {
                get { return valorOrcado03; }
                set
                {
                    if (decimal.Equals(valorOrcado03, value)) return;
                    valorOrcado03 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado03);
                }
            }

            private decimal valorOrcado04;
            public decimal ValorOrcado04
            {
                get { return valorOrcado04; }
                set
                {
                    if (decimal.Equals(valorOrcado04, value)) return;
                    valorOrcado04 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado04);
                }
            }
            
            private decimal valorOrcado05;
            public decimal ValorOrcado05
            {
                get { return valorOrcado05; }
                set
                {
                    if (decimal.Equals(valorOrcado05, value)) return;
                    valorOrcado05 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado05);
                }
            }
            
            private decimal valorOrcado06;
            public decimal ValorOrcado06
            {
                get { return valorOrcado06; }
                set
                {
                    if (decimal.Equals(valorOrcado06, value)) return;
                    valorOrcado06 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado06);
                }
            }
            
            private decimal valorOrcado07;
            public decimal ValorOrcado07
            {
                get { return valorOrcado07; }
                set
                {
                    if (decimal.Equals(valorOrcado07, value)) return;
                    valorOrcado07 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado07);
                }
            }

            private decimal valorOrcado08;
            public decimal ValorOrcado08
            {
                get { return valorOrcado08; }
                set
                {
                    if (decimal.Equals(valorOrcado08, value)) return;
                    valorOrcado08 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado08);
                }
            }
            
            private decimal valorOrcado09;
            public decimal ValorOrcado09
            {
                get { return valorOrcado09; }
                set
                {
                    if (decimal.Equals(valorOrcado09, value)) return;
                    valorOrcado09 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado09);
                }
            }
            
            private decimal valorOrcado10;
            public decimal ValorOrcado10
            {
                get { return valorOrcado10; }
                set
                {
                    if (decimal.Equals(valorOrcado10, value)) return;
                    valorOrcado10 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado10);
                }
            }
            
            private decimal valorOrcado11;
            public decimal ValorOrcado11
            {
                get { return valorOrcado11; }
                set
                {
                    if (decimal.Equals(valorOrcado11, value)) return;
                    valorOrcado11 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado11);
                }
            }

            private decimal valorOrcado12;
            /// <summary>
            /// The last budget month, read into the total only when Colunas has at least twelve
            /// entries and the twelfth is visible.
            /// </summary>
            public decimal ValorOrcado12
            {
                get { return valorOrcado12; }
                set
                {
                    if (decimal.Equals(valorOrcado12, value)) return;
                    valorOrcado12 = value;
                    OnPropertyChanged(PropertyNames.ValorOrcado12);
                }
            }
            
            private decimal valorOrcadoTotal;
            /// <summary>
            /// Derived by calculaTotalOrcadoDaVerba from visible months only, so it is not the sum
            /// of all twelve when any column is hidden. For IdConta 0 rows outside the named
            /// summaries, Calcula leaves it as loaded.
            /// </summary>
            public decimal ValorOrcadoTotal
            {
                get { return valorOrcadoTotal; }
                set
                {
                    if (decimal.Equals(valorOrcadoTotal, value)) return;
                    valorOrcadoTotal = value;
                    OnPropertyChanged(PropertyNames.ValorOrcadoTotal);
                }
            }
            
            private decimal valorRealizado01;
            /// <summary>
            /// For summary rows with members, and for the derived rows such as RECEITA LÍQUIDA and
            /// LUCRO BRUTO, Calcula overwrites the realized months, so values loaded into those
            /// rows are replaced when their block runs.
            /// </summary>
            public decimal ValorRealizado01
            {
                get { return valorRealizado01; }
                set
                {
                    if (decimal.Equals(valorRealizado01, value)) return;
                    valorRealizado01 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado01);
                }
            }
            
            private decimal valorRealizado02;
            public decimal ValorRealizado02
            {
                get { return valorRealizado02; }
                set
                {
                    if (decimal.Equals(valorRealizado02, value)) return;
                    valorRealizado02 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado02);
                }
            }
            
            private decimal valorRealizado03;
            public decimal ValorRealizado03
            {
                get { return valorRealizado03; }
                set
                {
                    if (decimal.Equals(valorRealizado03, value)) return;
                    valorRealizado03 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado03);
                }
            }

            private decimal valorRealizado04;
            public decimal ValorRealizado04
            {
                get { return valorRealizado04; }
                set
                {
                    if (decimal.Equals(valorRealizado04, value)) return;
                    valorRealizado04 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado04);
                }
            }
            
            private decimal valorRealizado05;
            public decimal ValorRealizado05
            {
                get { return valorRealizado05; }
                set
                {
                    if (decimal.Equals(valorRealizado05, value)) return;
                    valorRealizado05 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado05);
                }
            }
            
            private decimal valorRealizado06;
            public decimal ValorRealizado06
            {
                get { return valorRealizado06; }
                set
                {
                    if (decimal.Equals(valorRealizado06, value)) return;
                    valorRealizado06 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado06);
                }
            }
            
            private decimal valorRealizado07;
            public decimal ValorRealizado07
            {
                get { return valorRealizado07; }
                set
                {
                    if (decimal.Equals(valorRealizado07, value)) return;
                    valorRealizado07 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado07);
                }
            }

            private decimal valorRealizado08;
            public decimal ValorRealizado08
            {
                get { return valorRealizado08; }
                set
                {
                    if (decimal.Equals(valorRealizado08, value)) return;
                    valorRealizado08 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado08);
                }
            }
            
            private decimal valorRealizado09;
            public decimal ValorRealizado09
            {
                get { return valorRealizado09; }
                set
                {
                    if (decimal.Equals(valorRealizado09, value)) return;
                    valorRealizado09 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado09);
                }
            }
            
            private decimal valorRealizado10;
            public decimal ValorRealizado10
            {
                get { return valorRealizado10; }
                set
                {
                    if (decimal.Equals(valorRealizado10, value)) return;
                    valorRealizado10 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado10);
                }
            }
            
            private decimal valorRealizado11;
            public decimal ValorRealizado11
            {
                get { return valorRealizado11; }
                set
                {
                    if (decimal.Equals(valorRealizado11, value)) return;
                    valorRealizado11 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado11);
                }
            }

            private decimal valorRealizado12;
            public decimal ValorRealizado12
            {
                get { return valorRealizado12; }
                set
                {
                    if (decimal.Equals(valorRealizado12, value)) return;
                    valorRealizado12 = value;
                    OnPropertyChanged(PropertyNames.ValorRealizado12);
                }
            }
            
            private decimal valorRealizadoTotal;
            /// <summary>
            /// The visible-month sum; RemoveVerbasZeradas tests it against zero together with
            /// ValorOrcadoTotal.
            /// </summary>
            public decimal ValorRealizadoTotal
            {
                get { return valorRealizadoTotal; }
                set
                {
                    if (decimal.Equals(valorRealizadoTotal, value)) return;
                    valorRealizadoTotal = value;
                    OnPropertyChanged(PropertyNames.ValorRealizadoTotal);
                }
            }

            private decimal valorDiferenca01;
            /// <summary>
            /// The sign is set in Calcula: a positive value means realized above budget for rows in
            /// the revenue list, and realized below budget for every other row.
            /// </summary>
            public decimal ValorDiferenca01
            {
                get { return valorDiferenca01; }
                set
                {
                    if (decimal.Equals(valorDiferenca01, value)) return;
                    valorDiferenca01 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca01);
                }
            }
            
            private decimal valorDiferenca02;
            public decimal ValorDiferenca02
            {
                get { return valorDiferenca02; }
                set
                {
                    if (decimal.Equals(valorDiferenca02, value)) return;
                    valorDiferenca02 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca02);
                }
            }
            
            private decimal valorDiferenca03;
            public decimal ValorDiferenca03
            {
                get { return valorDiferenca03; }
                set
                {
                    if (decimal.Equals(valorDiferenca03, value)) return;
                    valorDiferenca03 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca03);
                }
            }

            private decimal valorDiferenca04;
            public decimal ValorDiferenca04
            {
                get { return valorDiferenca04; }
                set
                {
                    if (decimal.Equals(valorDiferenca04, value)) return;
                    valorDiferenca04 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca04);
                }
            }
            
            private decimal valorDiferenca05;
            public decimal ValorDiferenca05
            {
                get { return valorDiferenca05; }
                set
                {
                    if (decimal.Equals(valorDiferenca05, value)) return;
                    valorDiferenca05 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca05);
                }
            }
            
            private decimal valorDiferenca06;
            public decimal ValorDiferenca06
            {
                get { return valorDiferenca06; }
                set
                {
                    if (decimal.Equals(valorDiferenca06, value)) return;
                    valorDiferenca06 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca06);
                }
            }
            
            private decimal valorDiferenca07;
            public decimal ValorDiferenca07
            {
                get { return valorDiferenca07; }
                set
                {
                    if (decimal.Equals(valorDiferenca07, value)) return;
                    valorDiferenca07 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca07);
                }
            }

            private decimal valorDiferenca08;
            public decimal ValorDiferenca08
            {
                get { return valorDiferenca08; }
                set
                {
                    if (decimal.Equals(valorDiferenca08, value)) return;
                    valorDiferenca08 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca08);
                }
            }
            
            private decimal valorDiferenca09;
            public decimal ValorDiferenca09
            {
                get { return valorDiferenca09; }
                set
                {
                    if (decimal.Equals(valorDiferenca09, value)) return;
                    valorDiferenca09 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca09);
                }
            }
            
            private decimal valorDiferenca10;
            public decimal ValorDiferenca10
            {
                get { return valorDiferenca10; }
                set
                {
                    if (decimal.Equals(valorDiferenca10, value)) return;
                    valorDiferenca10 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca10);
                }
            }
            
            private decimal valorDiferenca11;
            public decimal ValorDiferenca11
            {
                get { return valorDiferenca11; }
                set
                {
                    if (decimal.Equals(valorDiferenca11, value)) return;
                    valorDiferenca11 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca11);
                }
            }

            private decimal valorDiferenca12;
            public decimal ValorDiferenca12
            {
                get { return valorDiferenca12; }
                set
                {
                    if (decimal.Equals(valorDiferenca12, value)) return;
                    valorDiferenca12 = value;
                    OnPropertyChanged(PropertyNames.ValorDiferenca12);
                }
            }
            
            private decimal valorDiferencaTotal;
            /// <summary>
            /// Computed from the two totals, so it inherits their visibility filtering.
            /// </summary>
            public decimal ValorDiferencaTotal
            {
                get { return valorDiferencaTotal; }
                set
                {
                    if (decimal.Equals(valorDiferencaTotal, value)) return;
                    valorDiferencaTotal = value;
                    OnPropertyChanged(PropertyNames.ValorDiferencaTotal);
                }
            }

            private decimal percentagemRealizada01;
            /// <summary>
            /// Percentage of the month's budget that was realized, rounded to two decimals: 100
            /// when the budget is zero and something was realized, and 0 when both are zero. Unlike
            /// the differences, it does not depend on the revenue list.
            /// </summary>
            public decimal PercentagemRealizada01
            {
                get { return percentagemRealizada01; }
                set
                {
                    if (decimal.Equals(percentagemRealizada01, value)) return;
                    percentagemRealizada01 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada01);
                }
            }
            
            private decimal percentagemRealizada02;
            public decimal PercentagemRealizada02
            {
                get { return percentagemRealizada02; }
                set
                {
                    if (decimal.Equals(percentagemRealizada02, value)) return;
                    percentagemRealizada02 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada02);
                }
            }
            
            private decimal percentagemRealizada03;
            public decimal PercentagemRealizada03
            {
                get { return percentagemRealizada03; }
                set
                {
                    if (decimal.Equals(percentagemRealizada03, value)) return;
                    percentagemRealizada03 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada03);
                }
            }

            private decimal percentagemRealizada04;
            public decimal PercentagemRealizada04
            {
                get { return percentagemRealizada04; }
                set
                {
                    if (decimal.Equals(percentagemRealizada04, value)) return;
                    percentagemRealizada04 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada04);
                }
            }
            
            private decimal percentagemRealizada05;
            public decimal PercentagemRealizada05
            {
                get { return percentagemRealizada05; }
                set
                {
                    if (decimal.Equals(percentagemRealizada05, value)) return;
                    percentagemRealizada05 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada05);
                }
            }
            
            private decimal percentagemRealizada06;
            public decimal PercentagemRealizada06
            {
                get { return percentagemRealizada06; }
                set
                {
                    if (decimal.Equals(percentagemRealizada06, value)) return;
                    percentagemRealizada06 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada06);
                }
            }
            
            private decimal percentagemRealizada07;
            public decimal PercentagemRealizada07
            {
                get { return percentagemRealizada07; }
                set
                {
                    if (decimal.Equals(percentagemRealizada07, value)) return;
                    percentagemRealizada07 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada07);
                }
            }

            private decimal percentagemRealizada08;
            public decimal PercentagemRealizada08
            {
                get { return percentagemRealizada08; }
                set
                {
                    if (decimal.Equals(percentagemRealizada08, value)) return;
                    percentagemRealizada08 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada08);
                }
            }
            
            private decimal percentagemRealizada09;
            public decimal PercentagemRealizada09
            {
                get { return percentagemRealizada09; }
                set
                {
                    if (decimal.Equals(percentagemRealizada09, value)) return;
                    percentagemRealizada09 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada09);
                }
            }
            
            private decimal percentagemRealizada10;
            public decimal PercentagemRealizada10
            {
                get { return percentagemRealizada10; }
                set
                {
                    if (decimal.Equals(percentagemRealizada10, value)) return;
                    percentagemRealizada10 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada10);
                }
            }
            
            private decimal percentagemRealizada11;
            public decimal PercentagemRealizada11
            {
                get { return percentagemRealizada11; }
                set
                {
                    if (decimal.Equals(percentagemRealizada11, value)) return;
                    percentagemRealizada11 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada11);
                }
            }

            private decimal percentagemRealizada12;
            public decimal PercentagemRealizada12
            {
                get { return percentagemRealizada12; }
                set
                {
                    if (decimal.Equals(percentagemRealizada12, value)) return;
                    percentagemRealizada12 = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizada12);
                }
            }
            
            private decimal percentagemRealizadaTotal;
            /// <summary>
            /// A ratio of the visible-month totals, so it can differ from the average of the
            /// monthly percentages. With month 1 at realized 50 on budget 100 (50%) and month 2 at
            /// 300 on 300 (100%), the average is 75, but the total is 350/400, which is 87.50.
            /// </summary>
            public decimal PercentagemRealizadaTotal
            {
                get { return percentagemRealizadaTotal; }
                set
                {
                    if (decimal.Equals(percentagemRealizadaTotal, value)) return;
                    percentagemRealizadaTotal = value;
                    OnPropertyChanged(PropertyNames.PercentagemRealizadaTotal);
                }
            }
        }
    }
}
