/*
 * Keeps a budget account tree plus a lookup from account id to account, which is built on first
 * use from the top-level list and its nested Contas lists. Assigning a new top-level list clears
 * the lookup, so the next query rebuilds it. AdicionaConta updates the lookup and the tree
 * together. Queries return the tree's own account objects and lists, not copies, so changes made
 * through them alter the hierarchy.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataTransfer.DTO;

namespace DataTransfer.Proxy
{
    public class HierarquiaDeContasDoBudgetDTO : DTOBase
    {
        /// <summary>
        /// Contract and member names are short codes with an empty namespace. With EmitDefaultValue
        /// false, zero ints, null strings and a null child list are omitted when serialized.
        /// </summary>
        [DataContract(Name = "DC198", Namespace = "")]
		public class Conta
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int? IdContaMae { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int Grau { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public int Ordem { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public string Natureza { get; set; }

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public string BaseDeCalculo { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public string Competencia { get; set; }

			/// <summary>
			/// Child accounts. May be null; ListaContasSubordinadas and montaDicionario check for
			/// that, and AdicionaConta starts the list.
			/// </summary>
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public List<Conta> Contas { get; set; }
		}

		Dictionary<int, Conta> contasDic;
        /// <summary>
        /// The lookup is lazy: the first read builds it with montaDicionario, and later reads reuse
        /// it until Contas is replaced.
        /// </summary>
        Dictionary<int, Conta> ContasDic
        {
            get
            {
                if (contasDic != null)
                {
                    return contasDic;
                }
                this.montaDicionario();
                return this.contasDic;
            }
        }
        List<Conta> contas;
        public List<Conta> Contas
        {
            get
            {
                return this.contas;
            }
            set
            {
                HierarquiaDeContasDoBudgetDTO layoutContasProxy = this;
                // Object.Equals compares list references here, so reassigning the same list
                // returns early and keeps the old lookup even if the list was changed in place.
                if (Equals(this.contas, value))
                {
                    return;
                }
                this.contas = value;
                // Dropping the cache makes the next ContasDic read rebuild it from the new list.
                this.contasDic = null;
                layoutContasProxy.OnPropertyChanged(PropertyChangedEventArgsCache.ContasDic);
                layoutContasProxy.OnPropertyChanged(PropertyChangedEventArgsCache.ContasAnaliticas);
                layoutContasProxy.OnPropertyChanged(PropertyChangedEventArgsCache.Contas);
            }
        }

        /// <summary>
        /// Collects the accounts four levels down and builds a new list on each call. For example,
        /// with A holding B, B holding C, and C holding D1 and D2, the result is [D1, D2].
        /// </summary>
        public List<Conta> ContasAnaliticas
        {
            get
            {
                List<Conta> result = new List<Conta>();
                foreach (Conta c in this.Contas)
                {
                    foreach (Conta c2 in c.Contas)
                    {
                        foreach (Conta c3 in c2.Contas)
                        {
                            result.AddRange(c3.Contas);
                        }
                    }
                }
                return result;
            }
        }
        public Conta ConsultaConta(int idConta)
        {
            if (!ContasDic.ContainsKey(idConta))
            {
                return null;
            }
            return ContasDic[idConta];
        }
        /// <summary>
        /// An account without a parent gets the top-level list itself. A null result means the id,
        /// or its parent, is not in the lookup.
        /// </summary>
        public List<Conta> ListaContasIrmas(int idConta)
        {
            Conta conta = ConsultaConta(idConta);
            if (conta == null)
            {
                return null;
            }
            if (conta.IdContaMae == null)
            {
                return Contas;
            }
            Conta contaMae = ConsultaConta((int)conta.IdContaMae);
            if (contaMae == null)
            {
                return null;
            }
            return contaMae.Contas;
        }
        /// <summary>
        /// Walks depth-first in pre-order and leaves conta itself out. For example, with children
        /// C1 (holding D) and C2, the result is [C1, D, C2].
        /// </summary>
        public List<Conta> ListaContasSubordinadas(Conta conta)
        {
            List<Conta> result = new List<Conta>();
            if (conta.Contas == null)
            {
                return result;
            }
            foreach (Conta x in conta.Contas)
            {
                result.Add(x);
                result.AddRange(ListaContasSubordinadas(x));
            }
            return result;
        }
        /// <summary>
        /// A null parent adds at the top level. The id must not already be in the lookup, or Add
        /// throws before the tree is changed.
        /// </summary>
        public void AdicionaConta(Conta contaMae, Conta conta)
        {
            ContasDic.Add(conta.Id, conta);
            if (contaMae == null)
            {
                // Adds to the list the Contas property returns, so that list must already be
                // assigned.
                this.Contas.Add(conta);
            }
            else
            {
                contaMae.Contas = contaMae.Contas ?? new List<Conta>();
                contaMae.Contas.Add(conta);
            }
        }
		/// <summary>
		/// Indexes four levels only, so ConsultaConta does not find deeper accounts. A repeated id
		/// makes Add throw.
		/// </summary>
		private void montaDicionario()
		{
			contasDic = new Dictionary<int, Conta>();
			foreach (Conta c1 in contas)
			{
				contasDic.Add(c1.Id, c1);
				if (c1.Contas != null)
				{
					foreach (Conta c2 in c1.Contas)
					{
						contasDic.Add(c2.Id, c2);
						if (c2.Contas != null)
						{
							foreach (Conta c3 in c2.Contas)
							{
								contasDic.Add(c3.Id, c3);
								if (c3.Contas != null)
								{
									foreach (Conta c4 in c3.Contas)
									{
										contasDic.Add(c4.Id, c4);
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
