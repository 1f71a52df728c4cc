/*
 * Technical sheet with a product and a list of component items; each nested type has a static
 * Copia that fills an existing object and a Clona that runs Copia into a new one. The top-level
 * Copia clones Produto and every item. Each item's Copia clones its ItemDeEstoque, which in turn
 * clones its UnidadeDeMedida, so the whole tree is copied three levels deep and only the TimeStamp
 * array is shared by reference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PropertyChanged;

namespace DataTransfer.DTO {
    [AddINotifyPropertyChangedInterface]
    public class FichaTecnicaPackingDTO {
        /// <summary>
        /// EmitDefaultValue = false lets serializers that honor DataMember leave out members
        /// holding 0 or null, here and in the nested types.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)] public int Id { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)] public byte[] TimeStamp { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)] public string Descricao { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)] public decimal PesoLiquido { get; set; }
        [DataMember(Name = "E", EmitDefaultValue = false)] public ItemDeEstoqueDTO Produto { get; set; }
        [DataMember(Name = "F", EmitDefaultValue = false)] public List<ItemDTO> Itens { get; set; }

        public class ItemDeEstoqueDTO {
            [DataMember(Name = "A", EmitDefaultValue = false)] public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public string Nome { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public UnidadeDeMedidaDTO UnidadeDeMedida { get; set; }

            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino) {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
                // A null unit stays null; any other unit is cloned, not shared.
                destino.UnidadeDeMedida = origem.UnidadeDeMedida?.Clona();
            }

            public ItemDeEstoqueDTO Clona() {
                var copia = new ItemDeEstoqueDTO();
                Copia(this, copia);
                return copia;
            }
        }

        public class UnidadeDeMedidaDTO {
            [DataMember(Name = "A", EmitDefaultValue = false)] public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public string Abreviatura { get; set; }

            public static void Copia(UnidadeDeMedidaDTO origem, UnidadeDeMedidaDTO destino) {
                destino.Id = origem.Id;
                destino.Abreviatura = origem.Abreviatura;
            }

            public UnidadeDeMedidaDTO Clona() {
                var copia = new UnidadeDeMedidaDTO();
                Copia(this, copia);
                return copia;
            }
        }

        public class ItemDTO {
            [DataMember(Name = "A", EmitDefaultValue = false)] public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public decimal Quantidade { get; set; }

            public static void Copia(ItemDTO origem, ItemDTO destino) {
                destino.Id = origem.Id;
                // Each item gets its own ItemDeEstoque clone, so two source items pointing to the
                // same stock object end up pointing to two separate copies.
                destino.ItemDeEstoque = origem.ItemDeEstoque?.Clona();
                destino.Quantidade = origem.Quantidade;
            }

            public ItemDTO Clona() {
                var copia = new ItemDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// Overwrites destino in place; a null origem or destino throws NullReferenceException,
        /// while a null Produto or Itens simply stays null.
        /// </summary>
        public static void Copia(FichaTecnicaPackingDTO origem, FichaTecnicaPackingDTO destino) {
            destino.Id = origem.Id;
            destino.Descricao = origem.Descricao;
            destino.PesoLiquido = origem.PesoLiquido;
            destino.Produto = origem.Produto?.Clona();
            destino.Itens = origem.Itens?.Select(i => i.Clona()).ToList();
            // Assigned by reference, so both sheets share one TimeStamp array.
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}
