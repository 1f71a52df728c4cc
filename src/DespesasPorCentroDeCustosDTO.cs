/*
 * Holds a two-level report structure: the outer object keeps a list of Grupo entries, and each
 * Grupo carries identity fields plus its own list of Item entries, where each Item also carries an
 * array of decimal values. Every property setter stores the new value only when it differs from
 * the current one and then calls OnPropertyChanged with the matching ks key. As a result,
 * listeners hear only of real changes.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DespesasPorCentroDeCustosDTO : DTOBase
    {
        private List<Grupo> grupos;

        public List<Grupo> Grupos
        {
            get { return grupos; }

            set
            {
                // object.Equals compares the lists by reference. Reassigning the same list, or
                // adding to it in place, raises no notification, while a new list with equal
                // contents still does.
                if (object.Equals(grupos, value)) return;

                grupos = value;

                // Raised after the field is updated, so a handler reading Grupos already sees the
                // new list.
                OnPropertyChanged(ks.Grupos);
            }
        }
        
        /// <summary>
        /// Grupo and Item share the same four identity properties; Grupo adds a child list of Item,
        /// and Item adds the values array.
        /// </summary>
        public class Grupo : DTOBase
        {
            private int idConta;

            public int IdConta
            {
                get { return idConta; }

                set
                {
                    if (idConta == value) return;

                    idConta = value;

                    OnPropertyChanged(ks.IdConta);
                }
            }

            private int codigoReduzido;

            public int CodigoReduzido
            {
                get { return codigoReduzido; }

                set
                {
                    if (codigoReduzido == value) return;

                    codigoReduzido = value;

                    OnPropertyChanged(ks.CodigoReduzido);
                }
            }

            private string classificacao;

            public string Classificacao
            {
                get { return classificacao; }

                set
                {
                    // string.Equals compares by value and treats two nulls as equal, so setting
                    // null over null, or a string over an equal string, returns before notifying.
                    if (string.Equals(classificacao, value)) return;

                    classificacao = value;

                    OnPropertyChanged(ks.Classificacao);
                }
            }

            private string nome;

            public string Nome
            {
                get { return nome; }

                set
                {
                    if (string.Equals(nome, value)) return;

                    nome = value;

                    OnPropertyChanged(ks.Nome);
                }
            }

            private List<Item> itens;

            public List<Item> Itens
            {
                get { return itens; }

                set
                {
                    // Reference comparison as with Grupos: changing the contents of the current
                    // Itens list never raises OnPropertyChanged(ks.Itens).
                    if (object.Equals(itens, value)) return;

                    itens = value;

                    OnPropertyChanged(ks.Itens);
                }
            }
        }
        
        /// <summary>
        /// Leaf level of the structure, nested in the outer class rather than in Grupo, though
        /// Grupo holds its instances.
        /// </summary>
        public class Item : DTOBase
        {
            private int idConta;

            public int IdConta
            {
                get { return idConta; }

                set
                {
                    if (idConta == value) return;

                    idConta = value;

                    OnPropertyChanged(ks.IdConta);
                }
            }

            private int codigoReduzido;

            public int CodigoReduzido
            {
                get { return codigoReduzido; }

                set
                {
                    if (codigoReduzido == value) return;

                    codigoReduzido = value;

                    OnPropertyChanged(ks.CodigoReduzido);
                }
            }

            private string classificacao;

            public string Classificacao
            {
                get { return classificacao; }

                set
                {
                    if (string.Equals(classificacao, value)) return;

                    classificacao = value;

                    OnPropertyChanged(ks.Classificacao);
                }
            }

            private string nome;

            public string Nome
            {
                get { return nome; }

                set
                {
                    if (string.Equals(nome, value)) return;

                    nome = value;

                    OnPropertyChanged(ks.Nome);
                }
            }

            private decimal[] valores;

            public decimal[] Valores
            {
                get { return valores; }

                set
                {
                    // Reference comparison again: writing into a slot of the existing array
                    // changes the data without a notification, and only assigning a different
                    // array instance notifies.
                    if (object.Equals(valores, value)) return;

                    valores = value;

                    OnPropertyChanged(ks.Valores);
                }
            }
        }
    }
}
