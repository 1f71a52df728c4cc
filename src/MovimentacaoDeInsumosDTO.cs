/*
 * Carries one movement of supplies tied to a service order by its id, with its date, kind, a flag
 * for issuing a receipt and its list of items, each of which may point to a lot. The outer class
 * and LoteDTO raise PropertyChanged from their setters only when the new value differs from the
 * stored one, so a bound view refreshes on real changes. ItemDTO has plain auto-properties and
 * raises nothing. Dates pass through ToUtc before they are stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class MovimentacaoDeInsumosDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Candidate values for Tipo; the Tipo setter accepts any string and does not check against
        /// them.
        /// </summary>
        public const string Retirada = "Retirada";
        public const string Devolucao = "Devolução";

        DateTime data;
        string tipo;
        int idOrdemDeServico;
        List<ItemDTO> itens;
        bool isGerarRecibo;

        public string Tipo
        {
            get { return tipo; }
            set
            {
                // Ordinal comparison, so a change in letter case counts as a change and raises the
                // event, while setting null over null raises nothing.
                if (!String.Equals(tipo, value, StringComparison.Ordinal))
                {
                    tipo = value;
                    onPropertyChanged(ks.Tipo);
                }
            }
        }

        public DateTime Data
        {
            get { return data; }
            set
            {
                // The incoming value is compared with the stored one before conversion, and what
                // is stored is the result of ToUtc.
                if (!DateTime.Equals(data, value))
                {
                    data = value.ToUtc();
                    onPropertyChanged(ks.Data);
                }
            }
        }

        public int IdOrdemDeServico
        {
            get { return idOrdemDeServico; }
            set
            {
                if (idOrdemDeServico != value)
                {
                    idOrdemDeServico = value;
                    onPropertyChanged(ks.IdOrdemDeServico);
                }
            }
        }

        public List<ItemDTO> Itens
        {
            get { return itens; }
            set
            {
                // Object.Equals compares list references, so adding or removing items in the same
                // list raises nothing; only assigning a different list instance does.
                if (!Object.Equals(itens, value))
                {
                    itens = value;
                    onPropertyChanged(ks.Itens);
                }
            }
        }

        public bool IsGerarRecibo
        {
            get { return isGerarRecibo; }
            set
            {
                if (isGerarRecibo != value)
                {
                    isGerarRecibo = value;
                    onPropertyChanged(ks.IsGerarRecibo);
                }
            }
        }

        public MovimentacaoDeInsumosDTO()
        {

        }

        /// <summary>
        /// The attribute targets the event's backing field, keeping subscribers out of field-based
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        [DebuggerNonUserCode]
        protected void onPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) PropertyChanged(this, eventArgs); }

        /// <summary>
        /// Has no change notification, so edits to an item that is already in Itens are not
        /// reported to listeners.
        /// </summary>
        public class ItemDTO
        {
            public int Sequencia { get; set; }
            public int IdLocal { get; set; }
            public string NomeDoLocal { get; set; }
            public int IdItem { get; set; }
            public decimal QuantidadeEmEstoque { get; set; }
            public decimal Quantidade { get; set; }
            public string NomeDoItem { get; set; }
            public string AbreviaturaDaUnidade { get; set; }
            public bool IsEntregaDireta { get; set; }
            public int? IdPesagem { get; set; }
            public string NumeroDoTicket { get; set; }
            public decimal? PesoLiquido { get; set; }
            public LoteDTO Lote { get; set; }
        }

        public class LoteDTO : INotifyPropertyChanged
        {
            int id;
            public int Id
            {
                get { return id; }
                set
                {
                    if (id != value)
                    {
                        id = value;
                        onPropertyChanged(ks.Id);
                    }
                }
            }

            string numero;
            public string Numero
            {
                get { return numero; }
                set
                {
                    if (!String.Equals(numero, value, StringComparison.Ordinal))
                    {
                        numero = value;
                        onPropertyChanged(ks.Numero);
                    }
                }
            }

            DateTime? dataDeValidade;
            public DateTime? DataDeValidade
            {
                get { return dataDeValidade; }
                set
                {
                    // The nullable values go through the object overload, so null to null counts
                    // as equal and raises nothing, while null to a date or back raises the event.
                    if (!DateTime.Equals(dataDeValidade, value))
                    {
                        dataDeValidade = value.ToUtc();
                        onPropertyChanged(ks.DataDeValidade);
                    }
                }
            }

            #region EventHandlers
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
            [DebuggerNonUserCode]
            protected void onPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) PropertyChanged(this, eventArgs); }         

            #endregion EventHandlers
        }
    }
}
