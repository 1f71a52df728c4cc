/*
 * Carries a list of monthly cost records, each with an id, a year and month, the cost total and
 * the amount activated. It is a plain data container with no behaviour of its own.
 */
using System.Collections.Generic;
// ReSharper disable InconsistentNaming

namespace DataTransfer.DTO
{
    public class AtivacoesDeCustosDTO
    {
        #region Propriedades
        public List<ItemDTO> Itens { get; set; }
        #endregion

        public class ItemDTO
        {
            public int Id { get; set; }
            public int Ano { get; set; }
            public int Mes { get; set; }
            public decimal ValorDosCustos { get; set; }
            public decimal ValorAtivado { get; set; }
        }
    }
}
