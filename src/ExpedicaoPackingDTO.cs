/*
 * Shipment record with its pallets, made observable through PropertyChanged.Fody's attribute.
 * Copia overwrites an existing shipment from another one. For the pallet list it calls each
 * PalletDTO.Clona, which runs PalletDTO.Copia into a fresh object, so the target ends up with its
 * own pallet instances while the TimeStamp array stays shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PropertyChanged;

namespace DataTransfer.DTO {
    [AddINotifyPropertyChangedInterface]
    public class ExpedicaoPackingDTO {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public int IdOrdemDeProducao { get; set; }
        
        public int IdPackingHouseDeOrigem { get; set; }
        public string NomeDaPackingHouseDeOrigem { get; set; }

        public int IdArmazemDeDestino { get; set; }
        public string NomeDoArmazemDeDestino { get; set; }
        
        public int IdMotorista { get; set; }
        public string NomeDoMotorista { get; set; }

        public string PlacaDoVeiculo { get; set; }
        
        public List<PalletDTO> Pallets { get; set; }

        /// <summary>
        /// Writes into an existing destino instead of returning a new object, so anything already
        /// holding destino sees the new values; a null origem or destino throws
        /// NullReferenceException.
        /// </summary>
        public static void Copia(ExpedicaoPackingDTO origem, ExpedicaoPackingDTO destino) {
            destino.Id = origem.Id;
            destino.DataDeEmissao = origem.DataDeEmissao;
            destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
            destino.IdPackingHouseDeOrigem = origem.IdPackingHouseDeOrigem;
            destino.NomeDaPackingHouseDeOrigem = origem.NomeDaPackingHouseDeOrigem;
            destino.IdArmazemDeDestino = origem.IdArmazemDeDestino;
            destino.NomeDoArmazemDeDestino = origem.NomeDoArmazemDeDestino;
            destino.IdMotorista = origem.IdMotorista;
            destino.NomeDoMotorista = origem.NomeDoMotorista;
            destino.PlacaDoVeiculo = origem.PlacaDoVeiculo;
            // The byte array is assigned by reference, so both shipments share one TimeStamp
            // array.
            destino.TimeStamp = origem.TimeStamp;
            // A null list stays null; otherwise a list of 3 pallets becomes a new list of 3 new
            // PalletDTO objects, so edits to destino's pallets never reach origem.
            destino.Pallets = origem.Pallets?.Select(i => i.Clona()).ToList();
        }

        [AddINotifyPropertyChangedInterface]
        public class PalletDTO {
            /// <summary>
            /// Short names A to F with EmitDefaultValue = false let serializers that honor
            /// DataMember leave out members holding 0 or null.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)] public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public int IdExpedicao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public int NumeroDoPallet { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)] public string DescricaoDoProduto { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)] public decimal Volume { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)] public int Caixas { get; set; }

            public static void Copia(PalletDTO origem, PalletDTO destino) {
                destino.Id = origem.Id;
                destino.IdExpedicao = origem.IdExpedicao;
                destino.NumeroDoPallet = origem.NumeroDoPallet;
                destino.DescricaoDoProduto = origem.DescricaoDoProduto;
                destino.Volume = origem.Volume;
                destino.Caixas = origem.Caixas;
            }

            public PalletDTO Clona() {
                var copia = new PalletDTO();
                Copia(this, copia);
                return copia;
            }
        }
    }
}
