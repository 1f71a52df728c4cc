/*
 * Holds an integer item id and two decimal quantities, one ordered and one delivered, and tells
 * listeners when any of them changes. Each setter returns early on an equal value, so re-assigning
 * the current value raises nothing. Otherwise it stores the value and raises a change, passing the
 * key that KeyGetter.Get builds from a lambda over that same property.
 */
using Infra.TypeExtension;
using System;

namespace DataTransfer.DTO
{
    public class TotalEntreguePorItemDeOrdemDeCompraDTO : DTOBase
    {
        #region Variáveis
        private int idItemDeOrdem;
        private decimal quantidadePedida;
        private decimal quantidadeEntregue;
        #endregion

        #region Propriedades
        public int IdItemDeOrdem
        {
            get => idItemDeOrdem;
            set
            {
                if (idItemDeOrdem == value) return;
                idItemDeOrdem = value;
                this.RaisePropertyChanged(KeyGetter.Get(() => IdItemDeOrdem));
            }
        }

        public decimal QuantidadePedida
        {
            get => quantidadePedida;
            set
            {
                // Decimal.Equals compares numeric value and ignores scale, so changing 5.0 to 5.00
                // counts as equal and raises no change.
                if (Decimal.Equals(quantidadePedida, value)) return;
                quantidadePedida = value;
                this.RaisePropertyChanged(KeyGetter.Get(() => QuantidadePedida));
            }
        }

        public decimal QuantidadeEntregue
        {
            get => quantidadeEntregue;
            set
            {
                if (Decimal.Equals(quantidadeEntregue, value)) return;
                quantidadeEntregue = value;
                this.RaisePropertyChanged(KeyGetter.Get(() => QuantidadeEntregue));
            }
        }

        #endregion

        /// <summary>
        /// Forwards to OnPropertyChanged. This class does not declare that method, so it must come
        /// from DTOBase.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) => OnPropertyChanged(propertyName);
    }
}
