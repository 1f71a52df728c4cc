/*
 * Holds a plan with an id, a byte-array TimeStamp, a workflow id, a production date and a list of
 * ItemDTO, as an object whose setters raise PropertyChanged only when the value actually changes.
 * The nested ItemDTO, ItemDeEstoqueDTO, GranjaDTO and CategoriaDeRacao types are plain property
 * bags with no change events. Each of them pairs a static Copia, which overwrites an existing
 * instance, with a Clona, which creates a new instance and fills it through Copia. Cloning an
 * ItemDTO clones its GranjaDTO and ItemDeEstoqueDTO, and cloning an ItemDeEstoqueDTO clones its
 * CategoriaDeRacao, so the copy holds its own nested objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Constants;
using DataTransfer.DTO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class PlanoDiarioDeProducaoDeRacoesDTO : INotifyPropertyChanged
    {
        #region Properties

        private System.Int32 _Id;
        public System.Int32 Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
        }

        private Byte[] _TimeStamp;
        public Byte[] TimeStamp
        {
            get { return _TimeStamp; }
            set
            {
                // Object.Equals on arrays compares references, so a new array holding the same
                // bytes still counts as a change and raises the event, while editing the bytes of
                // the current array in place raises nothing.
                if (!Object.Equals(_TimeStamp, value))
                {
                    _TimeStamp = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
                }
            }
        }

        private System.Int32 _IdWorkflow;
        public System.Int32 IdWorkflow
        {
            get { return _IdWorkflow; }
            set
            {
                if (_IdWorkflow != value)
                {
                    _IdWorkflow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdWorkflow)));
                }
            }
        }

        private System.DateTime _DataDeProducao;
        public System.DateTime DataDeProducao
        {
            get { return _DataDeProducao; }
            set
            {
                if (!_DataDeProducao.Equals(value))
                {
                    // As with the other date setters, the comparison uses the raw incoming value
                    // while the stored value is the result of ToUtc.
                    _DataDeProducao = value.ToUtc();
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeProducao)));
                }
            }
        }

        private List<ItemDTO> _Itens;
        public List<ItemDTO> Itens
        {
            get { return _Itens; }
            set
            {
                // Only the list reference is compared: adding or removing items in the current
                // list raises no event, and only assigning a different list does.
                if (!Object.Equals(_Itens, value))
                {
                    _Itens = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens)));
                }
            }
        }
        #endregion


        public PlanoDiarioDeProducaoDeRacoesDTO()
        {
        }

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }

        public class ItemDTO
        {
            #region Properties
            public int Id { get; set; }
            public Int32 IdPlano { get; set; }
            public Int32 Sequencia { get; set; }
            /// <summary>
            /// IdPedido and IdItemDePedido may be null; Copia carries them over unchanged, null
            /// included.
            /// </summary>
            public Int32? IdPedido { get; set; }
            public Int32? IdItemDePedido { get; set; }
            public GranjaDTO Granja{ get; set; }
            public ItemDeEstoqueDTO ItemDeEstoque{ get; set; }
            public Decimal QuantidadeAProduzir { get; set; } 
            public Decimal QuantidadeProduzida { get; set; }

            public bool IsSequenciaValidaQuantoASensibilidade { get; set; }
            #endregion


            #region Métodos
            /// <summary>
            /// Overwrites destino in place, so destino must not be null. Granja may be null, but
            /// ItemDeEstoque is cloned with no null check, so a null there throws
            /// NullReferenceException. IsSequenciaValidaQuantoASensibilidade is not copied, so
            /// after Clona it holds its default of false.
            /// </summary>
            public static void Copia(ItemDTO origem, ItemDTO destino)
            {
                // The null-conditional operator leaves destino.Granja null when the source has
                // none, instead of throwing.
                destino.Granja = origem.Granja?.Clona();
                destino.Id = origem.Id;
                destino.IdPlano = origem.IdPlano;
                destino.Sequencia = origem.Sequencia;
                destino.IdPedido = origem.IdPedido;
                destino.IdItemDePedido = origem.IdItemDePedido;
                destino.ItemDeEstoque = origem.ItemDeEstoque.Clona();
                destino.QuantidadeAProduzir = origem.QuantidadeAProduzir;
                destino.QuantidadeProduzida = origem.QuantidadeProduzida;
                destino.Sequencia = origem.Sequencia;
            }
            /// <summary>
            /// Builds a fresh ItemDTO through Copia, so the clone's GranjaDTO and ItemDeEstoqueDTO
            /// are new instances rather than references shared with the source.
            /// </summary>
            public ItemDTO Clona()
            {
                ItemDTO clone = new ItemDTO();
                Copia(this, clone);
                return clone;
            }
            #endregion
        }
        public class ItemDeEstoqueDTO
        {
            #region Properties
            public int Id { get; set; }
            public String Nome { get; set; }

            public CategoriaDeRacao Categoria { get; set; }
            #endregion
            
            
            #region Métodos
            /// <summary>
            /// Categoria is cloned with no null check, so a source whose Categoria is null makes
            /// this method throw, and so does any ItemDTO.Copia that reaches it.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
                destino.Categoria = origem.Categoria.Clona();
            }
            public ItemDeEstoqueDTO Clona()
            {
                ItemDeEstoqueDTO clone = new ItemDeEstoqueDTO();
                Copia(this, clone);
                return clone;
            }
            #endregion
        }

        public class GranjaDTO
        {
            #region Properties
            public int Id { get; set; }
            public String Nome { get; set; }
            #endregion
            
            
            #region Métodos
            /// <summary>
            /// Both fields are copied directly; Nome is a shared string reference, and strings
            /// cannot be changed in place.
            /// </summary>
            public static void Copia(GranjaDTO origem, GranjaDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            public GranjaDTO Clona()
            {
                GranjaDTO clone = new GranjaDTO();
                Copia(this, clone);
                return clone;
            }
            #endregion
        }

        public class CategoriaDeRacao
        {
            #region Properties
            public int Id { get; set; }
            public String Nome { get; set; }
            #endregion
            
            
            #region Métodos
            public static void Copia(CategoriaDeRacao origem, CategoriaDeRacao destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            /// <summary>
            /// Same pattern as the other nested types: a new instance filled by the static Copia.
            /// </summary>
            public CategoriaDeRacao Clona()
            {
                CategoriaDeRacao clone = new CategoriaDeRacao();
                Copia(this, clone);
                return clone;
            }
            #endregion
        }
    }

}
