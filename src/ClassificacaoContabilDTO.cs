using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    [DataContract(Namespace="", Name="DC101")]
    public class ClassificacaoContabilDTO
    {
        public ClassificacaoContabilDTO()
        { }

        /// <summary>
        /// Builds a single-item classification carrying the whole value under the preference's
        /// account, cost centre, business unit and client/supplier.
        /// </summary>
        public ClassificacaoContabilDTO(PreferenciaDeClassificacaoContabilDTO preferencia, decimal valor)
        {
            this.Itens = new List<Item>();
            this.Itens.Add(new Item());
            this.Itens[0].Valor = valor;
            this.Itens[0].IdContaContabil = preferencia.IdContaContabil;
            this.Itens[0].IdCentroDeCustos = preferencia.IdCentroDeCustos;
            this.Itens[0].IdUnidadeDeNegocio = preferencia.IdUnidadeDeNegocio;
            this.Itens[0].IdClienteFornecedor = preferencia.IdClienteFornecedor;
        }
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public List<Item> Itens { get; set; }
        [AddINotifyPropertyChangedInterface]
        [DataContract(Namespace="", Name="DC102")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int? IdContaContabil { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdCentroDeCustos { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdClienteFornecedor { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdImovelRural { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal Valor { get; set; }
            public static void Copia(Item origem, Item destino)
            {
                destino.IdContaContabil = origem.IdContaContabil;
                destino.IdCentroDeCustos = origem.IdCentroDeCustos;
                destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
                destino.IdClienteFornecedor = origem.IdClienteFornecedor;
                destino.IdImovelRural = origem.IdImovelRural;
                destino.Valor = origem.Valor;
            }
            public Item Clona()
            {
                Item clone = new Item();
                Copia(this, clone);
                return clone;
            }
        }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public int IdEmpresa { get; set; }
        /// <summary>
        /// Reads as zero when there is no item list, so callers need no null check.
        /// </summary>
        public decimal ValorTotal
        { 
            get
            { 
                if (this.Itens != null)
                {
                    return this.Itens.Sum(i => i.Valor);
                }
                else
                {
                    return 0M;
                }
            }
        }
        /// <summary>
        /// Throws if Itens is null.
        /// </summary>
        public void SuprimeItens()
        {
            this.Itens.Clear();
        }

        /// <summary>
        /// Keeps only the first item; throws on a null or empty list.
        /// </summary>
        public void SuprimeItensAdicionais()
        {
            ClassificacaoContabilDTO.Item primeiroItem = this.Itens.First();
            this.Itens.Clear();
            this.Itens.Add(primeiroItem);
        }
        /// <summary>
        /// Deep copy: each item is cloned, so editing the destination never touches the source
        /// items. Throws if the source has no item list.
        /// </summary>
        public static void Copia(ClassificacaoContabilDTO origem, ClassificacaoContabilDTO destino)
        {
            destino.IdEmpresa = origem.IdEmpresa;
            destino.Itens = new List<Item>();
            foreach(Item item in origem.Itens)
            {
                destino.Itens.Add(item.Clona());
            }
        }
        public ClassificacaoContabilDTO Clona()
        {
            ClassificacaoContabilDTO clone = new ClassificacaoContabilDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Returns with no change when there are no items or the sum already matches.
        /// </summary>
        public void CorrigeDiferencaDeArredondamento(decimal valorDeReferencia)
        {
            // Faz a correção de diferenças de arredondamento a partir da soma do rateio de classificação
            // Todas as vezes que for realizado o rateio dos valores na classificação contábil este método deverá ser utilizado para
            // a correção de diferençs de arredondamento, pois serão geradas em sua maioria diferenças de arredondamento a menor
            // Efetuar estas correções é imprescindível para que as classificações contábeis sejam exportadas sem nenhuma inconsistência. 
            if (this.Itens == null || !this.Itens.Any())
                return;
           
            decimal diferenca = valorDeReferencia - this.Itens.Sum(i => i.Valor);
            if (diferenca == 0M)
                return;

            // The whole residue goes to the first item, e.g. reference 100.00 and items 33.33 ×3
            // add 0.01 to the first, giving 33.34.
            this.Itens.First().Valor += diferenca;
        }
        /// <summary>
        /// Does nothing on a null or empty list.
        /// </summary>
        public void RedistribuiValores(decimal valorDeReferencia)
        {
            // Dado um valor de referência redistribui os valores dos itens que compõe esta classificação contábil preservando suas proporções relativas
            // Sempre que for feito o redimensionamento do valor de uma contabilidade, este método deve ser usado para o rateio dos valores de forma
            // a evitar que eventuais diferenças de arredondamento produzam inconsistências

            if (this.Itens == null || !this.Itens.Any())
                return;

            // Taken before the loop, since each item's value is overwritten as it is processed.
            decimal valorTotal = this.ValorTotal;

            foreach(Item item in this.Itens)
            {
                // With a zero total, proportions are undefined, so the reference is split evenly:
                // three items get a third each.
                decimal percentualRelativo = valorTotal == 0M ? 1M / this.Itens.Count : item.Valor / valorTotal;
                // Rounding each share to cents can leave the sum a few cents off, e.g. 100.00 over
                // three equal items gives 33.33 each.
                item.Valor = decimal.Round(valorDeReferencia * percentualRelativo, 2);
            }

            // Must run after the loop so the rounding residue is settled and the items add up
            // exactly to the reference.
            CorrigeDiferencaDeArredondamento(valorDeReferencia);
        }
    }
}
