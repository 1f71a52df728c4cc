/*
 * Holds a list of authorizations and a dictionary of users keyed by id, and converts between two
 * shapes. Normaliza builds the dictionary from the user ids and names carried on each
 * authorization. Denormaliza writes names back onto the authorizations from that dictionary. The
 * names are excluded from the Autorizacao data contract, so only ids, dates, periods and the
 * reason go through serialization. Both setters raise a change notification through
 * DisparaPropriedadeMudou when the reference changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class AutorizacoesDeLancamentoForaDoPrazoDTO : DTOBase
    {
        private List<Autorizacao> _autorizacoes;
        private Dictionary<int, Usuario> _usuarios;

        public List<Autorizacao> Autorizacoes
        {
            get => _autorizacoes;
            // Equals compares List references here, so assigning a different list with equal
            // contents still notifies.
            set { if (Equals(_autorizacoes, value)) return;  _autorizacoes = value; DisparaPropriedadeMudou(nameof(Autorizacoes)); }
        }

        public Dictionary<int, Usuario> Usuarios
        {
            get => _usuarios;
            set { if (Equals(_usuarios, value)) return;  _usuarios = value; DisparaPropriedadeMudou(nameof(Usuarios)); }
        }

        /// <summary>
        /// Replaces Usuarios with a fresh dictionary, which raises one notification, then fills it
        /// with Add, which raises none. The first name seen for an id wins: if authorizations 1 and
        /// 2 were both created by user 7, user 7 enters from authorization 1 and the name on
        /// authorization 2 is ignored. Autorizacoes must be non-null.
        /// </summary>
        public void Normaliza()
        {
            Usuarios = new Dictionary<int, Usuario>();
            foreach (var autorizacao in Autorizacoes)
            {
                if (!Usuarios.ContainsKey(autorizacao.IdUsuario))
                {
                    Usuarios.Add(
                        autorizacao.IdUsuario,
                        new Usuario(autorizacao.IdUsuario, autorizacao.NomeDoUsuario));
                }
                if (!Usuarios.ContainsKey(autorizacao.IdUsuarioCriador))
                {
                    Usuarios.Add(
                        autorizacao.IdUsuarioCriador,
                        new Usuario(autorizacao.IdUsuarioCriador, autorizacao.NomeDoUsuarioCriador));
                }
                // The canceller is optional; a null id adds no entry.
                if (autorizacao.IdUsuarioCancelador != null 
                    && !Usuarios.ContainsKey(autorizacao.IdUsuarioCancelador.Value))
                {
                    Usuarios.Add(
                        autorizacao.IdUsuarioCancelador.Value,
                        new Usuario(autorizacao.IdUsuarioCancelador.Value, autorizacao.NomeDoUsuarioCancelador));
                }
            }
        }

        /// <summary>
        /// Every IdUsuario, IdUsuarioCriador and non-null IdUsuarioCancelador must be a key in
        /// Usuarios, otherwise the indexer throws KeyNotFoundException. Running Normaliza first on
        /// the same unchanged list guarantees this.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var autorizacao in Autorizacoes)
            {
                autorizacao.NomeDoUsuario = Usuarios[autorizacao.IdUsuario].Nome;
                autorizacao.NomeDoUsuarioCriador = Usuarios[autorizacao.IdUsuarioCriador].Nome;
                autorizacao.NomeDoUsuarioCancelador = autorizacao.IdUsuarioCancelador == null 
                    ? null 
                    : Usuarios[autorizacao.IdUsuarioCancelador.Value].Nome;
            }
        }

        [DataContract(Name = "DC206")]
        public class Autorizacao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)] public string Uid { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public int Id { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public byte[] TimeStamp { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)] public int IdUsuario { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)] public PeriodoDTO PeriodoDeReferencia { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)] public PeriodoDTO PeriodoDeVigencia { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)] public string Motivo { get; set; }
            /// <summary>
            /// SpecifyKind only relabels the Kind as Utc and does not convert the clock value, so
            /// 10:00 marked Local is stored as 10:00 Utc.
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)] public DateTime DataEHoraDaCriacao { get => _dataEHoraDaCriacao; set => _dataEHoraDaCriacao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            [DataMember(Name = "I", EmitDefaultValue = false)] public DateTime? DataEHoraDoCancelamento { get => _dataEHoraDoCancelamento; set => _dataEHoraDoCancelamento = value == null ? (DateTime?)null : DateTime.SpecifyKind(value.Value, DateTimeKind.Utc); }
            [DataMember(Name = "J", EmitDefaultValue = false)] public int IdUsuarioCriador { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)] public int? IdUsuarioCancelador { get; set; }
            [IgnoreDataMember] public string NomeDoUsuario { get; set; }
            [IgnoreDataMember] public string NomeDoUsuarioCriador { get; set; }
            [IgnoreDataMember] public string NomeDoUsuarioCancelador { get; set; }

            private DateTime _dataEHoraDaCriacao;
            private DateTime? _dataEHoraDoCancelamento;
        }

        public class Usuario
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            public Usuario()
            {
            }

            public Usuario(int id, string nome)
            {
                Id = id;
                Nome = nome;
            }
        }

        protected void DisparaPropriedadeMudou(string propertyName) => OnPropertyChanged(propertyName);
    }
}
