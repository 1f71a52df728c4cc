/*
 * Stock inputs for one storage location, built for data binding. The container and every Item
 * derive from DTOBase, and each setter raises OnPropertyChanged with a key from ks only when the
 * value actually changes. Value types are compared by value, strings ordinally and the item list
 * by reference. A binding to a nested quantity therefore updates when that item changes, without
 * replacing Itens.
 */
using Constants;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class InsumosDoEstoqueDTO : DTOBase
    {
        private int _idLocalDeArmazenagem;
        public int IdLocalDeArmazenagem
        {
            get { return _idLocalDeArmazenagem; }
            set
            {
                if (_idLocalDeArmazenagem == value)
                    return;

                _idLocalDeArmazenagem = value;
                this.OnPropertyChanged(ks.IdLocalDeArmazenagem);
            }
        }

        private List<Item> _itens;
        public List<Item> Itens
        {
            get { return _itens; }
            set
            {
                // Object.Equals on two lists compares references, so only assigning a different
                // list instance notifies. Adding to or removing from the current list raises
                // nothing here.
                if (Object.Equals(_itens, value))
                    return;

                _itens = value;
                this.OnPropertyChanged(ks.Itens);
            }
        }

        /// <summary>
        /// Deriving from DTOBase lets each row notify on its own, unlike plain nested item classes.
        /// </summary>
        public class Item : DTOBase
        {
            private int _idItemDeEstoque;
            public int IdItemDeEstoque
            {
                get { return _idItemDeEstoque; }
                set
                {
                    if (_idItemDeEstoque == value)
                        return;

                    _idItemDeEstoque = value;
                    this.OnPropertyChanged(ks.IdItemDeEstoque);
                }
            }

            private string _nomeDoItem;
            public string NomeDoItem
            {
                get { return _nomeDoItem; }
                set
                {
                    // Ordinal comparison is case-sensitive: changing "kg" to "KG" counts as a
                    // change and notifies. Null to null does not.
                    if (String.Equals(_nomeDoItem, value, StringComparison.Ordinal))
                        return;

                    _nomeDoItem = value;
                    this.OnPropertyChanged(ks.NomeDoItem);
                }
            }

            private string _abreviaturaDaUnidadeDeMedida;
            public string AbreviaturaDaUnidadeDeMedida
            {
                get { return _abreviaturaDaUnidadeDeMedida; }
                set
                {
                    if (String.Equals(_abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal))
                        return;

                    _abreviaturaDaUnidadeDeMedida = value;
                    this.OnPropertyChanged(ks.AbreviaturaDaUnidadeDeMedida);
                }
            }

            private int _idContaDebito;
            public int IdContaDebito
            {
                get { return _idContaDebito; }
                set
                {
                    if (_idContaDebito == value)
                        return;

                    _idContaDebito = value;
                    this.OnPropertyChanged(ks.IdContaDebito);
                }
            }

            private decimal _quantidadeEmEstoque;
            public decimal QuantidadeEmEstoque
            {
                get { return _quantidadeEmEstoque; }
                set
                {
                    // decimal.Equals ignores scale, so setting 1.00m over 1.0m is treated as no
                    // change: the stored scale stays and nothing is raised.
                    if (decimal.Equals(_quantidadeEmEstoque, value))
                        return;

                    _quantidadeEmEstoque = value;
                    this.OnPropertyChanged(ks.QuantidadeEmEstoque);
                }
            }

            private decimal _quantidadeAReceberOrdensDeCompra;
            public decimal QuantidadeAReceberOrdensDeCompra
            {
                get { return _quantidadeAReceberOrdensDeCompra; }
                set
                {
                    if (decimal.Equals(_quantidadeAReceberOrdensDeCompra, value))
                        return;

                    _quantidadeAReceberOrdensDeCompra = value;
                    this.OnPropertyChanged(ks.QuantidadeAReceberOrdensDeCompra);
                }
            }

        }
    }
}
