/*
 * Holds a list of feed batches, each linked to a stock item, a farm and a medication dosage, along
 * with nested stock item, farm and log types. The PropertyChanged weaver adds change notification
 * to every nested class. ItemDeEstoqueDTO.Clona creates a new instance and fills it through Copia.
 * LogDTO passes its timestamp through ToUtc on assignment.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class DosagensDeMedicamentosParaRacaoDTO
    {
        public List<BateladaDTO> Bateladas { get; set; }

        [AddINotifyPropertyChangedInterface]
        public class BateladaDTO
        {
            public int Id { get; set; }
            public int Numero { get; set; }
            public decimal QuantidadeDeRacao { get; set; }
            public ItemDeEstoqueDTO Racao { get; set; }
            public GranjaDTO Granja { get; set; }
            public DosagemDeMedicamentosParaRacaoDTO DosagemDeMedicamentos { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ItemDeEstoqueDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            /// <summary>
            /// Overwrites both fields of destino with the values from origem. A null argument
            /// throws NullReferenceException.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            public ItemDeEstoqueDTO Clona()
            {
                var copia = new ItemDeEstoqueDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [AddINotifyPropertyChangedInterface]
        public class GranjaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class LogDTO
        {
            public string NomeDoUsuario { get; set; }
            /// <summary>
            /// Writing to this public field directly skips the ToUtc conversion and the woven
            /// change notification, because only the property setter applies them.
            /// </summary>
            public DateTime dataEHora;
            public DateTime DataEHora
            {
                get { return this.dataEHora; }
                set { this.dataEHora = value.ToUtc(); }
            }
        }
    }
}
