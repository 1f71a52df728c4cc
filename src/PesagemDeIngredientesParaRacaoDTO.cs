/*
 * Records one weighing for the item identified by IdBatelada: the user, the time, the weighing
 * type and a list of weighed ingredients. Each IngredientePesadoDTO points back to its weighing
 * through IdPesagem and holds a decimal InclusaoEfetivaKgTotal.
 */
using System;
using System.Collections.Generic;
using PropertyChanged;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class PesagemDeIngredientesParaRacaoDTO
    {
        #region DTOs that form this class.

        [AddINotifyPropertyChangedInterface]
        public class IngredientePesadoDTO
        {
            public int Id { get; set; }

            public int IdPesagem { get; set; }

            public int IdIngrediente { get; set; }

            public decimal InclusaoEfetivaKgTotal { get; set; }
        }

        #endregion

        #region Properties.

        public int Id { get; set; }

        /// <summary>
        /// The setter stores the array reference, so later changes to that array show through every
        /// holder of it.
        /// </summary>
        public byte[] TimeStamp { get; set; }

        public string TipoDePesagem { get; set; }

        public int IdBatelada { get; set; }

        public int IdUsuario { get; set; }

        public DateTime DataEHora
        {
            get { return _dataEHora; }
            set
            {
                // Only the ToUtc result is kept, so reading the property back gives that value.
                _dataEHora = value.ToUtc();
            }
        }
        private DateTime _dataEHora;

        public List<IngredientePesadoDTO> Ingredientes { get; set; }

        #endregion
    }
}
