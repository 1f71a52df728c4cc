/*
 * Defines a record made of a numeric id, a byte-array stamp, a feed item, a farm, a batch, a log,
 * a list of dosed medicines and free-text notes, with each part declared as a nested type.
 * ItemDeEstoqueDTO and MedicamentoDosadoDTO can duplicate themselves: Clona creates an empty
 * instance and fills it through the static Copia. MedicamentoDosadoDTO's Copia calls
 * ItemDeEstoqueDTO.Clona, so each copied dosed medicine gets its own item object. LogDTO passes
 * its date through an extension method whenever the property is assigned.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    using Infra.TypeExtension;

    public class DosagemDeMedicamentosParaRacaoDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region props

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        /// <summary>
        /// Racao and Granja are public fields, while the other members of the record are
        /// properties.
        /// </summary>
        public ItemDeEstoqueDTO Racao;
        
        public GranjaDTO Granja;

        public BateladaDTO Batelada { get; set; }

        public LogDTO Log { get; set; }

        public List<MedicamentoDosadoDTO> MedicamentosDosados { get; set; }

        public string Observacoes { get; set; }

        #endregion

        #region nested classes

        public class ItemDeEstoqueDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Overwrites Id and Nome on destino with the values from origem; a null origem or
            /// destino throws NullReferenceException.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            /// <summary>
            /// Builds the copy through Copia, so any member added to Copia is also carried into the
            /// clones.
            /// </summary>
            public ItemDeEstoqueDTO Clona()
            {
                var destino = new ItemDeEstoqueDTO();
                Copia(this, destino);
                return destino;
            }
        }

        public class GranjaDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public string Nome { get; set; }
        }
        
        public class VeterinarioDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public string Nome { get; set; }
        }

        public class BateladaDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public int Numero { get; set; }

            public decimal QuantidadeDeRacao { get; set; }
        }

        public class MedicamentoDosadoDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public int IdDosagem { get; set; }

            public int IdBatelada { get; set; }

            public ItemDeEstoqueDTO Medicamento { get; set; }

            /// <summary>
            /// This value, InclusaoKgPorTon, InclusaoKgTotal and InclusaoEfetivaKgTotal are stored
            /// as given; nothing here computes one from another.
            /// </summary>
            public decimal DoseMgPorKgPV { get; set; }

            public decimal InclusaoKgPorTon { get; set; }

            public decimal InclusaoKgTotal { get; set; }

            public decimal InclusaoEfetivaKgTotal { get; set; }

            /// <summary>
            /// IdBatelada is copied along with the other values. Medicamento is deep-copied, so a
            /// null Medicamento on the source throws.
            /// </summary>
            public static void Copia(MedicamentoDosadoDTO origem, MedicamentoDosadoDTO destino)
            {
                destino.DoseMgPorKgPV = origem.DoseMgPorKgPV;
                destino.Id = origem.Id;
                destino.IdDosagem = origem.IdDosagem;
                destino.IdBatelada = origem.IdBatelada;
                destino.InclusaoEfetivaKgTotal = origem.InclusaoEfetivaKgTotal;
                destino.InclusaoKgPorTon = origem.InclusaoKgPorTon;
                destino.InclusaoKgTotal = origem.InclusaoKgTotal;
                destino.Medicamento = origem.Medicamento.Clona();
            }

            /// <summary>
            /// Follows the same pattern as ItemDeEstoqueDTO.Clona, so the returned instance never
            /// shares its Medicamento object with the source.
            /// </summary>
            public MedicamentoDosadoDTO Clona()
            {
                var destino = new MedicamentoDosadoDTO();
                Copia(this, destino);
                return destino;
            }
        }

        public class LogDTO
        {
            /// <summary>
            /// Backing field for DataEHora; because it is public, writing it directly bypasses the
            /// ToUtc conversion that the property setter applies.
            /// </summary>
            public DateTime? dataEHora;

            public int? IdUsuario { get; set; }

            public string NomeDoUsuario { get; set; }

            public DateTime? DataEHora
            {
                get => this.dataEHora;
                // Every assignment through this property, null included, is passed to the ToUtc
                // extension from Infra.TypeExtension before it is stored.
                set => this.dataEHora = value.ToUtc();
            }
        }

        #endregion
    }
}
