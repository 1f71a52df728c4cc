/*
 * Origin and destination weight readings for a transport, each gross, tare and net, plus a sync
 * type number.
 */
namespace DataTransfer.DTO
{
	public class PesoTransportadoDTO : DTOBase
	{
		public int TipoDeSincronizacao { get; set; }

		public Peso PesoOrigem { get; set; }

		public Peso PesoDestino { get; set; }

		public class Peso
		{
			public int PesoBruto { get; set; }
			public int Tara { get; set; }
			public int PesoLiquido { get; set; }
		}
	}
}
