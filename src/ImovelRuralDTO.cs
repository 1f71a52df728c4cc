/*
 * Holds one rural property as a flat set of change-notifying properties: identification numbers, a
 * registration link, an address, municipality description fields, and two child lists of
 * Contraparte and Exploracao entries. Every setter compares the incoming value with the stored one
 * and returns early when they are equal, so OnPropertyChanged is reached only on a real change.
 * Each nested class derives from DTOBase on its own. Each also offers Copia, which copies field by
 * field through setters, and Clona, which builds a new independent instance.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ImovelRuralDTO : DTOBase
    {
        private int m_id;
        private byte[] m_timeStamp;
        private string m_matricula;
        private string m_nirf;
        private string m_caepf;
        /// <summary>
        /// Nullable, unlike IdMunicipio. NumeroDaInscricaoEstadual is stored separately and is not
        /// derived from it.
        /// </summary>
        private int? m_idInscricaoEstadual;
        private string m_numeroDaInscricaoEstadual;
        private bool m_isImovelPrincipalDaInscricao;
        private bool m_isHabilitadoParaLancamentos;
        private string m_nome;
        private string m_endereco;
        private string m_numero;
        private string m_complemento;
        private string m_bairro;
        private int m_idMunicipio;
        private string m_cep;
        private string m_nomeDoMunicipio;
        private string m_codigoIbgeDoMunicipio;
        private string m_siglaDoEstado;
        /// <summary>
        /// The child collections are held by reference. Their setters notify only when a different
        /// list instance is assigned, not when entries are added or removed.
        /// </summary>
        private List<Contraparte> m_contrapartes;
        private List<Exploracao> m_exploracoes;

        public int Id
        {
            get { return m_id; }
            set
            {
                if (m_id == value) return;
                m_id = value;
                // The field is already updated by the time onChanged runs.
                onChanged(ks.Id);
            }
        }

        public byte[] TimeStamp
        {
            get { return m_timeStamp; }
            set
            {
                // Equals on byte arrays compares references, so a new array holding the same bytes
                // still notifies, while the same array modified in place does not.
                if (Equals(m_timeStamp, value)) return;
                m_timeStamp = value;
                onChanged(ks.TimeStamp);
            }
        }

        public string Matricula
        {
            get { return m_matricula; }
            set
            {
                // Ordinal comparison is case sensitive and treats null and empty as different, so
                // changing "abc" to "ABC", or null to "", notifies.
                if (string.Equals(m_matricula, value, StringComparison.Ordinal)) return;
                m_matricula = value;
                onChanged(ks.Matricula);
            }
        }

        public string Nirf
        {
            get { return m_nirf; }
            set
            {
                if (string.Equals(m_nirf, value, StringComparison.Ordinal)) return;
                m_nirf = value;
                onChanged(ks.Nirf);
            }
        }

        public string Caepf
        {
            get { return m_caepf; }
            set
            {
                if (string.Equals(m_caepf, value, StringComparison.Ordinal)) return;
                m_caepf = value;
                onChanged(ks.Caepf);
            }
        }

        public int? IdInscricaoEstadual
        {
            get { return m_idInscricaoEstadual; }
            set
            {
                // Nullable.Equals treats two nulls as equal and treats null as different from any
                // value, so going from null to 0 notifies.
                if (Nullable.Equals(m_idInscricaoEstadual, value)) return;
                m_idInscricaoEstadual = value;
                onChanged(ks.IdInscricaoEstadual);
            }
        }

        public string NumeroDaInscricaoEstadual
        {
            get { return m_numeroDaInscricaoEstadual; }
            set
            {
                if (string.Equals(m_numeroDaInscricaoEstadual, value, StringComparison.Ordinal)) return;
                m_numeroDaInscricaoEstadual = value;
                onChanged(ks.NumeroDaInscricaoEstadual);
            }
        }

        public bool IsImovelPrincipalDaInscricao
        {
            get { return m_isImovelPrincipalDaInscricao; }
            set
            {
                if (m_isImovelPrincipalDaInscricao == value) return;
                m_isImovelPrincipalDaInscricao = value;
                onChanged(ks.IsImovelPrincipalDaInscricao);
            }
        }

        public bool IsHabilitadoParaLancamentos
        {
            get { return m_isHabilitadoParaLancamentos; }
            set
            {
                if (m_isHabilitadoParaLancamentos == value) return;
                m_isHabilitadoParaLancamentos = value;
                onChanged(ks.IsHabilitadoParaLancamentos);
            }
        }

        public string Nome
        {
            get { return m_nome; }
            set
            {
                if (string.Equals(m_nome, value, StringComparison.Ordinal)) return;
                m_nome = value;
                onChanged(ks.Nome);
            }
        }

        public string Endereco
        {
            get { return m_endereco; }
            set
            {
                if (string.Equals(m_endereco, value, StringComparison.Ordinal)) return;
                m_endereco = value;
                onChanged(ks.Endereco);
            }
        }

        public string Numero
        {
            get { return m_numero; }
            set
            {
                if (string.Equals(m_numero, value, StringComparison.Ordinal)) return;
                m_numero = value;
                onChanged(ks.Numero);
            }
        }

        public string Complemento
        {
            get { return m_complemento; }
            set
            {
                if (string.Equals(m_complemento, value, StringComparison.Ordinal)) return;
                m_complemento = value;
                onChanged(ks.Complemento);
            }
        }

        public string Bairro
        {
            get { return m_bairro; }
            set
            {
                if (string.Equals(m_bairro, value, StringComparison.Ordinal)) return;
                m_bairro = value;
                onChanged(ks.Bairro);
            }
        }

        /// <summary>
        /// Setting this leaves NomeDoMunicipio, CodigoIbgeDoMunicipio and SiglaDoEstado untouched;
        /// nothing in this class keeps them in step with the id.
        /// </summary>
        public int IdMunicipio
        {
            get { return m_idMunicipio; }
            set
            {
                if (m_idMunicipio == value) return;
                m_idMunicipio = value;
                onChanged(ks.IdMunicipio);
            }
        }

        public string Cep
        {
            get { return m_cep; }
            set
            {
                if (string.Equals(m_cep, value, StringComparison.Ordinal)) return;
                m_cep = value;
                onChanged(ks.Cep);
            }
        }

        /// <summary>
        /// One of three municipality description fields stored beside IdMunicipio, each with its
        /// own setter and notification.
        /// </summary>
        public string NomeDoMunicipio
        {
            get { return m_nomeDoMunicipio; }
            set
            {
                if (string.Equals(m_nomeDoMunicipio, value, StringComparison.Ordinal)) return;
                m_nomeDoMunicipio = value;
                onChanged(ks.NomeDoMunicipio);
            }
        }

        public string CodigoIbgeDoMunicipio
        {
            get { return m_codigoIbgeDoMunicipio; }
            set
            {
                if (string.Equals(m_codigoIbgeDoMunicipio, value, StringComparison.Ordinal)) return;
                m_codigoIbgeDoMunicipio = value;
                onChanged(ks.CodigoIbgeDoMunicipio);
            }
        }

        public string SiglaDoEstado
        {
            get { return m_siglaDoEstado; }
            set
            {
                if (string.Equals(m_siglaDoEstado, value, StringComparison.Ordinal)) return;
                m_siglaDoEstado = value;
                onChanged(ks.SiglaDoEstado);
            }
        }

        public List<Contraparte> Contrapartes
        {
            get { return m_contrapartes; }
            set
            {
                if (Equals(m_contrapartes, value)) return;
                m_contrapartes = value;
                onChanged(ks.Contrapartes);
            }
        }

        /// <summary>
        /// Same reference rule as Contrapartes: replacing entries inside the list is invisible to
        /// this setter.
        /// </summary>
        public List<Exploracao> Exploracoes
        {
            get { return m_exploracoes; }
            set
            {
                if (Equals(m_exploracoes, value)) return;
                m_exploracoes = value;
                onChanged(ks.Exploracoes);
            }
        }

        /// <summary>
        /// An entry linked to a property by IdImovel, with an optional company reference. It has
        /// its own change notification because it derives from DTOBase independently of the
        /// enclosing class.
        /// </summary>
        public class Contraparte : DTOBase
        {
            private int m_id;
            private int m_idImovel;
            private int m_codigoDoTipo;
            /// <summary>
            /// Nullable here, unlike Exploracao.IdEmpresa, so a Contraparte can exist with no
            /// company id.
            /// </summary>
            private int? m_idEmpresa;
            /// <summary>
            /// The company name and document are stored alongside IdEmpresa and are not looked up
            /// from it here.
            /// </summary>
            private string m_nomeDaEmpresa;
            private string m_cnpjCpfDaEmpresa;
            private string m_nome;
            private string m_natureza;
            private string m_cnpj;
            private string m_cpf;
            /// <summary>
            /// Stored as decimal, so a percentage such as 33.33 keeps its exact decimal digits
            /// rather than a binary approximation.
            /// </summary>
            private decimal m_percentagemDeParticipacao;

            public int Id
            {
                get { return m_id; }
                set
                {
                    if (m_id == value) return;
                    m_id = value;
                    onChanged(ks.Id);
                }
            }

            public int IdImovel
            {
                get { return m_idImovel; }
                set
                {
                    if (m_idImovel == value) return;
                    m_idImovel = value;
                    onChanged(ks.IdImovel);
                }
            }

            public int CodigoDoTipo
            {
                get { return m_codigoDoTipo; }
                set
                {
                    if (m_codigoDoTipo == value) return;
                    m_codigoDoTipo = value;
                    onChanged(ks.CodigoDoTipo);
                }
            }

            public int? IdEmpresa
            {
                get { return m_idEmpresa; }
                set
                {
                    // Null to a value, a value to null, or one value to another each notify; two
                    // nulls do not.
                    if (Nullable.Equals(m_idEmpresa, value)) return;
                    m_idEmpresa = value;
                    onChanged(ks.IdEmpresa);
                }
            }

            public string NomeDaEmpresa
            {
                get { return m_nomeDaEmpresa; }
                set
                {
                    if (string.Equals(m_nomeDaEmpresa, value, StringComparison.Ordinal)) return;
                    m_nomeDaEmpresa = value;
                    onChanged(ks.NomeDaEmpresa);
                }
            }

            public string CnpjCpfDaEmpresa
            {
                get { return m_cnpjCpfDaEmpresa; }
                set
                {
                    if (string.Equals(m_cnpjCpfDaEmpresa, value, StringComparison.Ordinal)) return;
                    m_cnpjCpfDaEmpresa = value;
                    onChanged(ks.CnpjCpfDaEmpresa);
                }
            }

            public string Nome
            {
                get { return m_nome; }
                set
                {
                    if (string.Equals(m_nome, value, StringComparison.Ordinal)) return;
                    m_nome = value;
                    onChanged(ks.Nome);
                }
            }

            public string Natureza
            {
                get { return m_natureza; }
                set
                {
                    if (string.Equals(m_natureza, value, StringComparison.Ordinal)) return;
                    m_natureza = value;
                    onChanged(ks.Natureza);
                }
            }

            public string Cnpj
            {
                get { return m_cnpj; }
                set
                {
                    if (string.Equals(m_cnpj, value, StringComparison.Ordinal)) return;
                    m_cnpj = value;
                    onChanged(ks.Cnpj);
                }
            }

            public string Cpf
            {
                get { return m_cpf; }
                set
                {
                    if (string.Equals(m_cpf, value, StringComparison.Ordinal)) return;
                    m_cpf = value;
                    onChanged(ks.Cpf);
                }
            }

            public decimal PercentagemDeParticipacao
            {
                get { return m_percentagemDeParticipacao; }
                set
                {
                    // Equals boxes both decimals and compares numeric value, so replacing 1.0 with
                    // 1.00 counts as equal: there is no notification, and the stored scale stays
                    // 1.0.
                    if (Equals(m_percentagemDeParticipacao, value)) return;
                    m_percentagemDeParticipacao = value;
                    onChanged(ks.PercentagemDeParticipacao);
                }
            }

            /// <summary>
            /// Copies all eleven properties through the destination's setters. Each property whose
            /// value differs fires its own notification on destino, and unchanged ones stay silent.
            /// Both arguments must be non-null.
            /// </summary>
            public static void Copia(Contraparte origem, Contraparte destino)
            {
                destino.Cnpj = origem.Cnpj;
                destino.CnpjCpfDaEmpresa = origem.CnpjCpfDaEmpresa;
                destino.CodigoDoTipo = origem.CodigoDoTipo;
                destino.Cpf = origem.Cpf;
                // Id and IdImovel are copied as well, so destino is left with origem's identity
                // and parent link, not just its data.
                destino.Id = origem.Id;
                destino.IdImovel = origem.IdImovel;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.Natureza = origem.Natureza;
                destino.Nome = origem.Nome;
                destino.NomeDaEmpresa = origem.NomeDaEmpresa;
                destino.PercentagemDeParticipacao = origem.PercentagemDeParticipacao;
            }

            /// <summary>
            /// Every field is a value type or a string, so the clone shares no mutable state with
            /// the original, and editing one never affects the other.
            /// </summary>
            public Contraparte Clona()
            {
                Contraparte clone = new Contraparte();
                Copia(this, clone);
                return clone;
            }

            /// <summary>
            /// Routes through this instance's inherited OnPropertyChanged, so changes to a
            /// Contraparte go through the Contraparte itself and not through the ImovelRuralDTO
            /// that lists it.
            /// </summary>
            protected void onChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// An entry linked to a property by IdImovel and to a company by a required IdEmpresa. It
        /// holds a start date, an optional end date, a type code and a percentage.
        /// </summary>
        public class Exploracao : DTOBase
        {
            /// <summary>
            /// Until DataInicial is first set to a different value, this holds default(DateTime)
            /// with Unspecified kind, not Utc.
            /// </summary>
            private DateTime dataInicial;
            private DateTime? dataFinal;
            private int m_id;
            private int m_idImovel;
            private int m_idEmpresa;
            private string m_nomeDaEmpresa;
            private int m_codigoDoTipoDeExploracao;
            private decimal m_percentagemDeParticipacao;

            public int Id
            {
                get { return m_id; }
                set
                {
                    if (m_id == value) return;
                    m_id = value;
                    onChanged(ks.Id);
                }
            }

            public int IdImovel
            {
                get { return m_idImovel; }
                set
                {
                    if (m_idImovel == value) return;
                    m_idImovel = value;
                    onChanged(ks.IdImovel);
                }
            }

            public int IdEmpresa
            {
                get { return m_idEmpresa; }
                set
                {
                    // A required int, so a new entry starts with company id 0 rather than null.
                    if (m_idEmpresa == value) return;
                    m_idEmpresa = value;
                    onChanged(ks.IdEmpresa);
                }
            }

            public DateTime DataInicial
            {
                get { return dataInicial; }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind, and the check runs
                    // before the kind is relabelled. Assigning the stored instant again with Local
                    // kind therefore returns early, and the stored value keeps Utc.
                    if (DateTime.Equals(dataInicial, value)) return;
                    // SpecifyKind relabels without converting: 10:00 Local is stored as 10:00 Utc,
                    // with the clock reading unchanged. Setting DateTime.MinValue on a fresh
                    // object returns early above, so the field stays Unspecified.
                    dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    onChanged(ks.DataInicial);
                }
            }

            public DateTime? DataFinal
            {
                get { return dataFinal; }
                set
                {
                    // Uses the same ticks-only comparison as DataInicial, with null equal only to
                    // null.
                    if (Nullable.Equals(dataFinal, value)) return;
                    // Null stays null; any other value keeps its clock time, and only its kind
                    // becomes Utc.
                    dataFinal = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?) null;
                    onChanged(ks.DataFinal);
                }
            }

            public string NomeDaEmpresa
            {
                get { return m_nomeDaEmpresa; }
                set
                {
                    if (string.Equals(m_nomeDaEmpresa, value, StringComparison.Ordinal)) return;
                    m_nomeDaEmpresa = value;
                    onChanged(ks.NomeDaEmpresa);
                }
            }

            public int CodigoDoTipoDeExploracao
            {
                get { return m_codigoDoTipoDeExploracao; }
                set
                {
                    if (m_codigoDoTipoDeExploracao == value) return;
                    m_codigoDoTipoDeExploracao = value;
                    onChanged(ks.CodigoDoTipoDeExploracao);
                }
            }

            public decimal PercentagemDeParticipacao
            {
                get { return m_percentagemDeParticipacao; }
                set
                {
                    // Decimal value comparison, as in Contraparte: a change of scale alone, such
                    // as 50 to 50.00, raises nothing.
                    if (Equals(m_percentagemDeParticipacao, value)) return;
                    m_percentagemDeParticipacao = value;
                    onChanged(ks.PercentagemDeParticipacao);
                }
            }

            /// <summary>
            /// Copies all eight properties through setters. The dates pass through the Utc
            /// relabelling again, which leaves already-Utc values as they are. If the destination's
            /// date has equal ticks, it keeps its own date unchanged.
            /// </summary>
            public static void Copia(Exploracao origem, Exploracao destino)
            {
                destino.CodigoDoTipoDeExploracao = origem.CodigoDoTipoDeExploracao;
                destino.DataInicial = origem.DataInicial;
                destino.DataFinal = origem.DataFinal;
                destino.Id = origem.Id;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdImovel = origem.IdImovel;
                destino.NomeDaEmpresa = origem.NomeDaEmpresa;
                destino.PercentagemDeParticipacao = origem.PercentagemDeParticipacao;
            }

            /// <summary>
            /// An independent copy, since the fields are value types and strings only. The clone's
            /// dates come out with Utc kind, except a DataInicial equal to the default, which stays
            /// Unspecified.
            /// </summary>
            public Exploracao Clona()
            {
                Exploracao clone = new Exploracao();
                Copia(this, clone);
                return clone;
            }

            protected void onChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Used only by the outer properties; the nested classes report through their own copy of
        /// this helper.
        /// </summary>
        protected void onChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
