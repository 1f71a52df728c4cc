/*
 * Holds a list of ClasseDTO entries with the same fields as the ClasseDTO nested in
 * ClassesDeContasAPagarDTO, but as a separate type, so an instance of one cannot be assigned to
 * the other.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO {
	public class ClassesDeContasAReceberDTO {

		List<ClasseDTO> classes;
		public List<ClasseDTO> Classes {
			get { return classes; }
			set { classes = value; }
		}

		public class ClasseDTO {

			int idClasse;
			public int IdClasse {
				get { return idClasse; }
				set { idClasse = value; }
			}

			string nome;
			public string Nome {
				get { return nome; }
				set { nome = value; }
			}

			int? diasInicial;
			public int? DiasInicial {
				get { return diasInicial; }
				set { diasInicial = value; }
			}

			int? diasFinal;
			public int? DiasFinal {
				get { return diasFinal; }
				set { diasFinal = value; }
			}

			/// <summary>
			/// A plain settable flag; no code in this type sets or reads it.
			/// </summary>
			bool hasErrors;
			public bool HasErrors {
				get { return hasErrors; }
				set { hasErrors = value; }
			}
		}
	}
}
