/*
 * Filter holding a reference date, two flags and two id lists. It implements
 * INotifyPropertyChanged itself, and each setter raises PropertyChanged through NotifyChanged only
 * when the incoming value differs from the stored one. Copia copies every field into an existing
 * instance, giving the destination its own list copies, and Clona applies Copia to a new instance.
 */
using System;
using Infra.TypeExtension;
using PropertyChanged;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
namespace DataTransfer.DTO
{
    public class FiltroDoRelatorioDeEstoqueDTO : INotifyPropertyChanged
    {
        DateTime dataReferencia;
        public DateTime DataReferencia
        {
            get { return dataReferencia; }
            set
            {
                // The check uses the incoming value, before ToUtc is applied to what is stored.
                if (DateTime.Equals(dataReferencia, value))
                    return;

                dataReferencia = value.ToUtc();
                this.NotifyChanged(ks.DataReferencia);
            }
        }

        bool isListarItensSemSaldo;
        public bool IsListarItensSemSaldo
        {
            get { return isListarItensSemSaldo; }
            set
            {
                if (isListarItensSemSaldo == value)
                    return;

                isListarItensSemSaldo = value;
                this.NotifyChanged(ks.IsListarItensSemSaldo);
            }
        }


        bool isIncluirComprasAReceber;
        public bool IsIncluirComprasAReceber
        {
            get { return isIncluirComprasAReceber; }
            set
            {
                if (isIncluirComprasAReceber == value)
                    return;

                isIncluirComprasAReceber = value;
                this.NotifyChanged(ks.IsIncluirComprasAReceber);
            }
        }

        List<Int32> idsLocaisDeArmazenagem;
        public List<Int32> IdsLocaisDeArmazenagem
        {
            get { return idsLocaisDeArmazenagem; }
            set
            {
                // Reference comparison, so in-place edits to the list never notify.
                if (Object.Equals(idsLocaisDeArmazenagem, value))
                    return;

                idsLocaisDeArmazenagem = value;
                this.NotifyChanged(ks.IdsLocaisDeArmazenagem);
            }
        }


        List<int> idsGruposDeEstoque;
        public List<int> IdsGruposDeEstoque
        {
            get { return idsGruposDeEstoque; }
            set
            {
                if (Object.Equals(idsGruposDeEstoque, value))
                    return;

                idsGruposDeEstoque = value;
                this.NotifyChanged(ks.IdsGruposDeEstoque);
            }
        }


        /// <summary>
        /// Both lists of origem must be non-null: Enumerable.ToList throws ArgumentNullException on
        /// null, and nothing in this class creates them, so cloning a fresh instance fails here.
        /// </summary>
        public static void Copia(FiltroDoRelatorioDeEstoqueDTO origem, FiltroDoRelatorioDeEstoqueDTO destino)
        {
            destino.DataReferencia = origem.DataReferencia;
            destino.IdsGruposDeEstoque = origem.IdsGruposDeEstoque.ToList();
            destino.IdsLocaisDeArmazenagem = origem.IdsLocaisDeArmazenagem.ToList();
            destino.IsListarItensSemSaldo = origem.IsListarItensSemSaldo;
            destino.IsIncluirComprasAReceber = origem.IsIncluirComprasAReceber;
        }

        public FiltroDoRelatorioDeEstoqueDTO Clona()
        {
            var clone = new FiltroDoRelatorioDeEstoqueDTO();
            
            Copia(this, clone);
            return clone;

        }

        /// <summary>
        /// Keeps the subscribers out of binary serialization of the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local first means another thread unsubscribing after the
            // null check cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
