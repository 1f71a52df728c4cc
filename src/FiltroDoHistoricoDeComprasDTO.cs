/*
 * Holds a date range and supplier and stock-item id lists for a purchase history query, raising
 * change notifications through DTOBase on each real change. The Contem properties are derived from
 * the lists, so the list setters also notify for them. Copia and Clona duplicate the filter with
 * new list instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoHistoricoDeComprasDTO : DTOBase
    {
        DateTime dataInicial;
        public DateTime DataInicial
        {
            get => dataInicial;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a value with the same
                // ticks is skipped. Otherwise the value is relabelled as UTC before it is stored
                // and the notification is raised.
                if (DateTime.Equals(dataInicial, value)) return;
                dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                RaisePropertyChanged(Constants.Strings.DataInicial);
            }
        }

        DateTime dataFinal;
        public DateTime DataFinal
        {
            get => dataFinal;
            set
            {
                if (DateTime.Equals(dataFinal, value)) return;
                dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                RaisePropertyChanged(Constants.Strings.DataFinal);
            }
        }

        List<int> idsFornecedores;
        public List<int> IdsFornecedores
        {
            get => idsFornecedores;
            set
            {
                // Comparison is by reference, so a different list with the same ids still counts
                // as a change. Adding to the current list in place raises nothing, so listeners of
                // ContemFornecedores are not told.
                if (Equals(idsFornecedores, value)) return;
                idsFornecedores = value;

                // ContemFornecedores is notified first because its value depends on the list just
                // stored.
                RaisePropertyChanged(Constants.Strings.ContemFornecedores);
                RaisePropertyChanged(Constants.Strings.IdsFornecedores);
            }
        }

        List<int> idsItensDeEstoque;
        public List<int> IdsItensDeEstoque
        {
            get => idsItensDeEstoque;
            set
            {
                if (Equals(idsItensDeEstoque, value)) return;
                idsItensDeEstoque = value;

                RaisePropertyChanged(Constants.Strings.ContemItensDeEstoque);
                RaisePropertyChanged(Constants.Strings.IdsItensDeEstoque);
            }
        }

        /// <summary>
        /// False for a null list and for an empty list.
        /// </summary>
        public bool ContemFornecedores => IdsFornecedores != null && IdsFornecedores.Any();
        public bool ContemItensDeEstoque => IdsItensDeEstoque != null && IdsItensDeEstoque.Any();

        /// <summary>
        /// Both list properties of origem must be non-null, because ToList throws on null. Each
        /// copy is a new list, which never equals destino's current reference, so the list setters
        /// on destino raise their notifications.
        /// </summary>
        public static void Copia(FiltroDoHistoricoDeComprasDTO origem, FiltroDoHistoricoDeComprasDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;

            destino.IdsFornecedores = origem.IdsFornecedores.ToList();
            destino.IdsItensDeEstoque = origem.IdsItensDeEstoque.ToList();
        }

        public FiltroDoHistoricoDeComprasDTO Clona()
        {
            var retorno = new FiltroDoHistoricoDeComprasDTO();
            Copia(this, retorno);
            return retorno;
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
