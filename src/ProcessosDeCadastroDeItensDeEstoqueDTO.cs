/*
 * Holds a list of stock-item registration processes together with a dictionary of the users they
 * reference, keyed by user id. Normaliza collects each distinct creating and updating user into
 * Usuarios. Denormaliza does the reverse: it sets each process's user objects by looking up its
 * IdUsuarioCriacao and IdUsuarioAtualizacao numbers in that dictionary. Usuarios must therefore be
 * filled before Denormaliza runs.
 */
#region código

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable 168
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Infra.TypeExtension;
// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class ProcessosDeCadastroDeItensDeEstoqueDTO : INotifyPropertyChanged
    {
        private List<ProcessoDTO> processos;
        public List<ProcessoDTO> Processos
        {
            get { return processos; }
            set
            {
                // Lists compare by reference, so only assigning a different list raises the event;
                // adding or removing items in the current list raises nothing.
                if (Equals(processos, value))
                {
                    return;
                }

                processos = value;
                RaisePropertyChanged(nameof(Processos));
            }
        }

        /// <summary>
        /// Public field that stays null until Normaliza runs or a caller assigns it.
        /// </summary>
        public Dictionary<int, UsuarioDTO> Usuarios;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Normaliza()
        {
            // Every process needs a non-null UsuarioCriacao, or reading its Id throws
            // NullReferenceException; an empty Processos list yields an empty dictionary.
            var group = from processo in Processos
                        group processo by
                            new
                            {
                                processo.UsuarioCriacao.Id,
                                processo.UsuarioCriacao.Nome
                            }
                        into grupo
                        select new UsuarioDTO
                        {
                            Id = grupo.Key.Id,
                            Nome = grupo.Key.Nome
                        };
            Usuarios = new Dictionary<int, UsuarioDTO>();
            foreach (var g in @group.ToList())
            {
                // Grouping uses both Id and Nome, so one id with two names forms two groups; this
                // check keeps the first and stops Add from throwing on the duplicate key.
                if (!Usuarios.ContainsKey(g.Id))
                {
                    Usuarios.Add(g.Id, g);
                }
            }

            // Processes without an updating user are skipped, and updaters already present as
            // creators are not added again. Example: creators 1 and 2 with updaters 2 and 3 give
            // keys 1, 2 and 3.
            foreach (var g in (from processo in Processos
                                                 where processo.UsuarioAtualizacao != null
                                                 group processo by
                new
                {
                    processo.UsuarioAtualizacao.Id,
                    processo.UsuarioAtualizacao.Nome
                }
                into grupo
                select new UsuarioDTO
                {
                    Id = grupo.Key.Id,
                    Nome = grupo.Key.Nome
                }).ToList())
            {
                if (!Usuarios.ContainsKey(g.Id))
                {
                    Usuarios.Add(g.Id, g);
                }
            }
        }

        public void Denormaliza()
        {
            foreach (var processo in Processos)
            {
                // Looks up by the id number, not by UsuarioCriacao.Id; a creator id missing from
                // Usuarios throws KeyNotFoundException.
                processo.UsuarioCriacao = Usuarios[processo.IdUsuarioCriacao];
                // A missing updater id, such as 0 on a process never updated when no user 0
                // exists, leaves UsuarioAtualizacao null instead of throwing.
                processo.UsuarioAtualizacao = Usuarios.ContainsKey(processo.IdUsuarioAtualizacao) ? Usuarios[processo.IdUsuarioAtualizacao] : null;
            }
        }

        /// <summary>
        /// Inside this class this nested type shadows DataTransfer.DTO.ProcessoDTO, so Processos
        /// holds this lighter shape, which adds NomeDoItem and has no event list.
        /// </summary>
        public class ProcessoDTO
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public string Origem { get; set; }

            public int? IdOrigem { get; set; }

            public string NomeDoItem { get; set; }

            public string Operacao { get; set; }

            private DateTime dataEHoraCriacao;
            public DateTime DataEHoraCriacao
            {
                get => dataEHoraCriacao;
                set => dataEHoraCriacao = value.ToUtc();
            }

            public int IdUsuarioCriacao { get; set; }

            public int IdEventoCriacao { get; set; }

            private DateTime dataEHoraAtualizacao;
            public DateTime DataEHoraAtualizacao
            {
                get => dataEHoraAtualizacao;
                set => dataEHoraAtualizacao = value.ToUtc();
            }

            public int IdUsuarioAtualizacao { get; set; }

            public int IdEventoAtualizacao { get; set; }

            public string Situacao { get; set; }

            [IgnoreDataMember] public UsuarioDTO UsuarioCriacao { get; set; }
            [IgnoreDataMember] public UsuarioDTO UsuarioAtualizacao { get; set; }
            /// <summary>
            /// Marked ignored like the two user objects, so it stays out of the data contract.
            /// </summary>
            [IgnoreDataMember] public string DadosCriacao { get; set; }
        }

        public class UsuarioDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
#endregion
