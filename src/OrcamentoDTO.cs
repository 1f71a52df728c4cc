/*
 * Holds a budget with up to twelve monthly columns and a flat list of rows (Verba) built from DRE
 * groups and their accounting accounts, and computes group subtotals and derived result lines.
 * CarregaValoresDoDRE drives the usual path: RemoveVerbas empties the rows and caches,
 * CarregaContas adds one header row per group followed by its account rows, carregaValoresDoDRE
 * fills monthly values from movements, and CalculaOrcamento sums and derives. CriaColunas must run
 * before values are loaded, because each monthly value is looked up by the month of the column at
 * the same position. The two private caches gruposDic and verbasLookup are built from Verbas on
 * the first calculation and reset only by RemoveVerbas.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Infra.TypeExtension;
    using Constants = Constants.Constants;

    public class OrcamentoDTO : INotifyPropertyChanged
    {
        public OrcamentoDTO() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Caps the number of columns CriaColunas builds and matches the twelve fixed value slots
        /// Valor01 to Valor12 on each row.
        /// </summary>
        public const int NumeroMaximoDeMeses = 12;

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int Numero { get; set; }

        public int Versao { get; set; }

        /// <summary>
        /// The "#000" format pads Numero to at least three digits, so Numero 7 with Versao 2 gives
        /// "007/2", while Numero 1234 gives "1234/2".
        /// </summary>
        public string NumeroEVersao => $"{this.Numero:#000}/{this.Versao}";

        public string Titulo { get; set; }

        private DateTime dataInicial;
        public DateTime DataInicial
        {
            get => dataInicial;
            // SpecifyKind only relabels the Kind as Utc and does not shift the clock time, so a
            // local 10:00 is stored as 10:00 marked UTC.
            set => dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        private DateTime dataFinal;
        public DateTime DataFinal
        {
            get => dataFinal;
            // Same relabelling as DataInicial, so both dates carry the same Kind when compared in
            // Valida.
            set => dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        public string Abrangencia { get; set; }

        public List<int> IdsEmpresas { get; set; }

        public List<int> IdsUnidadesDeNegocio { get; set; }

        public List<int> IdsCentrosDeCustos { get; set; }

        public string NomesDasEmpresas { get; set; }

        public string NomesDasUnidadesDeNegocio { get; set; }

        public string NomesDosCentrosDeCustos { get; set; }

        /// <summary>
        /// Recomputed on every read from the current dates, so it follows any later change to
        /// DataInicial or DataFinal.
        /// </summary>
        public int NumeroDeMeses => DataInicial.DiferencaEmMeses(DataFinal);

        public List<Coluna> Colunas { get; set; }

        public List<Verba> Verbas { get; set; }

        /// <summary>
        /// Builds one column per consecutive month starting at the month of DataInicial, reusing
        /// and clearing any existing list; for a start in month 11 of year Y and three columns it
        /// yields 11/Y, 12/Y and 01/Y+1. The loop stops at twelve, so larger requests give twelve
        /// columns, and zero or negative requests leave the list empty.
        /// </summary>
        public void CriaColunas(int numeroDeColunas)
        {
            if (Colunas == null) Colunas = new List<Coluna>();
            Colunas.Clear();

            DateTime aux = DataInicial;
            for (int i = 1; i <= NumeroMaximoDeMeses; i++)
            {
                if (i <= numeroDeColunas)
                {
                    Coluna coluna = new Coluna();
                    coluna.Mes = aux.Month;
                    coluna.Ano = aux.Year;
                    coluna.Cabecalho = aux.ToString("MM/yyyy");

                    Colunas.Add(coluna);

                    // The cursor advances only when a column is added, so each column is exactly
                    // one month after the previous one.
                    aux = aux.AddMonths(1);
                }
            }
        }

        /// <summary>
        /// Dropping both caches here makes the next CalculaOrcamento rebuild them from the new
        /// rows; otherwise they would keep pointing at rows no longer in Verbas.
        /// </summary>
        public void RemoveVerbas()
        {
            Verbas.Clear();
            gruposDic = null;
            verbasLookup = null;
        }

        /// <summary>
        /// Header rows (Grupo null) keyed by their description; ToDictionary throws if two header
        /// rows share a description.
        /// </summary>
        private Dictionary<string, Verba> gruposDic;
        /// <summary>
        /// Account rows grouped by their Grupo; indexing a missing key returns an empty sequence,
        /// so a group with no accounts sums to zero.
        /// </summary>
        private ILookup<string, Verba> verbasLookup;
        /// <summary>
        /// Order matters: account totals first, then each group is summed from its accounts'
        /// monthly values, and derived lines subtract or add groups computed earlier in the same
        /// call. The header rows "CUSTOS" and "DESPESAS" are read without a ContainsKey check, so
        /// both must be present in Verbas before this is called.
        /// </summary>
        public void CalculaOrcamento()
        {
            // Set valores of the ctas
            foreach (Verba verba in Verbas)
            {
                // Rows with IdConta 0 are group or result headers; their monthly values are not
                // yet set here, so their totals are computed further down.
                if (verba.IdConta != 0)
                {
                    calculaTotalDaVerba(verba);
                }
            }

            // Inicializa dicionários de apoio para evitar alocações e retornos sem necessidade
            if (gruposDic == null) gruposDic = Verbas.Where(d => d.Grupo == null).ToDictionary(d => d.DescricaoDaConta);
            if (verbasLookup == null) verbasLookup = Verbas.Where(d => d.Grupo != null).ToLookup(d => d.Grupo);

            // Set valores of RECEITA BRUTA
            if (gruposDic.ContainsKey("RECEITA BRUTA"))
            {
                Verba rb = gruposDic["RECEITA BRUTA"];
                // The group's monthly values must be summed before its total, because
                // calculaTotalDaVerba adds up the twelve monthly values.
                calculaTotalDoGrupo(rb, verbasLookup[rb.DescricaoDaConta]);
                calculaTotalDaVerba(rb);
            }

            // Deduções
            if (gruposDic.ContainsKey("DEDUÇÕES DA RECEITA BRUTA"))
            {
                Verba dedrec = gruposDic["DEDUÇÕES DA RECEITA BRUTA"];
                calculaTotalDoGrupo(dedrec, verbasLookup[dedrec.DescricaoDaConta]);
                calculaTotalDaVerba(dedrec);
            }

            // Set valores of Receita Liquida
            if (gruposDic.ContainsKey("RECEITA BRUTA")
                && gruposDic.ContainsKey("DEDUÇÕES DA RECEITA BRUTA")
                && gruposDic.ContainsKey("RECEITA LÍQUIDA"))
            {
                Verba rb = gruposDic["RECEITA BRUTA"];
                Verba dedrec = gruposDic["DEDUÇÕES DA RECEITA BRUTA"];
                Verba rl = gruposDic["RECEITA LÍQUIDA"];

                // Net revenue per month is gross revenue minus deductions; for gross 100 and
                // deductions 15 in the first column, Valor01 becomes 85.
                rl.Valor01 = rb.Valor01 - dedrec.Valor01;
                rl.Valor02 = rb.Valor02 - dedrec.Valor02;
                rl.Valor03 = rb.Valor03 - dedrec.Valor03;
                rl.Valor04 = rb.Valor04 - dedrec.Valor04;
                rl.Valor05 = rb.Valor05 - dedrec.Valor05;
                rl.Valor06 = rb.Valor06 - dedrec.Valor06;
                rl.Valor07 = rb.Valor07 - dedrec.Valor07;
                rl.Valor08 = rb.Valor08 - dedrec.Valor08;
                rl.Valor09 = rb.Valor09 - dedrec.Valor09;
                rl.Valor10 = rb.Valor10 - dedrec.Valor10;
                rl.Valor11 = rb.Valor11 - dedrec.Valor11;
                rl.Valor12 = rb.Valor12 - dedrec.Valor12;

                calculaTotalDaVerba(rl);
            }

            // Setando CUSTOS
            Verba custos = gruposDic["CUSTOS"];
            calculaTotalDoGrupo(custos, verbasLookup[custos.DescricaoDaConta]);
            calculaTotalDaVerba(custos);

            // Setando valores do Lucro Bruto
            if (gruposDic.ContainsKey("RECEITA LÍQUIDA") && gruposDic.ContainsKey("LUCRO BRUTO"))
            {
                Verba rl = gruposDic["RECEITA LÍQUIDA"];
                Verba lb = gruposDic["LUCRO BRUTO"];

                // Gross profit uses the net revenue just derived above; if that block was skipped,
                // rl keeps whatever monthly values it already had, which are zero for rows freshly
                // created by CarregaContas.
                lb.Valor01 = rl.Valor01 - custos.Valor01;
                lb.Valor02 = rl.Valor02 - custos.Valor02;
                lb.Valor03 = rl.Valor03 - custos.Valor03;
                lb.Valor04 = rl.Valor04 - custos.Valor04;
                lb.Valor05 = rl.Valor05 - custos.Valor05;
                lb.Valor06 = rl.Valor06 - custos.Valor06;
                lb.Valor07 = rl.Valor07 - custos.Valor07;
                lb.Valor08 = rl.Valor08 - custos.Valor08;
                lb.Valor09 = rl.Valor09 - custos.Valor09;
                lb.Valor10 = rl.Valor10 - custos.Valor10;
                lb.Valor11 = rl.Valor11 - custos.Valor11;
                lb.Valor12 = rl.Valor12 - custos.Valor12;

                calculaTotalDaVerba(lb);
            }

            // Setando DESPESAS
            Verba despesas = gruposDic["DESPESAS"];
            calculaTotalDoGrupo(despesas, verbasLookup[despesas.DescricaoDaConta]);
            calculaTotalDaVerba(despesas);

            // Setando TOTAL DOS CUSTOS E DESPESAS
            if (gruposDic.ContainsKey("TOTAL DOS CUSTOS E DESPESAS"))
            {
                Verba tcd = gruposDic["TOTAL DOS CUSTOS E DESPESAS"];

                // Costs and expenses are added month by month, not subtracted.
                tcd.Valor01 = custos.Valor01 + despesas.Valor01;
                tcd.Valor02 = custos.Valor02 + despesas.Valor02;
                tcd.Valor03 = custos.Valor03 + despesas.Valor03;
                tcd.Valor04 = custos.Valor04 + despesas.Valor04;
                tcd.Valor05 = custos.Valor05 + despesas.Valor05;
                tcd.Valor06 = custos.Valor06 + despesas.Valor06;
                tcd.Valor07 = custos.Valor07 + despesas.Valor07;
                tcd.Valor08 = custos.Valor08 + despesas.Valor08;
                tcd.Valor09 = custos.Valor09 + despesas.Valor09;
                tcd.Valor10 = custos.Valor10 + despesas.Valor10;
                tcd.Valor11 = custos.Valor11 + despesas.Valor11;
                tcd.Valor12 = custos.Valor12 + despesas.Valor12;

                calculaTotalDaVerba(tcd);
            }

            // Setando RESULTADO OPERACIONAL
            if (gruposDic.ContainsKey("LUCRO BRUTO") && gruposDic.ContainsKey("RESULTADO OPERACIONAL"))
            {
                Verba ro = gruposDic["RESULTADO OPERACIONAL"];
                Verba lb = gruposDic["LUCRO BRUTO"];

                // Operating result is gross profit minus expenses, so it depends on the LUCRO
                // BRUTO block having run earlier in this call.
                ro.Valor01 = lb.Valor01 - despesas.Valor01;
                ro.Valor02 = lb.Valor02 - despesas.Valor02;
                ro.Valor03 = lb.Valor03 - despesas.Valor03;
                ro.Valor04 = lb.Valor04 - despesas.Valor04;
                ro.Valor05 = lb.Valor05 - despesas.Valor05;
                ro.Valor06 = lb.Valor06 - despesas.Valor06;
                ro.Valor07 = lb.Valor07 - despesas.Valor07;
                ro.Valor08 = lb.Valor08 - despesas.Valor08;
                ro.Valor09 = lb.Valor09 - despesas.Valor09;
                ro.Valor10 = lb.Valor10 - despesas.Valor10;
                ro.Valor11 = lb.Valor11 - despesas.Valor11;
                ro.Valor12 = lb.Valor12 - despesas.Valor12;

                calculaTotalDaVerba(ro);
            }

            // Setando RECEITAS NÃO OPERACIONAIS
            if (gruposDic.ContainsKey("RECEITAS NÃO OPERACIONAIS"))
            {
                Verba recnops = gruposDic["RECEITAS NÃO OPERACIONAIS"];
                calculaTotalDoGrupo(recnops, verbasLookup[recnops.DescricaoDaConta]);
                calculaTotalDaVerba(recnops);
            }

            // Setando DESPESAS NÃO OPERACIONAIS
            if (gruposDic.ContainsKey("DESPESAS NÃO OPERACIONAIS"))
            {
                Verba nops = gruposDic["DESPESAS NÃO OPERACIONAIS"];
                calculaTotalDoGrupo(nops, verbasLookup[nops.DescricaoDaConta]);
                calculaTotalDaVerba(nops);
            }

            // Setando RESULTADO
            if (gruposDic.ContainsKey("RESULTADO OPERACIONAL")
                && gruposDic.ContainsKey("RECEITAS NÃO OPERACIONAIS")
                && gruposDic.ContainsKey("DESPESAS NÃO OPERACIONAIS")
                && gruposDic.ContainsKey("RESULTADO"))
            {
                Verba r = gruposDic["RESULTADO"];
                Verba ro = gruposDic["RESULTADO OPERACIONAL"];
                Verba recnops = gruposDic["RECEITAS NÃO OPERACIONAIS"];
                Verba nops = gruposDic["DESPESAS NÃO OPERACIONAIS"];

                // Final result per month: operating result plus non-operating revenue minus
                // non-operating expenses; for 50, 10 and 5 it gives 55.
                r.Valor01 = ro.Valor01 + recnops.Valor01 - nops.Valor01;
                r.Valor02 = ro.Valor02 + recnops.Valor02 - nops.Valor02;
                r.Valor03 = ro.Valor03 + recnops.Valor03 - nops.Valor03;
                r.Valor04 = ro.Valor04 + recnops.Valor04 - nops.Valor04;
                r.Valor05 = ro.Valor05 + recnops.Valor05 - nops.Valor05;
                r.Valor06 = ro.Valor06 + recnops.Valor06 - nops.Valor06;
                r.Valor07 = ro.Valor07 + recnops.Valor07 - nops.Valor07;
                r.Valor08 = ro.Valor08 + recnops.Valor08 - nops.Valor08;
                r.Valor09 = ro.Valor09 + recnops.Valor09 - nops.Valor09;
                r.Valor10 = ro.Valor10 + recnops.Valor10 - nops.Valor10;
                r.Valor11 = ro.Valor11 + recnops.Valor11 - nops.Valor11;
                r.Valor12 = ro.Valor12 + recnops.Valor12 - nops.Valor12;

                calculaTotalDaVerba(r);
            }
        }

        /// <summary>
        /// Collects every failed check before throwing, so a caller gets all messages at once in
        /// one Exception, separated by line breaks; a blank or whitespace-only title counts as
        /// missing.
        /// </summary>
        public void Valida()
        {
            StringBuilder erros = new StringBuilder();
            if (this.Titulo == null || this.Titulo.Trim().Length == 0)
            {
                erros.AppendLine("Título não informado!");
            }
            if (this.DataInicial > this.DataFinal)
            {
                erros.AppendLine("Mês inicial superior ao mês final!");
            }
            if (erros.Length > 0)
            {
                throw new Exception(erros.ToString());
            }
        }

        /// <summary>
        /// Appends to Verbas without clearing it, so calling it twice duplicates rows and later
        /// breaks the ToDictionary in CalculaOrcamento. Only the exact text "Por unidade de
        /// negócio" selects the business-unit group list; any other value, null included, selects
        /// the cost-centre list. Accounts whose GrupoDoDRE is not in the chosen list get no row.
        /// </summary>
        public void CarregaContas(IEnumerable<ContaContabilDTO> contas)
        {
            ILookup<string, ContaContabilDTO> contasPorGrupoDoDRELookup = contas.ToLookup(c => c.GrupoDoDRE);

            // Setando Verbas (contas)
            var gruposDoDRE = this.Abrangencia == "Por unidade de negócio" ? Constants.GruposDoDRE.GruposCompativeisComUnidadesDeNegocio : Constants.GruposDoDRE.GruposCompativeisComCentrosDeCustos;
            foreach (string grupoDoDRE in gruposDoDRE)
            {
                Verba verba = new Verba
                {
                    DescricaoDaConta = grupoDoDRE
                };
                // The header row goes in before its accounts, so each group's accounts follow its
                // header in list order.
                this.Verbas.Add(verba); // Recupera o grupo da conta

                foreach (ContaContabilDTO conta in contasPorGrupoDoDRELookup[grupoDoDRE]) // Recupera as contas do grupo
                {
                    // Account rows carry Grupo set to the group name, which is how verbasLookup
                    // and calculaTotalDoGrupo find them later.
                    verba = new Verba
                    {
                        Grupo = grupoDoDRE,
                        IdConta = conta.Id,
                        IsContaAtiva = conta.Ativa,
                        DescricaoDaConta = $"{8.Repeat(" ")}{conta.Nome} ({conta.CodigoReduzido})"
                    };

                    this.Verbas.Add(verba);
                }
            }
        }

        /// <summary>
        /// RemoveVerbas must come first so the caches are rebuilt for the new rows; Colunas must
        /// already exist, because carregaValoresDoDRE reads month numbers from it.
        /// </summary>
        public void CarregaValoresDoDRE(IEnumerable<ContaContabilDTO> contas, IEnumerable<MovimentoContabilPorContaEMesDTO> movimentos)
        {
            RemoveVerbas();

            CarregaContas(contas);

            carregaValoresDoDRE(movimentos);
            CalculaOrcamento();
        }

        /// <summary>
        /// Removes only account rows (IdConta above zero) that are inactive and whose total is
        /// zero; header rows are kept. ToList takes a snapshot first so the list is not changed
        /// while it is being enumerated.
        /// </summary>
        public void RemoveContasInativas()
        {
            IEnumerable<Verba> verbasParaRemover = this.Verbas
                                                       .Where(v => v.IdConta > 0 && !v.IsContaAtiva && v.ValorTotal == decimal.Zero)
                                                       .ToList();
            foreach (Verba verba in verbasParaRemover)
            {
                this.Verbas.Remove(verba);
            }
        }

        private void calculaTotalDaVerba(Verba verba)
        {
            // Sums all twelve slots regardless of how many columns exist; unused slots hold zero
            // after carregaValoresDoDRE.
            verba.ValorTotal = verba.Valor01 + verba.Valor02 + verba.Valor03 + verba.Valor04 + verba.Valor05 + verba.Valor06
                               + verba.Valor07 + verba.Valor08 + verba.Valor09 + verba.Valor10 + verba.Valor11 + verba.Valor12;
        }

        /// <summary>
        /// Overwrites each month of the group row with the sum over the given rows; an empty
        /// sequence sets every month to zero.
        /// </summary>
        private void calculaTotalDoGrupo(Verba grupo, IEnumerable<Verba> verbas)
        {
            grupo.Valor01 = verbas.Sum(d => d.Valor01);
            grupo.Valor02 = verbas.Sum(d => d.Valor02);
            grupo.Valor03 = verbas.Sum(d => d.Valor03);
            grupo.Valor04 = verbas.Sum(d => d.Valor04);
            grupo.Valor05 = verbas.Sum(d => d.Valor05);
            grupo.Valor06 = verbas.Sum(d => d.Valor06);
            grupo.Valor07 = verbas.Sum(d => d.Valor07);
            grupo.Valor08 = verbas.Sum(d => d.Valor08);
            grupo.Valor09 = verbas.Sum(d => d.Valor09);
            grupo.Valor10 = verbas.Sum(d => d.Valor10);
            grupo.Valor11 = verbas.Sum(d => d.Valor11);
            grupo.Valor12 = verbas.Sum(d => d.Valor12);
        }

        /// <summary>
        /// ToDictionary throws if two movements share a Hash. Slot n is filled from column n-1's
        /// month, and slots beyond Colunas.Count are set to zero; header rows are skipped and keep
        /// their values until CalculaOrcamento.
        /// </summary>
        private void carregaValoresDoDRE(IEnumerable<MovimentoContabilPorContaEMesDTO> movimentos)
        {
            var movimentosDic = movimentos.ToDictionary(m => m.Hash);
            List<Coluna> mesesDoOrcamento = Colunas;
            foreach (var verba in Verbas)
            {
                int idConta = verba.IdConta;
                if (idConta != 0)
                {
                    // The lookup passes only the column's Mes, not its Ano, so the match uses
                    // account and month number.
                    verba.Valor01 = Colunas.Count >= 1 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[0].Mes) : 0M;
                    verba.Valor02 = Colunas.Count >= 2 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[1].Mes) : 0M;
                    verba.Valor03 = Colunas.Count >= 3 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[2].Mes) : 0M;
                    verba.Valor04 = Colunas.Count >= 4 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[3].Mes) : 0M;
                    verba.Valor05 = Colunas.Count >= 5 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[4].Mes) : 0M;
                    verba.Valor06 = Colunas.Count >= 6 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[5].Mes) : 0M;
                    verba.Valor07 = Colunas.Count >= 7 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[6].Mes) : 0M;
                    verba.Valor08 = Colunas.Count >= 8 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[7].Mes) : 0M;
                    verba.Valor09 = Colunas.Count >= 9 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[8].Mes) : 0M;
                    verba.Valor10 = Colunas.Count >= 10 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[9].Mes) : 0M;
                    verba.Valor11 = Colunas.Count >= 11 ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[10].Mes) : 0M;
                    verba.Valor12 = Colunas.Count >= NumeroMaximoDeMeses ? recuperaValor(movimentosDic, idConta, mesesDoOrcamento[11].Mes) : 0M;
                }
            }
        }

        /// <summary>
        /// Builds a probe movement with only IdConta and Mes set and uses its Hash as the key, so
        /// loaded movements must produce the same Hash from those fields; an absent key yields
        /// zero.
        /// </summary>
        private decimal recuperaValor(Dictionary<string, MovimentoContabilPorContaEMesDTO> movimentosDic, int idConta, int mes)
        {
            var chave = new MovimentoContabilPorContaEMesDTO { IdConta = idConta, Mes = mes }.Hash;
            if (!movimentosDic.ContainsKey(chave)) return 0M;

            return movimentosDic[chave].Valor;
        }

        /// <summary>
        /// One month column: month, year and an "MM/yyyy" header text, built only by CriaColunas.
        /// </summary>
        public class Coluna
        {
            public int Mes { get; set; }
            public int Ano { get; set; }
            public string Cabecalho { get; set; }
        }

        /// <summary>
        /// One budget row: header rows have Grupo null and IdConta 0, and account rows have Grupo
        /// set to the header's description and a non-zero IdConta.
        /// </summary>
        public class Verba : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdOrcamento { get; set; }

            public string Grupo { get; set; }

            public int IdConta { get; set; }

            public bool IsContaAtiva { get; set; }

            public string DescricaoDaConta { get; set; }

            /// <summary>
            /// Valor01 to Valor12 map by position to Colunas[0] to Colunas[11], not to calendar
            /// months.
            /// </summary>
            public decimal Valor01 { get; set; }

            public decimal Valor02 { get; set; }

            public decimal Valor03 { get; set; }

            public decimal Valor04 { get; set; }

            public decimal Valor05 { get; set; }

            public decimal Valor06 { get; set; }

            public decimal Valor07 { get; set; }

            public decimal Valor08 { get; set; }

            public decimal Valor09 { get; set; }

            public decimal Valor10 { get; set; }

            public decimal Valor11 { get; set; }

            public decimal Valor12 { get; set; }

            /// <summary>
            /// Only calculaTotalDaVerba sets this, so it is stale until CalculaOrcamento runs after
            /// any change to the monthly values.
            /// </summary>
            public decimal ValorTotal { get; set; }
        }
    }
}
