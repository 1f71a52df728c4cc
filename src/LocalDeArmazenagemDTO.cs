/*
 * Holds one storage-location record as a data contract whose setters raise a change notification
 * only when the incoming value differs from the stored one. Each setter compares the new value
 * with its backing field, writes it, then calls ofp with the matching ks entry, which passes the
 * event arguments on to the base class. Copia moves all sixteen properties through those setters,
 * and Clona builds a fresh instance and fills it through Copia. The IEqualityComparer members
 * identify records by Id alone.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	/// <summary>
	/// The contract has an empty namespace and members named A through P, so the serialized form
	/// depends on these Name values rather than on the C# property names; renaming a property is
	/// harmless, but changing a DataMember Name changes the wire format.
	/// </summary>
	[DataContract(Namespace = "", Name = "DC073")]
	public class LocalDeArmazenagemDTO : DTOBase, IEqualityComparer<LocalDeArmazenagemDTO>
	{
        /// <summary>
        /// Every setter routes its notification through this method, which hands the event
        /// arguments unchanged to the base class's OnPropertyChanged.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        private int id;

        /// <summary>
        /// Compared by reference in its setter, so only assigning a different array instance counts
        /// as a change.
        /// </summary>
        private byte[] timeStamp;

        private int idEmpresa;

        private string nome;

        private int? idUnidadeDeNegocio;

        private bool armazenaGraos;

        private bool armazenaInsumos;

        private bool armazenaCombustivel;

        private bool armazenaRacoes;

        private bool armazenaEmbalagens;

        private bool calculaCustosDeArmazenagem;

        private string inscricaoEstadual;

        private string nomeDaEmpresa;

        private string nomeDaUnidadeDeNegocio;

        private int? codigoNuntec;

        /// <summary>
        /// Compared by reference in its setter, and copied by reference in Copia, so the same list
        /// instance can end up shared between objects.
        /// </summary>
        private List<int> idsUsuariosAutorizados;

        [DataMember(Name = "A")]
        public int Id
        {
            get
            {
                return id;
            }

            // The field is written and the notification raised only when the value differs;
            // setting 5 when Id is already 5 does nothing.
            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = id == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    id = value;
                    localDeArmazenagem.ofp(ks.Id);
                }

            }
        }

        [DataMember(Name = "B")]
        public byte[] TimeStamp
        {
            get
            {
                return timeStamp;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                // object.Equals on two arrays compares references, so a new array holding
                // identical bytes still counts as a change and notifies, while null to null does
                // not.
                bool flag = object.Equals(timeStamp, value);
                bool flag2 = flag;
                if (!flag2)
                {
                    timeStamp = value;
                    localDeArmazenagem.ofp(ks.TimeStamp);
                }

            }
        }

        [DataMember(Name = "C")]
        public int IdEmpresa
        {
            get
            {
                return idEmpresa;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = idEmpresa == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    idEmpresa = value;
                    localDeArmazenagem.ofp(ks.IdEmpresa);
                }

            }
        }

        [DataMember(Name = "D")]
        public string Nome
        {
            get
            {
                return nome;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies, while
                // assigning null when the field is already null does not.
                bool flag = string.Equals(nome, value, StringComparison.Ordinal);
                bool flag2 = flag;
                if (!flag2)
                {
                    nome = value;
                    localDeArmazenagem.ofp(ks.Nome);
                }

            }
        }

        [DataMember(Name = "E")]
        public int? IdUnidadeDeNegocio
        {
            get
            {
                return idUnidadeDeNegocio;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                // Nullable Equals treats two nulls as equal and null versus 0 as different, so
                // going from null to 0 raises a notification.
                bool flag = idUnidadeDeNegocio.Equals(value);
                bool flag2 = flag;
                if (!flag2)
                {
                    idUnidadeDeNegocio = value;
                    localDeArmazenagem.ofp(ks.IdUnidadeDeNegocio);
                }

            }
        }

        [DataMember(Name = "F")]
        public bool ArmazenaGraos
        {
            get
            {
                return armazenaGraos;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = armazenaGraos == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    armazenaGraos = value;
                    localDeArmazenagem.ofp(ks.ArmazenaGraos);
                }

            }
        }

        [DataMember(Name = "G")]
        public bool ArmazenaInsumos
        {
            get
            {
                return armazenaInsumos;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = armazenaInsumos == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    armazenaInsumos = value;
                    localDeArmazenagem.ofp(ks.ArmazenaInsumos);
                }

            }
        }

        [DataMember(Name = "H")]
        public bool ArmazenaCombustivel
        {
            get
            {
                return armazenaCombustivel;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = armazenaCombustivel == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    armazenaCombustivel = value;
                    localDeArmazenagem.ofp(ks.ArmazenaCombustivel);
                }

            }
        }

        [DataMember(Name = "I")]
        public bool ArmazenaRacoes
        {
            get
            {
                return armazenaRacoes;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = armazenaRacoes == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    armazenaRacoes = value;
                    localDeArmazenagem.ofp(ks.ArmazenaRacoes);
                }

            }
        }

        [DataMember(Name = "J")]
        public bool ArmazenaEmbalagens
        {
            get
            {
                return armazenaEmbalagens;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = armazenaEmbalagens == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    armazenaEmbalagens = value;
                    localDeArmazenagem.ofp(ks.ArmazenaEmbalagens);
                }

            }
        }

        [DataMember(Name = "K")]
        public bool CalculaCustosDeArmazenagem
        {
            get
            {
                return calculaCustosDeArmazenagem;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = calculaCustosDeArmazenagem == value;
                bool flag2 = flag;
                if (!flag2)
                {
                    calculaCustosDeArmazenagem = value;
                    localDeArmazenagem.ofp(ks.CalculaCustosDeArmazenagem);
                }

            }
        }

        [DataMember(Name = "L")]
        public string InscricaoEstadual
        {
            get
            {
                return inscricaoEstadual;
            }

            set
            {
                // Same ordinal rule as Nome: any difference in case or characters counts as a
                // change.
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = string.Equals(inscricaoEstadual, value, StringComparison.Ordinal);
                bool flag2 = flag;
                if (!flag2)
                {
                    inscricaoEstadual = value;
                    localDeArmazenagem.ofp(ks.InscricaoEstadual);
                }

            }
        }

        [DataMember(Name = "M")]
        public string NomeDaEmpresa
        {
            get
            {
                return nomeDaEmpresa;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal);
                bool flag2 = flag;
                if (!flag2)
                {
                    nomeDaEmpresa = value;
                    localDeArmazenagem.ofp(ks.NomeDaEmpresa);
                }

            }
        }

        [DataMember(Name = "N")]
        public string NomeDaUnidadeDeNegocio
        {
            get
            {
                return nomeDaUnidadeDeNegocio;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                bool flag = string.Equals(nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal);
                bool flag2 = flag;
                if (!flag2)
                {
                    nomeDaUnidadeDeNegocio = value;
                    localDeArmazenagem.ofp(ks.NomeDaUnidadeDeNegocio);
                }

            }
        }

        [DataMember(Name = "O")]
        public int? CodigoNuntec
        {
            get
            {
                return codigoNuntec;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                // As with IdUnidadeDeNegocio, null to null is silent, and any transition between
                // null and a number notifies.
                bool flag = codigoNuntec.Equals(value);
                bool flag2 = flag;
                if (!flag2)
                {
                    codigoNuntec = value;
                    localDeArmazenagem.ofp(ks.CodigoNuntec);
                }

            }
        }

        [DataMember(Name = "P")]
        public List<int> IdsUsuariosAutorizados
        {
            get
            {
                return idsUsuariosAutorizados;
            }

            set
            {
                LocalDeArmazenagemDTO localDeArmazenagem = this;
                // Reference equality means that adding to or removing from the current list in
                // place never passes through this setter, so no notification is raised for such
                // edits.
                bool flag = object.Equals(idsUsuariosAutorizados, value);
                bool flag2 = flag;
                if (!flag2)
                {
                    idsUsuariosAutorizados = value;
                    localDeArmazenagem.ofp(ks.IdsUsuariosAutorizados);
                }

            }
        }

        /// <summary>
        /// Each assignment goes through destino's setter, so destino raises a notification only for
        /// properties whose values actually differ. TimeStamp and IdsUsuariosAutorizados are
        /// assigned by reference, so after the copy both objects share the same array and list, and
        /// in-place edits on one are visible through the other. A null origem or destino throws
        /// NullReferenceException on the first line.
        /// </summary>
        public static void Copia(LocalDeArmazenagemDTO origem, LocalDeArmazenagemDTO destino)
		{
			destino.ArmazenaCombustivel = origem.ArmazenaCombustivel;
			destino.ArmazenaEmbalagens = origem.ArmazenaEmbalagens;
			destino.ArmazenaGraos = origem.ArmazenaGraos;
			destino.ArmazenaInsumos = origem.ArmazenaInsumos;
			destino.ArmazenaRacoes = origem.ArmazenaRacoes;
			destino.CalculaCustosDeArmazenagem = origem.CalculaCustosDeArmazenagem;
			destino.CodigoNuntec = origem.CodigoNuntec;
			destino.Id = origem.Id;
			destino.IdEmpresa = origem.IdEmpresa;
			destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
			destino.IdsUsuariosAutorizados = origem.IdsUsuariosAutorizados;
			destino.InscricaoEstadual = origem.InscricaoEstadual;
			destino.Nome = origem.Nome;
			destino.TimeStamp = origem.TimeStamp;
			destino.NomeDaEmpresa = origem.NomeDaEmpresa;
			destino.NomeDaUnidadeDeNegocio = origem.NomeDaUnidadeDeNegocio;
		}

		/// <summary>
		/// The new instance starts with default fields (0, false, null), and Copia then overwrites
		/// every property. The result is therefore a shallow copy that shares its timestamp array
		/// and user-id list with this object.
		/// </summary>
		public LocalDeArmazenagemDTO Clona()
		{
			LocalDeArmazenagemDTO destino = new LocalDeArmazenagemDTO();
			Copia(this, destino);
			return destino;
		}

		/// <summary>
		/// Two records are equal whenever their Id values match, regardless of every other
		/// property; for example, Id 7 named "A" and Id 7 named "B" compare equal. Passing null for
		/// either argument throws NullReferenceException.
		/// </summary>
		public bool Equals(LocalDeArmazenagemDTO localDeArmazenagem1, LocalDeArmazenagemDTO localDeArmazenagem2)
		{
			return localDeArmazenagem1.Id == localDeArmazenagem2.Id;
		}

		/// <summary>
		/// Returning Id keeps the hash consistent with Equals, since records with the same Id
		/// always land in the same bucket. With Distinct or a HashSet built on this comparer, a
		/// second record with Id 7 is discarded even if its other fields differ.
		/// </summary>
		public int GetHashCode(LocalDeArmazenagemDTO localDeArmazenagem)
		{
			return localDeArmazenagem.Id;
		}
	}
}
