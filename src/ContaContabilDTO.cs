/*
 * Defines a serializable accounting-account record whose members go out under one-letter contract
 * names and raise change notifications through the PropertyChanged attribute. Read-only properties
 * classify the account by matching GrupoDoDRE, GrupoDeOrcamentoAgricola, Natureza or the leading
 * part of Classificacao against fixed uppercase strings. Copia assigns every data member from one
 * instance to another, and Clona uses it to produce a detached copy. The class also serves as its
 * own equality comparer, treating two records as the same account whenever their Id values match.
 */
namespace DataTransfer.DTO
{
    using Infra.TypeExtension;
    using PropertyChanged;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// With EmitDefaultValue set to false on every member, values at their type default (0, false,
    /// null) are left out of the serialized output and come back as those same defaults when read.
    /// </summary>
    [DataContract(Name = "DC033", Namespace = "")]
    [AddINotifyPropertyChangedInterface]
    public class ContaContabilDTO : System.Collections.Generic.IEqualityComparer<ContaContabilDTO>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Setters raise this event through the AddINotifyPropertyChangedInterface attribute, so
        /// bound views can refresh when a property is assigned.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp { get; set; }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int CodigoReduzido { get; set; }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int? IdContaMae { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string NomeDaContaMae { get; set; }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string ClassificacaoDaContaMae { get; set; }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string Natureza { get; set; }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string GrupoDeOrcamentoAgricola { get; set; }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string TipoDeCustoVariavel { get; set; }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string Nome { get; set; }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int SequenciaClassificacao { get; set; }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public int Grau { get; set; }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public bool Ativa { get; set; }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public string GrupoDoDRE { get; set; }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public int DigitosDoGrau { get; set; }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string Classificacao { get; set; }

        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public string ClassificacaoDestino { get; set; }

        [DataMember(Name = "R", EmitDefaultValue = false)]
        public bool IsChecked { get; set; }

        [DataMember(Name = "S", EmitDefaultValue = false)]
        public int? IdContaIRPF { get; set; }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string NomeDaContaIRPF { get; set; }

        [DataMember(Name = "U", EmitDefaultValue = false)]
        public int? IdContaDaDfc { get; set; }

        [DataMember(Name = "V", EmitDefaultValue = false)]
        public string NomeDaContaDaDfc { get; set; }

        [DataMember(Name = "W", EmitDefaultValue = false)]
        public bool IsEbitda { get; set; }

        [DataMember(Name = "X", EmitDefaultValue = false)]
        public string Finalidade { get; set; }

        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public string NivelDeAcesso { get; set; }

        /// <summary>
        /// Comparisons are exact, case-sensitive string matches, so a null or differently accented
        /// group yields false; GrupoDoDRE "DESPESAS" alone makes this true whatever the budget
        /// group holds.
        /// </summary>
        public bool ExigeCentroDeCustos => this.GrupoDeOrcamentoAgricola == "CUSTOS VARIAVEIS" || this.GrupoDeOrcamentoAgricola == "CUSTOS FIXOS" || this.GrupoDoDRE == "DESPESAS";

        /// <summary>
        /// True for eight GrupoDoDRE values; a value with extra spaces or lowercase letters matches
        /// none and gives false.
        /// </summary>
        public bool ExigeUnidadeDeNegocios => this.GrupoDoDRE == "CUSTOS"
                                           || this.GrupoDoDRE == "DESPESAS"
                                           || this.GrupoDoDRE == "RECEITA BRUTA"
                                           || this.GrupoDoDRE == "RECEITA LÍQUIDA"
                                           || this.GrupoDoDRE == "DEDUÇÕES DA RECEITA BRUTA"
                                           || this.GrupoDoDRE == "RECEITAS NÃO OPERACIONAIS"
                                           || this.GrupoDoDRE == "DESPESAS NÃO OPERACIONAIS"
                                           || this.GrupoDoDRE == "CUSTOS DOS PRODUTOS VENDIDOS";

        /// <summary>
        /// The null-or-empty check runs first, so Left is never called on a missing classification;
        /// "1.01.002" gives true here, while "2.01" instead makes IsPassivo true.
        /// </summary>
        public bool IsAtivo => !string.IsNullOrEmpty(this.Classificacao) && this.Classificacao.Left(1) == "1";

        public bool IsPassivo => !string.IsNullOrEmpty(this.Classificacao) && this.Classificacao.Left(1) == "2";

        public bool IsReceitaBruta => this.GrupoDoDRE == "RECEITA BRUTA";

        public bool IsDeducoesDaReceitaBruta => this.GrupoDoDRE == "DEDUÇÕES DA RECEITA BRUTA";

        public bool IsCustos => this.GrupoDoDRE == "CUSTOS";

        public bool IsDespesas => this.GrupoDoDRE == "DESPESAS";

        public bool IsCpv => this.GrupoDoDRE == "CUSTOS DOS PRODUTOS VENDIDOS";

        public bool IsReceitasNaoOperacionais => this.GrupoDoDRE == "RECEITAS NÃO OPERACIONAIS";

        public bool IsDespesasNaoOperacionais => this.GrupoDoDRE == "DESPESAS NÃO OPERACIONAIS";

        /// <summary>
        /// Natureza is tested against two literals, so a value matching neither leaves both
        /// IsNaturezaDevedora and IsNaturezaCredora false.
        /// </summary>
        public bool IsNaturezaDevedora => this.Natureza == "DEVEDORA";

        public bool IsNaturezaCredora => this.Natureza == "CREDORA";

        /// <summary>
        /// Copies all 25 data members, assigning through the setters so destino raises its own
        /// notifications; both arguments must be non-null, and TimeStamp ends up as the same array
        /// instance in both objects.
        /// </summary>
        public static void Copia(ContaContabilDTO origem, ContaContabilDTO destino)
        {
            destino.Ativa = origem.Ativa;
            destino.Classificacao = origem.Classificacao;
            destino.ClassificacaoDaContaMae = origem.ClassificacaoDaContaMae;
            destino.ClassificacaoDestino = origem.ClassificacaoDestino;
            destino.CodigoReduzido = origem.CodigoReduzido;
            destino.DigitosDoGrau = origem.DigitosDoGrau;
            destino.Finalidade = origem.Finalidade;
            destino.Grau = origem.Grau;
            destino.GrupoDeOrcamentoAgricola = origem.GrupoDeOrcamentoAgricola;
            destino.GrupoDoDRE = origem.GrupoDoDRE;
            destino.Id = origem.Id;
            destino.IdContaDaDfc = origem.IdContaDaDfc;
            destino.IdContaMae = origem.IdContaMae;
            destino.IdContaIRPF = origem.IdContaIRPF;
            destino.IsChecked = origem.IsChecked;
            destino.IsEbitda = origem.IsEbitda;
            destino.Natureza = origem.Natureza;
            destino.NivelDeAcesso = origem.NivelDeAcesso;
            destino.Nome = origem.Nome;
            destino.NomeDaContaDaDfc = origem.NomeDaContaDaDfc;
            destino.NomeDaContaMae = origem.NomeDaContaMae;
            destino.NomeDaContaIRPF = origem.NomeDaContaIRPF;
            destino.SequenciaClassificacao = origem.SequenciaClassificacao;
            // Only the array reference is assigned, so changing the bytes through one instance is
            // also seen through the other.
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeCustoVariavel = origem.TipoDeCustoVariavel;
        }

        /// <summary>
        /// The clone starts with no PropertyChanged subscribers, because Copia carries over data
        /// members only and not event handlers.
        /// </summary>
        public ContaContabilDTO Clona()
        {
            var clone = new ContaContabilDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Identity rests on Id alone: two records with Id 5 and different names count as equal,
        /// and two unsaved records that both hold Id 0 also match; a null argument throws.
        /// </summary>
        public bool Equals(ContaContabilDTO conta1, ContaContabilDTO conta2)
        {
            return conta1.Id == conta2.Id;
        }

        /// <summary>
        /// Returning Id keeps hashing consistent with Equals, so hashed collections using this
        /// comparer group records by Id.
        /// </summary>
        public int GetHashCode(ContaContabilDTO conta)
        {
            return conta.Id;
        }
    }
}
