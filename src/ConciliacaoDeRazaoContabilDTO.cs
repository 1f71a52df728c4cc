/*
 * Pairs a ledger account id with its entries, each marked as reconciled or not. The outer class
 * implements INotifyPropertyChanged so bindings can subscribe.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PropertyChanged;

namespace DataTransfer.DTO
{
    public class ConciliacaoDeRazaoContabilDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdContaContabil { get; set; }
        public List<PartidaDTO> Partidas { get; set; }

        /// <summary>
        /// Nested entry holding only an id and its reconciliation flag. It does not implement
        /// INotifyPropertyChanged itself.
        /// </summary>
        public class PartidaDTO
        {
            public int IdPartida { get; set; }
            public bool IsConciliado { get; set; }
        }
    }
}
