/*
 * Models a tree of permissions under a version, alongside a dictionary of profiles. Each Permissao
 * node can fold its children's flags into its own three-state IsPermitido through Atualiza. It can
 * also gather its descendants that have a positive IdPerfil. The three top-level properties raise
 * change notification only when a different reference is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class PermissoesPorFuncionalidadeDTO : DTOBase
    {
        private VersaoClass versao;
        private List<Permissao> permissoes;
        private Dictionary<Int32, Perfil> perfis;

        /// <summary>
        /// Equals on these reference types compares identity. Adding to or editing the existing
        /// list or dictionary raises no notification; only assigning another instance, or null,
        /// does.
        /// </summary>
        public VersaoClass Versao { get => versao; set { if (Equals(versao, value)) { return; } versao = value; this.SendPropertyChanged(Ks.Versao); } }
        public List<Permissao> Permissoes { get => permissoes; set { if (Equals(permissoes, value)) { return; } permissoes = value; this.SendPropertyChanged(Ks.Permissoes); } }
        public Dictionary<int, Perfil> Perfis { get => perfis; set { if (Equals(perfis, value)) { return; } perfis = value; this.SendPropertyChanged(Ks.Perfis); } }

        public class Permissao
        {
            public Int32 IdElemento { get; set; }
            public Int32 IdPerfil { get; set; }
            public String NomeDoElemento { get; set; }
            public Nullable<Boolean> IsPermitido { get; set; }
            public List<Permissao> Permissoes { get; set; }

            /// <summary>
            /// Recomputes IsPermitido bottom-up: children are updated first, so this node reads
            /// their fresh values. All children true gives true, all false gives false, and any mix
            /// or any null child gives null; e.g. children true, true, null yield null. Permissoes
            /// must be a non-null list.
            /// </summary>
            public void Atualiza()
            {
                // A leaf keeps the IsPermitido it was given, and that is the value its parents
                // aggregate.
                if (this.Permissoes.Count == 0)
                {
                    return;
                }

                foreach (var p in this.Permissoes)
                {
                    p.Atualiza();
                }

                if (this.Permissoes.Count(p => p.IsPermitido == true) == this.Permissoes.Count)
                {
                    this.IsPermitido = true;
                }
                else if (this.Permissoes.Count(p => p.IsPermitido == false) == this.Permissoes.Count)
                {
                    this.IsPermitido = false;
                }
                else
                {
                    this.IsPermitido = null;
                }
            }

            /// <summary>
            /// Collects every descendant whose IdPerfil is above zero, at any depth, this node's
            /// direct children included.
            /// </summary>
            public List<Permissao> PermissoesDeUltimoNivel()
            {
                return this.permissoesDeUltimoNivel(this);
            }

            /// <summary>
            /// Adds the qualifying direct children of the given node first, then recurses into
            /// every child, qualifying or not, so a match under a non-matching node is still found.
            /// The starting node itself is never included.
            /// </summary>
            private List<Permissao> permissoesDeUltimoNivel(Permissao permissaoMae)
            {
                var resultado = new List<PermissoesPorFuncionalidadeDTO.Permissao>();
                resultado.AddRange(permissaoMae.Permissoes.Where(p => p.IdPerfil > 0).ToList());
                
                foreach (var p in permissaoMae.Permissoes)
                {
                    resultado.AddRange(this.permissoesDeUltimoNivel(p));
                }

                return resultado;
            }
        }

        public class Perfil
        {
            public Int32 Id { get; set; }
            public String Nome { get; set; }
        }

        public class VersaoClass
        {
            public Int32 Id { get; set; }
            public DateTime DataEHora { get; set; }
            public String NomeDoUsuario { get; set; }
        }

        protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
