/*
 * Holds the fields of one entry recorded against the order named by IdOrdemDeServico as plain
 * auto-properties, with no logic or validation. Almost every value is nullable, so an unset time,
 * operator, machine, meter reading or weather value stays null instead of becoming zero.
 */
using System;

namespace DataTransfer.DTO {
	public class ApontamentoDeOrdemDeServicoDTO {
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public int IdOrdemDeServico { get; set; }
		public DateTime? DataEHoraInicio { get; set; }
		public DateTime? DataEHoraTermino { get; set; }
		public int? IdLavoura { get; set; }
		public int? IdOperador { get; set; }
		public int? IdMaquina { get; set; }
		public int? IdImplemento1 { get; set; }
		public int? IdImplemento2 { get; set; }
		public decimal? HorimetroInicial { get; set; }
		public decimal? HorimetroFinal { get; set; }
		public decimal? HorasTrabalhadas { get; set; }
		public decimal? AreaRealizada { get; set; }
		public decimal? PercentagemRealizada { get; set; }
		public string Observacoes { get; set; }
		/// <summary>
		/// These display texts travel beside the Ids above, but nothing here links the two. Keeping
		/// them consistent with IdMaquina, IdImplemento1 and the other Ids is left to whoever fills
		/// the object.
		/// </summary>
		public string CodigoDoTalhao { get; set; }
		public string NomeDoOperador { get; set; }
		public string DescricaoDaMaquina { get; set; }
		public string CodigoDeFrotaDaMaquina { get; set; }
		public string DescricaoDoImplemento1 { get; set; }
		public string CodigoDeFrotaDoImplemento1 { get; set; }
		public string DescricaoDoImplemento2 { get; set; }
		public string CodigoDeFrotaDoImplemento2 { get; set; }

		public int? IdCombustivel { get; set; }
		public int? IdLocalDeAbastecimento { get; set; }
		public decimal? QuantidadeDeCombustivel { get; set; }
		public decimal? UmidadeRelativa { get; set; }
		public decimal? Temperatura { get; set; }
		public decimal? VelocidadeDoVento { get; set; }
		
	}
}
