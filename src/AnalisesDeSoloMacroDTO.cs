/*
 * Carries soil analysis records between layers as one object: a list of Analise rows plus four
 * id-keyed lookup dictionaries for crop years, companies, farms and plots. Normaliza reads the
 * descriptive text each row carries and builds the dictionaries from it. Denormaliza does the
 * reverse, copying that text from the dictionaries back into every row by id. The descriptive
 * texts of Analise are marked IgnoreDataMember, so a serialized row carries none of them.
 * Denormaliza restores them, which needs the list and all four dictionaries set first. Every
 * setter stores a value only when it differs from the current one, then raises a change
 * notification through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Holds the rows and the lookups as separate properties, linked only by the ids. Keeping the
    /// rows and the lookups consistent is the job of Normaliza and Denormaliza.
    /// </summary>
    public class AnalisesDeSoloMacroDTO : DTOBase
    {
        /// <summary>
        /// The contract and member names are short codes, so the serialized form depends on the
        /// Name values and not on the property names. A property can be renamed freely, but
        /// changing a Name breaks data written or read with the old one. The empty Namespace gives
        /// the contract no XML namespace.
        /// </summary>
        [DataContract(Name = "DC238", Namespace = "")]
        public class Analise : DTOBase
        {

            /// <summary>
            /// With EmitDefaultValue false on every member, zero ints and decimals, null strings
            /// and default DateTime values are left out of the output. A reader that finds a member
            /// missing keeps the type's default, so 0 and absent look the same.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return id; }
                set
                {
                    // Returning early on an equal value means assigning the current id again
                    // raises no notification; every setter below follows this pattern.
                    if (id == value) return;
                    id = value;
                    NotifyPropertyChanged(PropertyName.Id);
                }
            }
            int id;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdAnoAgricola
            {
                get { return idAnoAgricola; }
                set
                {
                    if (idAnoAgricola == value) return;
                    idAnoAgricola = value;
                    NotifyPropertyChanged(PropertyName.IdAnoAgricola);
                }
            }
            int idAnoAgricola;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get { return idEmpresa; }
                set
                {
                    if (idEmpresa == value) return;
                    idEmpresa = value;
                    NotifyPropertyChanged(PropertyName.IdEmpresa);
                }
            }
            int idEmpresa;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdFazenda
            {
                get { return idFazenda; }
                set
                {
                    if (idFazenda == value) return;
                    idFazenda = value;
                    NotifyPropertyChanged(PropertyName.IdFazenda);
                }
            }
            int idFazenda;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdTalhao
            {
                get { return idTalhao; }
                set
                {
                    if (idTalhao == value) return;
                    idTalhao = value;
                    NotifyPropertyChanged(PropertyName.IdTalhao);
                }
            }
            int idTalhao;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public DateTime DataDaAmostragem
            {
                get { return dataDaAmostragem; }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind, and the check runs on
                    // the raw incoming value. Assigning 10:00 Local when 10:00 Utc is stored
                    // returns here and leaves the stored value as it was.
                    if (DateTime.Equals(dataDaAmostragem, value)) return;
                    // SpecifyKind relabels without converting: an incoming 10:00 Local is stored
                    // as 10:00 Utc, not shifted by any time zone offset. Callers must pass times
                    // already in UTC if the stored instant matters.
                    dataDaAmostragem = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    NotifyPropertyChanged(PropertyName.DataDaAmostragem);
                }
            }
            DateTime dataDaAmostragem;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime DataDoLaudo
            {
                get { return dataDoLaudo; }
                set
                {
                    if (DateTime.Equals(dataDoLaudo, value)) return;
                    // Same rule as DataDaAmostragem: the value is tagged Utc as given, with no
                    // offset applied.
                    dataDoLaudo = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    NotifyPropertyChanged(PropertyName.DataDoLaudo);
                }
            }
            DateTime dataDoLaudo;
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdLaboratorio
            {
                get { return idLaboratorio; }
                set
                {
                    if (idLaboratorio == value) return;
                    idLaboratorio = value;
                    NotifyPropertyChanged(PropertyName.IdLaboratorio);
                }
            }
            int idLaboratorio;
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDaAmostra
            {
                get { return numeroDaAmostra; }
                set
                {
                    // Ordinal comparison is case-sensitive, so changing "a1" to "A1" stores and
                    // notifies, while assigning null over null returns early.
                    if (string.Equals(numeroDaAmostra, value, StringComparison.Ordinal)) return;
                    numeroDaAmostra = value;
                    NotifyPropertyChanged(PropertyName.NumeroDaAmostra);
                }
            }
            string numeroDaAmostra;
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int Profundidade
            {
                get { return profundidade; }
                set
                {
                    if (profundidade == value) return;
                    profundidade = value;
                    NotifyPropertyChanged(PropertyName.Profundidade);
                }
            }
            int profundidade;
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int NumeroDoLaboratorio
            {
                get { return numeroDoLaboratorio; }
                set
                {
                    if (numeroDoLaboratorio == value) return;
                    numeroDoLaboratorio = value;
                    NotifyPropertyChanged(PropertyName.NumeroDoLaboratorio);
                }
            }
            int numeroDoLaboratorio;
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal PhCaCl2
            {
                get { return phCaCl2; }
                set
                {
                    // decimal.Equals compares numeric value, not scale. Replacing 5.0 with 5.00
                    // returns here and the stored 5.0 keeps its scale; the other decimal setters
                    // behave the same way.
                    if (decimal.Equals(phCaCl2, value)) return;
                    phCaCl2 = value;
                    NotifyPropertyChanged(PropertyName.PhCaCl2);
                }
            }
            decimal phCaCl2;
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal PhSmp
            {
                get { return phSmp; }
                set
                {
                    if (decimal.Equals(phSmp, value)) return;
                    phSmp = value;
                    NotifyPropertyChanged(PropertyName.PhSmp);
                }
            }
            decimal phSmp;
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal Hal
            {
                get { return hAl; }
                set
                {
                    if (decimal.Equals(hAl, value)) return;
                    hAl = value;
                    NotifyPropertyChanged(PropertyName.Hal);
                }
            }
            decimal hAl;
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal Al
            {
                get { return aL; }
                set
                {
                    if (decimal.Equals(aL, value)) return;
                    aL = value;
                    NotifyPropertyChanged(PropertyName.Al);
                }
            }
            decimal aL;
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal C
            {
                get { return c; }
                set
                {
                    if (decimal.Equals(c, value)) return;
                    c = value;
                    NotifyPropertyChanged(PropertyName.C);
                }
            }
            decimal c;
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal N
            {
                get { return n; }
                set
                {
                    if (decimal.Equals(n, value)) return;
                    n = value;
                    NotifyPropertyChanged(PropertyName.N);
                }
            }
            decimal n;
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal Mo
            {
                get { return mO; }
                set
                {
                    if (decimal.Equals(mO, value)) return;
                    mO = value;
                    NotifyPropertyChanged(PropertyName.Mo);
                }
            }
            decimal mO;
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal PMehlich
            {
                get { return pMehlich; }
                set
                {
                    if (decimal.Equals(pMehlich, value)) return;
                    pMehlich = value;
                    NotifyPropertyChanged(PropertyName.PMehlich);
                }
            }
            decimal pMehlich;
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal PResina
            {
                get { return pResina; }
                set
                {
                    if (decimal.Equals(pResina, value)) return;
                    pResina = value;
                    NotifyPropertyChanged(PropertyName.PResina);
                }
            }
            decimal pResina;
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal K
            {
                get { return k; }
                set
                {
                    if (decimal.Equals(k, value)) return;
                    k = value;
                    NotifyPropertyChanged(PropertyName.K);
                }
            }
            decimal k;
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public decimal Ca
            {
                get { return cA; }
                set
                {
                    if (decimal.Equals(cA, value)) return;
                    cA = value;
                    NotifyPropertyChanged(PropertyName.Ca);
                }
            }
            decimal cA;
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public decimal Mg
            {
                get { return mG; }
                set
                {
                    if (decimal.Equals(mG, value)) return;
                    mG = value;
                    NotifyPropertyChanged(PropertyName.Mg);
                }
            }
            decimal mG;
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public decimal S
            {
                get { return s; }
                set
                {
                    if (decimal.Equals(s, value)) return;
                    s = value;
                    NotifyPropertyChanged(PropertyName.S);
                }
            }
            decimal s;
            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public decimal Ctc
            {
                get { return cTC; }
                set
                {
                    if (decimal.Equals(cTC, value)) return;
                    cTC = value;
                    NotifyPropertyChanged(PropertyName.Ctc);
                }
            }
            decimal cTC;
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public decimal V
            {
                get { return v; }
                set
                {
                    if (decimal.Equals(v, value)) return;
                    v = value;
                    NotifyPropertyChanged(PropertyName.V);
                }
            }
            decimal v;
            /// <summary>
            /// The five texts below are not part of the contract. Denormaliza fills them from the
            /// outer dictionaries, and Normaliza reads them back to rebuild those dictionaries.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa
            {
                get { return nomeDaEmpresa; }
                set
                {
                    if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) return;
                    nomeDaEmpresa = value;
                    NotifyPropertyChanged(PropertyName.NomeDaEmpresa);
                }
            }
            string nomeDaEmpresa;
            [IgnoreDataMember]
            public string NomeDaFazenda
            {
                get { return nomeDaFazenda; }
                set
                {
                    if (string.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) return;
                    nomeDaFazenda = value;
                    NotifyPropertyChanged(PropertyName.NomeDaFazenda);
                }
            }
            string nomeDaFazenda;
            [IgnoreDataMember]
            public string CodigoDoTalhao
            {
                get { return codigoDoTalhao; }
                set
                {
                    if (string.Equals(codigoDoTalhao, value, StringComparison.Ordinal)) return;
                    codigoDoTalhao = value;
                    NotifyPropertyChanged(PropertyName.CodigoDoTalhao);
                }
            }
            string codigoDoTalhao;
            [IgnoreDataMember]
            public string NomeDoTalhao
            {
                get { return nomeDoTalhao; }
                set
                {
                    if (string.Equals(nomeDoTalhao, value, StringComparison.Ordinal)) return;
                    nomeDoTalhao = value;
                    NotifyPropertyChanged(PropertyName.NomeDoTalhao);
                }
            }
            string nomeDoTalhao;
            [IgnoreDataMember]
            public string AnoFormatado
            {
                get { return anoFormatado; }
                set
                {
                    if (string.Equals(anoFormatado, value, StringComparison.Ordinal)) return;
                    anoFormatado = value;
                    NotifyPropertyChanged(PropertyName.AnoFormatado);
                }
            }
            string anoFormatado;

            /// <summary>
            /// Analise's setters resolve to this method rather than the outer class's one, so each
            /// row raises notifications on itself, not on the containing DTO. The PropertyName
            /// values are handed unchanged to OnPropertyChanged.
            /// </summary>
            protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// The four lookup classes below are plain holders with auto properties and no change
        /// notification. Each Id repeats the dictionary key it is stored under.
        /// </summary>
        [DataContract(Name = "DC238a", Namespace = "")]
        public class AnoAgricola
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string AnoFormatado { get; set; }
        }

        [DataContract(Name = "DC238b", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC238c", Namespace = "")]
        public class Fazenda
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC238d", Namespace = "")]
        public class Talhao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Codigo { get; set; }
            /// <summary>
            /// A plot has both a code and a name; Denormaliza copies both into each row, and both
            /// take part in the grouping key of normalizaTalhoes.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Equals on a List falls back to reference equality. Assigning a new list with the same
        /// rows still notifies, while Add or Remove on the current list raises nothing here.
        /// </summary>
        public List<Analise> Analises
        {
            get { return analises; }
            set
            {
                if (Equals(analises, value)) return;
                analises = value;
                NotifyPropertyChanged(PropertyName.Analises);
            }
        }
        List<Analise> analises;
        /// <summary>
        /// Keyed by IdAnoAgricola, filled by normalizaAnosAgricolas and read by Denormaliza; the
        /// other three dictionaries pair up the same way with their own ids.
        /// </summary>
        public Dictionary<int, AnoAgricola> AnosAgricolas
        {
            get { return anosAgricolas; }
            set
            {
                if (Equals(anosAgricolas, value)) return;
                anosAgricolas = value;
                NotifyPropertyChanged(PropertyName.AnosAgricolas);
            }
        }
        Dictionary<int, AnoAgricola> anosAgricolas;
        public Dictionary<int, Empresa> Empresas
        {
            get { return empresas; }
            set
            {
                if (Equals(empresas, value)) return;
                empresas = value;
                NotifyPropertyChanged(PropertyName.Empresas);
            }
        }
        Dictionary<int, Empresa> empresas;
        public Dictionary<int, Fazenda> Fazendas
        {
            get { return fazendas; }
            set
            {
                if (Equals(fazendas, value)) return;
                fazendas = value;
                NotifyPropertyChanged(PropertyName.Fazendas);
            }
        }
        Dictionary<int, Fazenda> fazendas;
        public Dictionary<int, Talhao> Talhoes
        {
            get { return talhoes; }
            set
            {
                if (Equals(talhoes, value)) return;
                talhoes = value;
                NotifyPropertyChanged(PropertyName.Talhoes);
            }
        }
        Dictionary<int, Talhao> talhoes;

        /// <summary>
        /// Analises must be non-null, or the LINQ calls throw ArgumentNullException. Each step
        /// replaces its dictionary with a new object, so all four properties notify on every call
        /// even when nothing changed. An empty list yields four empty dictionaries. The steps do
        /// not depend on each other, so their order does not matter.
        /// </summary>
        public void Normaliza()
        {
            normalizaAnosAgricolas();
            normalizaEmpresas();
            normalizaFazendas();
            normalizaTalhoes();
        }
        /// <summary>
        /// Needs Analises and all four dictionaries set; a null dictionary throws
        /// NullReferenceException when the first row is processed. An id missing from its
        /// dictionary leaves the text null, and id 0 is looked up like any other. Example: with
        /// Talhoes holding 5 -&gt; {Codigo "T1", Nome "Norte"}, a row with IdTalhao 5 gets "T1" and
        /// "Norte", while a row with IdTalhao 7 gets null for both.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var analise in Analises)
            {
                // Each text goes through its setter, so only rows whose text actually changes
                // raise a notification. A second Denormaliza right after the first notifies
                // nothing.
                analise.AnoFormatado = AnosAgricolas.ContainsKey(analise.IdAnoAgricola) ? AnosAgricolas[analise.IdAnoAgricola].AnoFormatado : null;
                analise.NomeDaEmpresa = Empresas.ContainsKey(analise.IdEmpresa) ? Empresas[analise.IdEmpresa].Nome : null;
                analise.NomeDaFazenda = Fazendas.ContainsKey(analise.IdFazenda) ? Fazendas[analise.IdFazenda].Nome : null;
                // Talhoes is looked up twice, once for the code and once for the name, and both
                // values come from the same entry.
                analise.CodigoDoTalhao = Talhoes.ContainsKey(analise.IdTalhao) ? Talhoes[analise.IdTalhao].Codigo : null;
                analise.NomeDoTalhao = Talhoes.ContainsKey(analise.IdTalhao) ? Talhoes[analise.IdTalhao].Nome : null;
            }
        }
        void normalizaAnosAgricolas()
        {
            // Grouping by an anonymous pair of id and text merges rows that agree on both into one
            // entry. Anonymous types compare each member with default equality, so strings must
            // match exactly. Rows with IdAnoAgricola 3 and texts "Safra" and "safra" form two
            // groups, both with Id 3.
            var anos = Analises
                .GroupBy(analise => new { analise.IdAnoAgricola, analise.AnoFormatado })
                .Select(grupo => new AnoAgricola { Id = grupo.Key.IdAnoAgricola, AnoFormatado = grupo.Key.AnoFormatado });
            // ToDictionary throws ArgumentException when two groups share an Id, so each id must
            // carry a single text across all rows. One row with a null text and another with a
            // filled text under the same id also collide. A row with id 0 produces key 0.
            AnosAgricolas = anos.ToDictionary(e => e.Id);
        }
        void normalizaEmpresas()
        {
            var empresas = Analises
                .GroupBy(analise => new { analise.IdEmpresa, analise.NomeDaEmpresa })
                .Select(grupo => new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
            // Same precondition as the crop years: one company name per IdEmpresa across all rows,
            // or this call throws.
            Empresas = empresas.ToDictionary(e => e.Id);
        }
        void normalizaFazendas()
        {
            var fazendas = Analises
                .GroupBy(analise => new { analise.IdFazenda, analise.NomeDaFazenda })
                .Select(grupo => new Fazenda { Id = grupo.Key.IdFazenda, Nome = grupo.Key.NomeDaFazenda });
            // Same precondition: one farm name per IdFazenda across all rows, or this call throws.
            Fazendas = fazendas.ToDictionary(e => e.Id);
        }
        void normalizaTalhoes()
        {
            // A plot groups on three members. Two rows with the same IdTalhao must agree on both
            // code and name, or ToDictionary below throws.
            var talhoes = Analises
                .GroupBy(analise => new { analise.IdTalhao, analise.CodigoDoTalhao, analise.NomeDoTalhao })
                .Select(grupo => new Talhao { Id = grupo.Key.IdTalhao, Codigo = grupo.Key.CodigoDoTalhao, Nome = grupo.Key.NomeDoTalhao });
            Talhoes = talhoes.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Forwards the outer DTO's notifications for Analises and the four dictionaries to the
        /// base class's OnPropertyChanged.
        /// </summary>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
