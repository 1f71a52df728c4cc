/*
 * Models permissions per profile. Each PerfilDTO owns a tree of PermissaoDTO nodes, folds their
 * three-state IsPermitido upward through Atualiza and can list the leaf nodes of its tree. Versao
 * and the Elementos dictionary travel alongside as plain properties, with no change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class PermissoesPorPerfilDTO
    {
        public VersaoDTO Versao { get; set; }
        public List<PerfilDTO> Perfis { get; set; }
        public Dictionary<Int32, ElementoDTO> Elementos { get; set; }

        public class PerfilDTO
        {
            public Int32 Id { get; set; }
            public String Nome { get; set; }
            public Nullable<Boolean> IsPermitido { get; set; }
            public List<PermissaoDTO> Permissoes { get; set; }

            /// <summary>
            /// Updates every permission subtree first, then aggregates the top-level flags the same
            /// way PermissaoDTO does. There is no empty check here: with no permissions both counts
            /// equal zero, so the first test passes and IsPermitido becomes true.
            /// </summary>
            public void Atualiza()
            {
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

            // Retorna as permissoes que não tem sub permissões, ou seja, as do último nível
            public List<PermissaoDTO> PermissoesDeUltimoNivel()
            {
                // Walks each top-level permission, adding it first if it has no children and then
                // adding its leaf descendants from the recursive helper, so leaves come out
                // grouped per top-level branch. A leaf's empty list makes the helper return
                // nothing extra, so no node is counted twice.
                var resultado = new List<PermissaoDTO>();

                foreach (var p in this.Permissoes)
                {
                    if (p.Permissoes.Any() == false)
                    {
                        resultado.Add(p);
                    }
                    resultado.AddRange(this.permissoesDeUltimoNivel(p));
                }

                return resultado;
            }

            /// <summary>
            /// Returns leaf descendants of the given node, not the node itself: first its childless
            /// children, then the leaves found under each child in turn. Every Permissoes list on
            /// the way must be non-null.
            /// </summary>
            private List<PermissaoDTO> permissoesDeUltimoNivel(PermissaoDTO permissaoMae)
            {
                var resultado = new List<PermissoesPorPerfilDTO.PermissaoDTO>();
                resultado.AddRange(permissaoMae.Permissoes.Where(p => p.Permissoes.Any() == false).ToList());

                foreach (var p in permissaoMae.Permissoes)
                {
                    resultado.AddRange(this.permissoesDeUltimoNivel(p));
                }

                return resultado;
            }
        }

        public class PermissaoDTO
        {
            public Int32 IdElementoDeInterface { get; set; }
            
            /// <summary>
            /// True: Todas as sub-planos estão marcadas
            /// False: Todas as sub-plano não estão marcadas
            /// Null: Pelo menos uma sub-plano está marcadas e outra não
            /// </summary>
            public Nullable<Boolean> IsPermitido { get; set; }

            public List<PermissaoDTO> Permissoes { get; set; }

            /// <summary>
            /// Leaves return untouched and keep their own flag. Otherwise children are updated
            /// first and combined: all true gives true, all false gives false, anything else gives
            /// null. For example, true and false children give null, and so does a single null
            /// child.
            /// </summary>
            public void Atualiza()
            {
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
        }

        public class ElementoDTO
        {
            public Int32 Id { get; set; }
            public String Nome { get; set; }
        }

        public class VersaoDTO
        {
            public Int32 Id { get; set; }
            public DateTime DataEHora { get; set; }
            public String NomeDoUsuario { get; set; }
        }
    }
}
