/*
 * Carries ledger items together with their companies, monthly summaries and rural properties, plus
 * dictionaries of participating companies, current accounts and clients/suppliers keyed by id.
 * Normaliza builds those dictionaries from the names and bank details repeated on every Item, and
 * Denormaliza copies them back onto each Item, together with property names from ImoveisRurais;
 * Denormaliza needs each account and client/supplier id an item carries to be present in the
 * dictionaries. CalculaSaldos writes a running balance onto the items in list order. Setters raise
 * change notifications, including for MenorData, MaiorData and IdsImoveisExplorados, which are
 * computed from Itens and ImoveisRurais.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class LCDPRDTO : DTOBase
    {
        /// <summary>
        /// Backing fields for the public collection properties below; nothing else in the class
        /// writes them directly, so every replacement goes through a setter and raises its
        /// notification.
        /// </summary>
        private List<Empresa> gim;
        private Dictionary<int, EmpresaParticipante> gin;
        private Dictionary<int, ContaCorrente> gio;
        private Dictionary<int, ClienteFornecedor> gip;
        private List<Item> giq;
        private List<ResumoDeMes> gir;
        private List<ImovelRural> gis;

        public List<Empresa> Empresas
        {
            get { return gim; }
            set
            {
                // Static Equals on lists compares references, so assigning the same instance is a
                // no-op, while a different list with identical contents still notifies. Adding or
                // removing elements in place raises nothing.
                if (Equals(gim, value)) return;
                gim = value;
                NotifyPropertyChanged(PropertyNames.Empresas);
            }
        }

        public Dictionary<int, EmpresaParticipante> EmpresasParticipantes
        {
            get { return gin; }
            set
            {
                if (Equals(gin, value)) return;
                gin = value;
                NotifyPropertyChanged(PropertyNames.EmpresasParticipantes);
            }
        }

        public Dictionary<int, ContaCorrente> ContasCorrentes
        {
            get { return gio; }
            set
            {
                if (Equals(gio, value)) return;
                gio = value;
                NotifyPropertyChanged(PropertyNames.ContasCorrentes);
            }
        }

        public Dictionary<int, ClienteFornecedor> ClienteFornecedores
        {
            get { return gip; }
            set
            {
                if (Equals(gip, value)) return;
                gip = value;
                NotifyPropertyChanged(PropertyNames.ClienteFornecedores);
            }
        }

        public List<Item> Itens
        {
            get { return giq; }
            set
            {
                if (Equals(giq, value)) return;
                giq = value;
                // MenorData and MaiorData are computed from Itens, so listeners are told they
                // changed whenever the list is replaced.
                NotifyPropertyChanged(PropertyNames.MenorData);
                NotifyPropertyChanged(PropertyNames.MaiorData);
                NotifyPropertyChanged(PropertyNames.Itens);
            }
        }

        public List<ResumoDeMes> ResumosDosMeses
        {
            get { return gir; }
            set
            {
                if (Equals(gir, value)) return;
                gir = value;
                NotifyPropertyChanged(PropertyNames.ResumosDosMeses);
            }
        }

        public List<ImovelRural> ImoveisRurais
        {
            get { return gis; }
            set
            {
                if (Equals(gis, value)) return;
                gis = value;
                // IdsImoveisExplorados is derived from this list, so it is announced along with
                // it.
                NotifyPropertyChanged(PropertyNames.IdsImoveisExplorados);
                NotifyPropertyChanged(PropertyNames.ImoveisRurais);
            }
        }

        public DateTime? MenorData
        {
            get
            {
                try
                {
                    // Min over a non-nullable DateTime throws when Itens is empty, and a null
                    // Itens also throws; the catch below turns both cases into null.
                    return Itens.Min(i => i.DataReferencia);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public DateTime? MaiorData
        {
            get
            {
                try
                {
                    // Same rule as MenorData: an empty or null Itens gives null instead of an
                    // exception.
                    return Itens.Max(i => i.DataReferencia);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A null ImoveisRurais yields an empty list. Each read builds a new list, so changes to
        /// the returned list never reach ImoveisRurais.
        /// </summary>
        public List<int> IdsImoveisExplorados => ImoveisRurais?.Select(i => i.Id).Distinct().ToList() ?? new List<int>();

        /// <summary>
        /// Rebuilds all three dictionaries from the current Itens, replacing any earlier contents
        /// through the setters. Itens must not be null.
        /// </summary>
        public void Normaliza()
        {
            normalizaEmpresasParticipantes();
            normalizaContasCorrentes();
            normalizaClientesFornecedores();
        }

        /// <summary>
        /// ImoveisRurais, Itens and EmpresasParticipantes must be non-null. Duplicate property ids
        /// make ToDictionary throw, unlike IdsImoveisExplorados, which removes duplicates.
        /// </summary>
        public void Denormaliza()
        {
            var dicionarioDeImoveis = ImoveisRurais.ToDictionary(i => i.Id);
            foreach (var item in Itens)
            {
                // A company id missing from the dictionary clears the name to null, not leaving
                // the old value.
                item.NomeDaEmpresa = (EmpresasParticipantes.ContainsKey(item.IdEmpresa) ? EmpresasParticipantes[item.IdEmpresa].Nome : null);
                if (item.IdContaCorrente.HasValue)
                {
                    // The indexer throws KeyNotFoundException if the account id is not in
                    // ContasCorrentes, so Normaliza, or an equivalent fill, must have run on
                    // matching data first.
                    var conta = ContasCorrentes[item.IdContaCorrente.Value];
                    item.CodigoDaAgencia = conta.CodigoDaAgencia;
                    item.CodigoDoBanco = conta.CodigoDoBanco;
                    item.NomeDoBanco = conta.NomeDoBanco;
                    item.NumeroDaContaCorrente = conta.Numero;
                    item.TipoDeConta = conta.TipoDeConta;
                }
                // Ids of zero or below are skipped, matching the filter in
                // normalizaClientesFornecedores, so those items never look up the dictionary.
                if (item.IdClienteFornecedor.HasValue && item.IdClienteFornecedor.Value > 0)
                {
                    var fornecedor = ClienteFornecedores[item.IdClienteFornecedor.Value];
                    item.NomeDoClienteFornecedor = fornecedor.Nome;
                }
                // An unknown property id leaves NomeDoImovelRural unchanged instead of clearing
                // it.
                if (item.IdImovelRural.HasValue && dicionarioDeImoveis.ContainsKey(item.IdImovelRural.Value))
                {
                    item.NomeDoImovelRural = dicionarioDeImoveis[item.IdImovelRural.Value].Nome;
                }
            }
        }

        /// <summary>
        /// The balance follows the current order of Itens without sorting, and a missing inflow or
        /// outflow counts as zero. Example: inflows 100, then an outflow of 30, then an inflow of
        /// 50 give balances 100, 70, 120.
        /// </summary>
        public void CalculaSaldos()
        {
            var saldo = 0m;
            foreach (var item in Itens)
            {
                saldo += item.ValorEntrada.GetValueOrDefault() - item.ValorSaida.GetValueOrDefault();
                item.Saldo = saldo;
            }
        }

        private void normalizaEmpresasParticipantes()
        {
            // Grouping on both id and name means an id that appears with two different names forms
            // two groups, and ToDictionary below then throws ArgumentException for the repeated
            // key.
            var empresasParticipantes =
                Itens
                .GroupBy(item => new { item.IdEmpresa, item.NomeDaEmpresa })
                .Select(grupo => new EmpresaParticipante { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
            EmpresasParticipantes = empresasParticipantes.ToDictionary(e => e.Id);
        }

        private void normalizaContasCorrentes()
        {
            // Items without an account id are excluded, so .Value in the projection cannot fail.
            // The key holds every account field, so one id with differing bank details produces
            // duplicate keys and makes ToDictionary throw.
            var contasCorrentes =
                Itens
                .Where(item => item.IdContaCorrente.HasValue)
                .GroupBy(item => new { item.IdContaCorrente, item.TipoDeConta, item.CodigoDoBanco, item.NomeDoBanco, item.CodigoDaAgencia, item.NumeroDaContaCorrente })
                .Select(grupo =>
                    new ContaCorrente
                    {
                        CodigoDaAgencia = grupo.Key.CodigoDaAgencia,
                        CodigoDoBanco = grupo.Key.CodigoDoBanco,
                        Id = grupo.Key.IdContaCorrente.Value,
                        NomeDoBanco = grupo.Key.NomeDoBanco,
                        Numero = grupo.Key.NumeroDaContaCorrente,
                        TipoDeConta = grupo.Key.TipoDeConta
                    });
            ContasCorrentes = contasCorrentes.ToDictionary(c => c.Id);
        }

        private void normalizaClientesFornecedores()
        {
            // Only positive ids are kept, the same test Denormaliza uses before looking an id up.
            var clientesFornecedores =
                Itens
                .Where(item => item.IdClienteFornecedor.HasValue && item.IdClienteFornecedor.Value > 0)
                .GroupBy(item => new { IdClienteFornecedor = item.IdClienteFornecedor.Value, item.NomeDoClienteFornecedor })
                .Select(grupo => new ClienteFornecedor { Id = grupo.Key.IdClienteFornecedor, Nome = grupo.Key.NomeDoClienteFornecedor });
            ClienteFornecedores = clientesFornecedores.ToDictionary(c => c.Id);
        }

        /// <summary>
        /// With EmitDefaultValue false, members holding their default (0, null, 0m) are left out of
        /// the output and come back as those defaults when read.
        /// </summary>
        [DataContract(Name = "DC249a", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdLancamento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdMovimentacaoFinanceira { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string TipoDeConta { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataReferencia { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdContaCorrente { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdImovelRural { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdOrigem { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int CodigoDoTipoDeDocumento { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Historico { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int? IdClienteFornecedor { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int TipoLanc { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal? ValorEntrada { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal? ValorSaida { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal Saldo { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string CnpjCpfDoClienteFornecedor { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public int? IdPagadorRecebedor { get; set; }

            /// <summary>
            /// These fields are not serialized. Normaliza reads the company, bank and
            /// client/supplier ones, and Denormaliza writes them back, along with the property
            /// name.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoClienteFornecedor { get; set; }
            [IgnoreDataMember]
            public string CodigoDoBanco { get; set; }
            [IgnoreDataMember]
            public string NomeDoBanco { get; set; }
            [IgnoreDataMember]
            public string CodigoDaAgencia { get; set; }
            [IgnoreDataMember]
            public string NumeroDaContaCorrente { get; set; }
            [IgnoreDataMember]
            public string NomeDoImovelRural { get; set; }
            [IgnoreDataMember]
            public string NirfDoImovelRural { get; set; }
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            /// <summary>
            /// Example: "DINHEIRO" gives 0, "COMPENSAÇÃO" gives 999, any other type with
            /// IdContaCorrente 12 gives 12, and with no account id gives 999. The comparison is an
            /// exact, case-sensitive string match.
            /// </summary>
            public int CodConta =>
                TipoDeConta == "DINHEIRO" ? 0 :
                TipoDeConta == "COMPENSAÇÃO" ? 999 :
                IdContaCorrente ?? 999;

            /// <summary>
            /// A null or empty document gives fourteen zeros; otherwise the stored value is
            /// returned unchanged.
            /// </summary>
            public string IdPartic => string.IsNullOrEmpty(CnpjCpfDoClienteFornecedor) ? new string('0', 14) : CnpjCpfDoClienteFornecedor;
            /// <summary>
            /// A zero balance counts as "P"; only negative balances give "N".
            /// </summary>
            public string NaturezaDoSaldo => Saldo >= 0m ? "P" : "N";
        }

        [DataContract(Name = "DC249b", Namespace = "")]
        public class ResumoDeMes
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Ano { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int Mes { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal ValorEntrada { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal ValorSaida { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Saldo { get; set; }

            /// <summary>
            /// A missing Ano or Mes deserializes as 0, and the DateTime constructor throws
            /// ArgumentOutOfRangeException for that or for any month outside 1 to 12.
            /// </summary>
            public DateTime DataReferencia => new DateTime(Ano, Mes, 1);
            public string NaturezaDoSaldo => Saldo >= 0m ? "P" : "N";
        }

        [DataContract(Name = "DC249c", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string RazaoSocial { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public EnderecoDeEmpresa Endereco { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CnpjCpf { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CpfProdutorRural { get; set; }

            /// <summary>
            /// The null-conditional returns null for a missing CnpjCpf instead of calling the
            /// extension.
            /// </summary>
            public string CnpjCpfSemFormatacao => CnpjCpf?.DesformataCnpjCpf();
        }

        [DataContract(Name = "DC249d", Namespace = "")]
        public class EnderecoDeEmpresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string Logradouro { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Complemento { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Bairro { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Cep { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string SiglaDoEstado { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string CodigoIbgeDoMunicipio { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Telefone { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Email { get; set; }
        }

        [DataContract(Name = "DC249e", Namespace = "")]
        public class ContaCorrente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string TipoDeConta { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoDoBanco { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoBanco { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CodigoDaAgencia { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Numero { get; set; }

            public string CodigoAgenciaSemDigitoVerificador
            {
                get
                {
                    // A missing agency code yields "0" rather than null.
                    if (CodigoDaAgencia == null)
                        return "0";
                    var index = CodigoDaAgencia.IndexOf("-", StringComparison.Ordinal);
                    // A hyphen at position 0 or none at all returns the code as stored. Otherwise
                    // Left receives the hyphen's position, for example 4 for "1234-5".
                    return index <= 0 ? CodigoDaAgencia : CodigoDaAgencia.Left(index);
                }
            }
        }

        [DataContract(Name = "DC249f", Namespace = "")]
        public class ClienteFornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC249g", Namespace = "")]
        public class ImovelRural
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdEmpresa { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int CodigoDoTipoDeExploracao { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal PercentagemDeParticipacao { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Nirf { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Caepf { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NumeroDaInscricaoEstadual { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Endereco { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string Numero { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string Complemento { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Bairro { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int IdMunicipio { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string Cep { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string CodigoIbgeDoMunicipio { get; set; }
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string SiglaDoEstado { get; set; }
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public List<ContraparteDeImovelRural> Contrapartes { get; set; }

            /// <summary>
            /// Both flags compare against codes from TipoDeExploracaoDeImovelRuralVO; a code
            /// matching neither leaves both false.
            /// </summary>
            public bool IsCondominio => CodigoDoTipoDeExploracao == TipoDeExploracaoDeImovelRuralVO.Condominio.Codigo;
            public bool IsParceria => CodigoDoTipoDeExploracao == TipoDeExploracaoDeImovelRuralVO.Parceria.Codigo;
        }

        [DataContract(Name = "DC249h", Namespace = "")]
        public class ContraparteDeImovelRural
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdImovel { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int CodigoDoTipo { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdEmpresa { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDaEmpresa { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string CnpjCpfDaEmpresa { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Natureza { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Cnpj { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string Cpf { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal PercentagemDeParticipacao { get; set; }

            /// <summary>
            /// A linked company takes priority over Natureza. "JURIDICA" and "FISICA" return Cnpj
            /// or Cpf as stored, without DesformataCnpjCpf, and any other Natureza falls back to
            /// the company document.
            /// </summary>
            public string CnpjCpf =>
                IdEmpresa.HasValue ? CnpjCpfDaEmpresa.DesformataCnpjCpf() :
                Natureza == "JURIDICA" ? Cnpj :
                Natureza == "FISICA" ? Cpf : CnpjCpfDaEmpresa.DesformataCnpjCpf();
        }

        [DataContract(Name = "DC249i", Namespace = "")]
        public class EmpresaParticipante
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Gives the setters a single entry point that forwards the event arguments to
        /// OnPropertyChanged.
        /// </summary>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
