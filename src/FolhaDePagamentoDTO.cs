/*
 * Holds a payroll sheet with its earnings, deductions, taxes, accounting entries and commitments,
 * and rebuilds the derived collections from the source lines. CalculaItens turns earnings into
 * debit items, deductions into credit items, the net amount into a credit on the net-payable
 * event's account, and each nonzero tax into a debit and credit pair. CalculaCompromissos then
 * groups those items by parametrized account into commitments. Both rebuilds move current entries
 * into a holding list, clear the collection and reuse a held entry with its amount reset before
 * creating a new one, so reused entries keep their Id and TimeStamp. CalculaItens reads
 * ValorTotalLiquido, so CalculaValorLiquido must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class FolhaDePagamentoDTO : DTOBase
    {
        /// <summary>
        /// Backing field for DataDeLancamento, so every stored value carries the UTC kind.
        /// </summary>
        private DateTime dataDeLancamento;

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int IdEmpresa { get; set; }

        public int IdCentroDeCusto { get; set; }

        public int? IdUnidadeDeNegocio { get; set; }

        public int IdAnoAgricola { get; set; }

        public string Categoria { get; set; }

        public DateTime DataDeReferencia { get; set; }

        public string Historico { get; set; }

        public string NomeDoAnoAgricola { get; set; }

        public string NomeDoCentroDeCusto { get; set; }

        public bool ContemProventos { get; set; }

        public decimal ValorTotalLiquido { get; set; }

        public string MatriculaCEI { get; set; }

        public string NomeDoFuncionario { get; set; }

        public DateTime DataDeLancamento
        {
            get => dataDeLancamento;
            set
            {
                // SpecifyKind only relabels the kind and does not convert the clock value: a local
                // 10:00 is stored as 10:00 UTC.
                dataDeLancamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        public int? IdFuncionario { get; set; }

        public int? IdImovel { get; set; }

        public string DescricaoDoImovel { get; set; }

        public BindingList<Provento> Proventos { get; set; }

        public BindingList<Desconto> Descontos { get; set; }

        public BindingList<Tributo> Tributos { get; set; }

        public BindingList<Item> Itens { get; set; }

        public BindingList<Compromisso> Compromissos { get; set; }

        /// <summary>
        /// Recomputed on every read. It skips items with an account id of zero or less, keeps
        /// duplicates, and returns an empty list when Itens is null.
        /// </summary>
        public List<int> IdsContasContabeis =>
            Itens?.Where(i => i.IdContaContabil > 0).Select(i => i.IdContaContabil).ToList() ?? new List<int>();

        public decimal ValorTotalDosProventos { get; set; }

        public decimal ValorTotalDosDescontos { get; set; }

        public decimal ValorTotalDosDebitos { get; set; }

        public decimal ValorTotalDosCreditos { get; set; }

        public decimal ValorTotalDosCompromissos { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so Empresa is not carried when the DTO is
        /// serialized that way.
        /// </summary>
        [IgnoreDataMember] public EmpresaDTO Empresa { get; set; }

        /// <summary>
        /// Returns with nothing changed when parametros is null. Otherwise Compromissos and Itens
        /// must be non-null. eventos is read only when IdFuncionario is set. It expects Itens to be
        /// already built by CalculaItens.
        /// </summary>
        public void CalculaCompromissos(IEnumerable<ParametroDeFolhaDePagamentoDTO> parametros,
            EventosDeFolhaDePagamentoDTO eventos)
        {
            if (parametros is null)
                return;

            var compromissosExcluidos = new List<Compromisso>();
            // Previous commitments are held aside so one for the same account can be reused
            // instead of replaced. Any left here at the end are dropped from Compromissos.
            compromissosExcluidos.AddRange(Compromissos);
            Compromissos.Clear();

            // With no employee the list stays empty, and the supplier override further down never
            // applies.
            var eventosPagaveis = IdFuncionario == null
                ? new List<EventosDeFolhaDePagamentoDTO.Evento>()
                : eventos.Eventos.Where(e => e.Tipo == "Líquido a pagar").ToList();

            // ToDictionary throws ArgumentException if two parameters share an account id.
            var parametrosPorContaContabil = parametros.ToDictionary(p => p.IdContaContabil);

            foreach (var item in Itens)
            {
                // Items whose account has no parameter produce no commitment.
                if (!parametrosPorContaContabil.ContainsKey(item.IdContaContabil)) continue;
                var parametro = parametrosPorContaContabil[item.IdContaContabil];

                // Gives one commitment per account: later items on the same account add to the
                // commitment already in Compromissos.
                var compromisso = Compromissos.FirstOrDefault(c =>
                    c.IdContaContabil == parametro.IdContaContabil);
                if (compromisso is null)
                {
                    compromisso = compromissosExcluidos.FirstOrDefault(c =>
                        c.IdContaContabil == parametro.IdContaContabil);
                    if (compromisso is null)
                    {
                        compromisso = new Compromisso
                        {
                            IdContaContabil = parametro.IdContaContabil,
                            CodigoReduzido = parametro.CodigoReduzidoDaContaContabil,
                            NomeDaContaContabil = parametro.NomeDaContaContabil,
                            IdFornecedor = parametro.IdFornecedor
                        };
                        Compromissos.Add(compromisso);
                    }
                    else
                    {
                        // Clears the amount left from the previous calculation before items are
                        // added again. The supplier is refreshed from the current parameter.
                        compromisso.Valor = 0;
                        compromisso.IdFornecedor = parametro.IdFornecedor;
                        compromissosExcluidos.Remove(compromisso);
                        Compromissos.Add(compromisso);
                    }
                }

                // Credits add and debits subtract. A credit item of 500 and a debit item of 200 on
                // one account give Valor 300. The side matching Natureza must be non-null, or
                // .Value throws.
                compromisso.Valor += item.Natureza == "CREDITO" ? item.ValorCredito.Value : -item.ValorDebito.Value;
                // When the account is a net-payable credit account, the commitment is owed to the
                // employee instead of the parameter's supplier.
                if (IdFuncionario != null &&
                    eventosPagaveis.FirstOrDefault(e => e.IdContaCreditoLiquidoAPagar == compromisso.IdContaContabil)
                    is not null)
                    compromisso.IdFornecedor = IdFuncionario.Value;
            }

            CalculaTotalDosCompromissos();
        }

        /// <summary>
        /// Sum over an empty list gives 0; a null list throws.
        /// </summary>
        public void CalculaTotalDosProventos()
        {
            ValorTotalDosProventos = Proventos.Select(p => p.Valor).Sum();
        }

        public void CalculaTotalDosDescontos()
        {
            ValorTotalDosDescontos = Descontos.Select(d => d.Valor).Sum();
        }

        public void CalculaTotalDosItens()
        {
            // Null sides are skipped, so each item counts only on its own side.
            ValorTotalDosDebitos = Itens.Where(i => i.ValorDebito.HasValue).Select(i => i.ValorDebito.Value).Sum();
            ValorTotalDosCreditos = Itens.Where(i => i.ValorCredito.HasValue).Select(i => i.ValorCredito.Value).Sum();
        }

        public void CalculaTotalDosCompromissos()
        {
            ValorTotalDosCompromissos = Compromissos.Select(c => c.Valor).Sum();
        }

        public void CalculaValorLiquido()
        {
            // Sums the collections directly, so it does not depend on the separate total methods
            // having run.
            ValorTotalLiquido = Proventos.Sum(p => p.Valor) - Descontos.Sum(d => d.Valor);
        }

        /// <summary>
        /// Rebuilds Itens in four passes: earnings, deductions, net pay, then taxes. Items are
        /// matched by nature and account, so one account can hold a debit item and a credit item.
        /// When ValorTotalLiquido is nonzero, eventos must have a net-payable event for this
        /// Categoria with a credit account set.
        /// </summary>
        public void CalculaItens(EventosDeFolhaDePagamentoDTO eventos)
        {
            // itensExcluidos is an instance field, emptied on each call so items from older runs
            // do not linger.
            itensExcluidos.Clear();
            itensExcluidos.AddRange(Itens);
            Itens.Clear();

            // Earnings with no account (id 0) are not posted.
            foreach (var provento in Proventos.Where(p => p.IdContaContabil > 0))
            {
                var item = Itens.Where(i =>
                        i.Natureza == "DEBITO" && i.IdContaContabil == provento.IdContaContabil).
                    FirstOrDefault();
                if (item is null)
                {
                    item = itensExcluidos.Where(i =>
                            i.Natureza == "DEBITO" && i.IdContaContabil == provento.IdContaContabil).
                        FirstOrDefault();
                    if (item is null)
                    {
                        item = CriaNovoItem("DEBITO", provento.CodigoReduzidoDaContaContabil,
                            provento.IdContaContabil, provento.NomeDaContaContabil);
                        Itens.Add(item);
                    }
                    else
                    {
                        // Resets the reused item so it collects only this run's amounts. A zero
                        // value does not alter Natureza.
                        item.ValorDebito = 0.0M;
                        itensExcluidos.Remove(item);
                        Itens.Add(item);
                    }
                }

                // Accumulates per account: earnings of 1000 and 250 on one account yield a single
                // debit item of 1250.
                item.ValorDebito += provento.Valor;
            }

            // Deductions mirror the earnings pass on the credit side.
            foreach (var desconto in Descontos.Where(d => d.IdContaContabil > 0))
            {
                FolhaDePagamentoDTO.Item item = Itens.Where(i => i.Natureza == "CREDITO" &&
                                                                 i.IdContaContabil == desconto.IdContaContabil).
                    FirstOrDefault();
                if (item is null)
                {
                    item = itensExcluidos.Where(i => i.Natureza == "CREDITO" &&
                                                     i.IdContaContabil == desconto.IdContaContabil).
                        FirstOrDefault();
                    if (item is null)
                    {
                        item = CriaNovoItem("CREDITO", desconto.CodigoReduzidoDaContaContabil,
                            desconto.IdContaContabil, desconto.NomeDaContaContabil);
                        Itens.Add(item);
                    }
                    else
                    {
                        item.ValorCredito = 0.0M;
                        itensExcluidos.Remove(item);
                        Itens.Add(item);
                    }
                }

                item.ValorCredito += desconto.Valor;
            }

            // A zero net adds no item. A negative net is still credited as is.
            if (ValorTotalLiquido != 0.0M)
            {
                var evento =
                    eventos.Eventos.FirstOrDefault(e => e.Tipo == "Líquido a pagar" && e.Categoria == Categoria);
                var item = Itens.FirstOrDefault(i =>
                         i.Natureza == "CREDITO" && i.IdContaContabil ==
                         evento.IdContaCreditoLiquidoAPagar);

                if (item is null)
                {
                    item = itensExcluidos.FirstOrDefault(i =>
                             i.Natureza == "CREDITO" && i.IdContaContabil ==
                             evento.IdContaCreditoLiquidoAPagar);
                    if (item is null)
                    {
                        // Account details come from eventos.Contas. When the account is not found,
                        // the code is 0 and the name null, giving the label "0 - ".
                        var conta = eventos.Contas.FirstOrDefault(c => c.Id == evento.IdContaCreditoLiquidoAPagar);
                        item = CriaNovoItem("CREDITO", conta?.CodigoReduzido ?? 0,
                            evento.IdContaCreditoLiquidoAPagar.Value, conta?.Nome);
                        Itens.Add(item);
                    }
                    else
                    {
                        item.ValorCredito = 0.0M;
                        itensExcluidos.Remove(item);
                        Itens.Add(item);
                    }
                }

                // Adds the net to the credit item for that account, including any deduction amount
                // already there.
                item.ValorCredito += ValorTotalLiquido;
            }

            // Each nonzero tax posts its value twice: here as a debit to its debit account, then
            // in the next loop as a credit to its credit account.
            foreach (var tributo in Tributos.Where(t => t.Valor != 0.0M))
            {
                var item = Itens.Where(i =>
                    i.Natureza == "DEBITO" && i.IdContaContabil == tributo.IdContaDebito).FirstOrDefault();
                if (item == null)
                {
                    item = itensExcluidos.Where(i =>
                        i.Natureza == "DEBITO" && i.IdContaContabil == tributo.IdContaDebito).FirstOrDefault();
                    if (item == null)
                    {
                        item = CriaNovoItem("DEBITO", tributo.CodigoReduzidoDaContaDebito,
                            tributo.IdContaDebito, tributo.NomeDaContaDebito);
                        Itens.Add(item);
                    }
                    else
                    {
                        item.ValorDebito = 0.0M;
                        itensExcluidos.Remove(item);
                        Itens.Add(item);
                    }
                }

                item.ValorDebito += tributo.Valor;
            }

            // Runs after all tax debits, so new tax credit items follow them in Itens.
            foreach (var tributo in Tributos.Where(t => t.Valor != 0.0M))
            {
                var item = Itens.Where(i =>
                    i.Natureza == "CREDITO" && i.IdContaContabil == tributo.IdContaCredito).FirstOrDefault();
                if (item == null)
                {
                    item = itensExcluidos.Where(i =>
                        i.Natureza == "CREDITO" && i.IdContaContabil == tributo.IdContaCredito).FirstOrDefault();
                    if (item == null)
                    {
                        item = CriaNovoItem("CREDITO", tributo.CodigoReduzidoDaContaCredito,
                            tributo.IdContaCredito, tributo.NomeDaContaCredito);
                        Itens.Add(item);
                    }
                    else
                    {
                        item.ValorCredito = 0.0M;
                        itensExcluidos.Remove(item);
                        Itens.Add(item);
                    }
                }

                item.ValorCredito += tributo.Valor;
            }
        }

        /// <summary>
        /// Builds the label as "code - name", so 3105 and "Salários" give "3105 - Salários". Any
        /// nature other than "DEBITO" is treated as a credit. The matching side starts at 0 and the
        /// other stays null, so += works on the new item.
        /// </summary>
        internal static Item CriaNovoItem(string natureza, int codigoReduzidoDaContaContabil, int idContaContabil,
            string nomeDaContaContabil) =>
            new Item
            {
                CodigoReduzido = codigoReduzidoDaContaContabil,
                IdContaContabil = idContaContabil,
                Natureza = natureza,
                NomeDaContaContabil = string.Format("{0} - {1}", codigoReduzidoDaContaContabil, nomeDaContaContabil),
                ValorDebito = natureza == "DEBITO" ? 0.0M : (decimal?)null,
                ValorCredito = natureza == "DEBITO" ? (decimal?)null : 0.0M
            };

        /// <summary>
        /// Holds the items from before the current CalculaItens run, which can be reused.
        /// </summary>
        private readonly List<Item> itensExcluidos = new List<Item>();

        /// <summary>
        /// One earning line of the sheet. An account id of zero keeps it out of the accounting
        /// items.
        /// </summary>
        public class Provento : DTOBase
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdFolha { get; set; }

            public int IdEvento { get; set; }

            public decimal Valor { get; set; }

            public string Codigo { get; set; }

            public string Nome { get; set; }

            public int IdContaContabil { get; set; }

            public int CodigoReduzidoDaContaContabil { get; set; }

            public string NomeDaContaContabil { get; set; }
        }

        /// <summary>
        /// One deduction line, posted on the credit side when it has an account.
        /// </summary>
        public class Desconto : DTOBase
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdFolha { get; set; }

            public int IdEvento { get; set; }

            public decimal Valor { get; set; }

            public string Codigo { get; set; }

            public string Nome { get; set; }

            public int IdContaContabil { get; set; }

            public int CodigoReduzidoDaContaContabil { get; set; }

            public string NomeDaContaContabil { get; set; }
        }

        /// <summary>
        /// One tax line. It carries both a debit and a credit account, and each becomes an item.
        /// </summary>
        public class Tributo : DTOBase
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdFolha { get; set; }

            public int IdEvento { get; set; }

            public decimal Valor { get; set; }

            public string Codigo { get; set; }

            public string Nome { get; set; }

            public int IdContaDebito { get; set; }

            public int CodigoReduzidoDaContaDebito { get; set; }

            public string NomeDaContaDebito { get; set; }

            public int IdContaCredito { get; set; }

            public int CodigoReduzidoDaContaCredito { get; set; }

            public string NomeDaContaCredito { get; set; }
        }

        /// <summary>
        /// One accounting entry. Natureza and Valor follow whichever side was last set to a nonzero
        /// amount.
        /// </summary>
        public class Item : DTOBase
        {
            private decimal? valorDebito;
            private decimal? valorCredito;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdFolha { get; set; }

            public int IdContaContabil { get; set; }

            public string Natureza { get; set; }

            public decimal Valor { get; set; }

            public int CodigoReduzido { get; set; }

            public string NomeDaContaContabil { get; set; }

            public decimal? ValorDebito
            {
                get => valorDebito;
                set
                {
                    // Setting the same value again returns early and touches nothing else.
                    if (value == valorDebito) return;
                    valorDebito = value;
                    // Null or zero leaves Natureza and Valor as they were. Setting 300 makes this
                    // a "DEBITO" item with Valor 300.
                    if (valorDebito is not null && valorDebito != 0.0M)
                    {
                        Natureza = "DEBITO";
                        Valor = valorDebito.Value;
                    }
                }
            }

            public decimal? ValorCredito
            {
                get => valorCredito;
                set
                {
                    if (value == valorCredito) return;
                    valorCredito = value;
                    // Same rule for credits: a nonzero credit switches Natureza to "CREDITO" and
                    // copies the amount into Valor.
                    if (valorCredito is not null && valorCredito != 0.0M)
                    {
                        Natureza = "CREDITO";
                        Valor = valorCredito.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Net amount owed on one account, built by CalculaCompromissos from the items.
        /// </summary>
        public class Compromisso : DTOBase
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdFolha { get; set; }

            public int IdContaContabil { get; set; }

            /// <summary>
            /// Taken from the account parameter, or replaced with the employee id for net-payable
            /// accounts.
            /// </summary>
            public int IdFornecedor { get; set; }

            public int? IdContaAPagar { get; set; }

            public DateTime? Vencimento { get; set; }

            /// <summary>
            /// Signed total: credits minus debits for the account.
            /// </summary>
            public decimal Valor { get; set; }

            public int CodigoReduzido { get; set; }

            public string NomeDaContaContabil { get; set; }
        }
    }
}
