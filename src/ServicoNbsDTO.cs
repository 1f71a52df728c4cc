/*
 * Holds an NBS service with its tax situation and tax class. Copia copies the scalar fields and
 * gives the destination fresh copies of the two nested objects through their own Clona. Clona
 * creates an empty instance and runs Copia into it. The same Copia and Clona pairing repeats in
 * each nested class.
 */
namespace DataTransfer.DTO
{
	public class ServicoNbsDTO
	{
		public int Id { get; set; }
		public byte[] TimeStamp { get; set; }
		public string Codigo { get; set; }
		public string Nome { get; set; }
		public string IndOp { get; set; }
		public int? IdServicoISS { get; set; }

		public SituacaoTributariaDTO SituacaoTributaria { get; set; }
		public ClasseTributariaDTO ClasseTributaria { get; set; }


		public static void Copia(ServicoNbsDTO origem, ServicoNbsDTO destino)
		{
			destino.Codigo = origem.Codigo;
			destino.Nome = origem.Nome;
			destino.IndOp = origem.IndOp;
			destino.Id = origem.Id;
			destino.IdServicoISS = origem.IdServicoISS;
			// The TimeStamp array is assigned by reference, so source and copy share one byte
			// array.
			destino.TimeStamp = origem.TimeStamp;
			// The null-conditional keeps a null nested object null instead of throwing. A non-null
			// one is cloned, so editing the copy leaves the source untouched.
			destino.SituacaoTributaria = origem.SituacaoTributaria?.Clona();
			destino.ClasseTributaria = origem.ClasseTributaria?.Clona();
		}

		public ServicoNbsDTO Clona()
		{
			var clone = new ServicoNbsDTO();
			Copia(this, clone);
			return clone;
		}

		public class SituacaoTributariaDTO
		{
			public int Id { get; set; }
			public string Cst { get; set; }

			public static void Copia(SituacaoTributariaDTO origem, SituacaoTributariaDTO destino)
			{
				destino.Id = origem.Id;
				destino.Cst = origem.Cst;
			}

			public SituacaoTributariaDTO Clona()
			{
				var clone = new SituacaoTributariaDTO();
				Copia(this, clone);
				return clone;
			}
		}

		public class ClasseTributariaDTO
		{
			public int Id { get; set; }
			public string Codigo { get; set; }

			public static void Copia(ClasseTributariaDTO origem, ClasseTributariaDTO destino)
			{
				destino.Id = origem.Id;
				destino.Codigo = origem.Codigo;
			}

			public ClasseTributariaDTO Clona()
			{
				var clone = new ClasseTributariaDTO();
				Copia(this, clone);
				return clone;
			}
		}
	}
}
