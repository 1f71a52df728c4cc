/*
 * Holds a read model for weighing checks: a list of batches, each with its feed item, farm and
 * check record. The check record pairs the weights of the medication and micro-ingredient portions
 * with the checked weights, all in kilograms, and links a log of the user's name and the time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    public class ConferenciasDePesagensDeIngredientesParaRacaoDTO : INotifyPropertyChanged
    {
        public class ItemDeEstoqueDTO : INotifyPropertyChanged
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            /// <summary>
            /// Copies only Id and Nome, overwriting what destino held; a null origem or destino
            /// throws a NullReferenceException.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino) 
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            /// <summary>
            /// Builds a new instance and fills it through Copia, so a new field needs adding to
            /// Copia only for cloning to carry it.
            /// </summary>
            public ItemDeEstoqueDTO Clona() 
            {
                var destino = new ItemDeEstoqueDTO();
                Copia(this, destino);
                return destino;
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class GranjaDTO : INotifyPropertyChanged
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class BateladaDTO : INotifyPropertyChanged
        {
            public int Id { get; set; }
            public int Numero { get; set; }
            public decimal QuantidadeDeRacao {get;set;}
            public ItemDeEstoqueDTO Racao {get;set;}
            public GranjaDTO Granja { get; set; }
            public ConferenciaDTO Conferencia { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class ConferenciaDTO : INotifyPropertyChanged
        {
            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public int IdBatelada { get; set; }
            /// <summary>
            /// The Peso pair holds the weighed amounts and the Conferencia pair below holds the
            /// checked amounts, each in kilograms.
            /// </summary>
            public decimal PesoMedicamentosKg { get; set; }
            public decimal PesoMicroKg { get; set; }
            public decimal ConferenciaMedicamentosKg { get; set; }
            public decimal ConferenciaMicroKg { get; set; }
            public LogDTO Log { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class LogDTO : INotifyPropertyChanged
        {
            /// <summary>
            /// This public field backs DataEHora, and writing it directly skips the ToUtc
            /// conversion done by the property setter.
            /// </summary>
            public DateTime dataEHora;

            public string NomeDoUsuario { get; set; }
            public DateTime DataEHora
            {
                get { return dataEHora; }
                set { dataEHora = DateTimeExtension.ToUtc(value); }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// The list is not created here, so it stays null until it is assigned.
        /// </summary>
        public List<BateladaDTO> Bateladas { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
