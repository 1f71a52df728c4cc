/*
 * Describes an activity schedule: a list of dates, a maximum activity duration, and a tree of
 * ItemDTO rows. Each row links to its parent through ItemMae and to its children through Itens.
 * Rows carry a list of ColunaDTO, each a date with a flag for an activity on it. IsReference on
 * the contracts makes the serializer write each object once and refer back to it, which lets the
 * parent and child links form cycles without endless recursion.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra;
using Infra.Type;


namespace DataTransfer.DTO
{
	[DataContract(IsReference = true)]
	public class AtividadesAgricolasDTO
	{
		private int duracaoMaximaDeAtividade;
		private List<DateTime> datas;
		private List<ItemDTO> itens;


		[DataMember]
		public int DuracaoMaximaDeAtividade
		{
			get
			{
				return duracaoMaximaDeAtividade;
			}
			set
			{
				duracaoMaximaDeAtividade = value;
			}
		}


		[DataMember]
		public List<DateTime> Datas
		{
			get
			{
				return datas;
			}
			set
			{
				datas = value;
			}
		}


		[DataMember]
		public List<ItemDTO> Itens
		{
			get
			{
				return itens;
			}
			set
			{
				itens = value;
			}
		}


		[DataContract(IsReference = true)]
		public class ItemDTO
		{
			private int nivel;
			private bool isVisible;
			private bool isCollapsed;
			/// <summary>
			/// These initializers run when an item is built in code; DataContractSerializer does
			/// not run constructors or initializers on reading, so after deserialization the fields
			/// hold what the stream carried.
			/// </summary>
			private State state = State.Persistent;
			private int duracao = 1;
			private int ordem;
			private int idLavoura;
			private int? idAtividade;
			private int? idAtividadeMae;
			private string descricao;
			private DateTime? dataInicio;
			private DateTime? dataTermino;
			private ItemDTO itemMae;
			/// <summary>
			/// Starts empty so children can be added at once; colunas has no initializer and stays
			/// null until assigned.
			/// </summary>
			private List<ItemDTO> itens = new List<ItemDTO>();
			private List<ColunaDTO> colunas;
			private int? idItemDeImobilizado;
			private string codigoDeFrotaDoItemDeImobilizado;
			private string nomeDoItemDeImobilizado;
			private int? idItemDeImobilizado2;
			private string codigoDeFrotaDoItemDeImobilizado2;
			private string nomeDoItemDeImobilizado2;
			private int? idOperador;
			private string nomeDoOperador;
			private bool recursoProprio;


			public ItemDTO()
			{
			}


			/// <summary>
			/// Sets only the parent link; the new item is not added to itemMae.Itens, so the caller
			/// must add it there to keep both directions in step.
			/// </summary>
			public ItemDTO(ItemDTO itemMae)
			{
				this.itemMae = itemMae;
			}


			[DataMember]
			public int Nivel
			{
				get
				{
					return nivel;
				}
				set
				{
					nivel = value;
				}
			}


			[DataMember]
			public bool IsCollapsed
			{
				get
				{
					return isCollapsed;
				}
				set
				{
					isCollapsed = value;
				}
			}


			[DataMember]
			public bool IsVisible
			{
				get
				{
					return isVisible;
				}
				set
				{
					isVisible = value;
				}
			}


			[DataMember]
			public State State
			{
				get
				{
					return state;
				}
				set
				{
					state = value;
				}
			}


			[DataMember]
			public int Duracao
			{
				get
				{
					return duracao;
				}
				set
				{
					duracao = value;
				}
			}


			[DataMember]
			public int Ordem
			{
				get
				{
					return ordem;
				}
				set
				{
					ordem = value;
				}
			}


			[DataMember]
			public int IdLavoura
			{
				get
				{
					return idLavoura;
				}
				set
				{
					idLavoura = value;
				}
			}


			[DataMember]
			public int? IdAtividade
			{
				get
				{
					return idAtividade;
				}
				set
				{
					idAtividade = value;
				}
			}


			[DataMember]
			public int? IdAtividadeMae
			{
				get
				{
					return idAtividadeMae;
				}
				set
				{
					idAtividadeMae = value;
				}
			}


			[DataMember]
			public string Descricao
			{
				get
				{
					return descricao;
				}
				set
				{
					descricao = value;
				}
			}


			[DataMember]
			public DateTime? DataInicio
			{
				get
				{
					return dataInicio;
				}
				set
				{
					dataInicio = value;
				}
			}


			[DataMember]
			public DateTime? DataTermino
			{
				get
				{
					return dataTermino;
				}
				set
				{
					dataTermino = value;
				}
			}


			/// <summary>
			/// Mirrors Descricao and the setter discards its value, which still gives the
			/// serializer a setter to call when reading the member back.
			/// </summary>
			[DataMember]
			public string Caption
			{
				get
				{
					return descricao;
				}
				set
				{
				}
			}


			[DataMember]
			public ItemDTO ItemMae
			{
				get
				{
					return itemMae;
				}
				set
				{
					itemMae = value;
				}
			}


			[DataMember]
			public List<ItemDTO> Itens
			{
				get
				{
					return itens;
				}
				set
				{
					itens = value;
				}
			}


			[DataMember]
			public List<ColunaDTO> Colunas
			{
				get
				{
					return colunas;
				}
				set
				{
					colunas = value;
				}
			}


			/// <summary>
			/// Not a data member, so it is recomputed from the ids on each side. True only when
			/// idLavoura is above zero and neither activity id is set: idLavoura 3 with both ids
			/// null gives true, while idLavoura 3 with IdAtividade 8 gives false, as does idLavoura
			/// 0.
			/// </summary>
			public bool IsLavoura
			{
				get
				{
					if (idLavoura > 0 && !IdAtividade.HasValue && !idAtividadeMae.HasValue)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}


			/// <summary>
			/// The members from here to NomeDoItemDeImobilizado2 form two parallel groups of id,
			/// code and name, the second marked by the suffix 2; each group is set independently.
			/// </summary>
			[DataMember]
			public int? IdItemDeImobilizado
			{
				get
				{
					return idItemDeImobilizado;
				}
				set
				{
					idItemDeImobilizado = value;
				}
			}


			[DataMember]
			public string CodigoDeFrotaDoItemDeImobilizado
			{
				get
				{
					return codigoDeFrotaDoItemDeImobilizado;
				}
				set
				{
					codigoDeFrotaDoItemDeImobilizado = value;
				}
			}


			[DataMember]
			public string NomeDoItemDeImobilizado
			{
				get
				{
					return nomeDoItemDeImobilizado;
				}
				set
				{
					nomeDoItemDeImobilizado = value;
				}
			}


			[DataMember]
			public int? IdItemDeImobilizado2
			{
				get
				{
					return idItemDeImobilizado2;
				}
				set
				{
					idItemDeImobilizado2 = value;
				}
			}


			[DataMember]
			public string CodigoDeFrotaDoItemDeImobilizado2
			{
				get
				{
					return codigoDeFrotaDoItemDeImobilizado2;
				}
				set
				{
					codigoDeFrotaDoItemDeImobilizado2 = value;
				}
			}


			[DataMember]
			public string NomeDoItemDeImobilizado2
			{
				get
				{
					return nomeDoItemDeImobilizado2;
				}
				set
				{
					nomeDoItemDeImobilizado2 = value;
				}
			}


			[DataMember]
			public int? IdOperador
			{
				get
				{
					return idOperador;
				}
				set
				{
					idOperador = value;
				}
			}


			[DataMember]
			public string NomeDoOperador
			{
				get
				{
					return nomeDoOperador;
				}
				set
				{
					nomeDoOperador = value;
				}
			}


			[DataMember]
			public bool RecursoProprio
			{
				get
				{
					return recursoProprio;
				}
				set
				{
					recursoProprio = value;
				}
			}
		}


		/// <summary>
		/// Pairs a date with the HasAtividade flag; rows hold these in Colunas.
		/// </summary>
		[DataContract(IsReference = true)]
		public class ColunaDTO
		{
			private DateTime data;
			private bool hasAtividade;


			[DataMember]
			public DateTime Data
			{
				get
				{
					return data;
				}
				set
				{
					data = value;
				}
			}


			[DataMember]
			public bool HasAtividade
			{
				get
				{
					return hasAtividade;
				}
				set
				{
					hasAtividade = value;
				}
			}
		}
	}
}
