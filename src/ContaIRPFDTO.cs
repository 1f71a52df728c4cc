/*
 * A data-contract account record that carries its fields through serialization and tells bound
 * listeners when any of them change. Each setter compares the new value with the stored one and
 * returns early when they are equal. Otherwise it stores the value and raises PropertyChanged
 * through OnPropertyChanged. The flags IsAtivo, IsPassivo, IsDespesa, IsReceita and IsResultado
 * are computed from Classificacao and GrupoDoDRE, so the setters of those two also raise events
 * for the flags that read them. Copia assigns every stored property from one instance to another
 * through these setters, and Clona builds a new instance with it.
 */
using System;
using Infra.TypeExtension;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Linq.Mapping;


namespace DataTransfer.DTO
{
	/// <summary>
	/// The contract has an empty namespace, and its members use single-letter names, so the
	/// serialized shape depends on these letters and not on the property names; changing any letter
	/// changes what peers must send and expect.
	/// </summary>
	[DataContract(Namespace="", Name="DC169")]
	public class ContaIRPFDTO : INotifyPropertyChanged
	{
		private int id;

		private byte[] timeStamp;

		private int codigoReduzido;

		private int? idContaMae;

		private string nomeDaContaMae;

		private string classificacaoDaContaMae;

		private string natureza;

		private string nome;

		private int sequenciaClassificacao;

		private int grau;

		private bool ativa;

		private string grupoDoDRE;

		private int digitosDoGrau;

		private string classificacao;

		private string classificacaoDestino;

		private bool isChecked;

		/// <summary>
		/// The event is not a DataMember, so subscribers never travel with the data contract;
		/// NonSerialized also keeps the delegate field out of serializers that honour that
		/// attribute.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[DataMember(Name="A")]
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (id == value)
				{
					return;
				}
				id = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
			}
		}

		[DataMember(Name="B")]
		public byte[] TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				// object.Equals on two arrays compares references, so assigning a different array
				// with identical bytes still counts as a change and raises the event.
				if (object.Equals((object)timeStamp, (object)value))
				{
					return;
				}
				timeStamp = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
			}
		}

		[DataMember(Name="C")]
		public int CodigoReduzido
		{
			get
			{
				return codigoReduzido;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (codigoReduzido == value)
				{
					return;
				}
				codigoReduzido = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoReduzido)));
			}
		}

		[DataMember(Name="D")]
		public int? IdContaMae
		{
			get
			{
				return idContaMae;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				// Nullable.Equals treats two nulls as equal and a null against any value as
				// different, so going from null to 0 raises the event.
				if (System.Nullable.Equals<int>(idContaMae, value))
				{
					return;
				}
				idContaMae = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaMae)));
			}
		}

		[DataMember(Name="E")]
		public string NomeDaContaMae
		{
			get
			{
				return nomeDaContaMae;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				// The comparison is ordinal and case-sensitive, and null differs from the empty
				// string, so "abc" to "ABC" or null to "" both raise the event.
				if (string.Equals(nomeDaContaMae, value, StringComparison.Ordinal))
				{
					return;
				}
				nomeDaContaMae = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaContaMae)));
			}
		}

		[DataMember(Name="F")]
		public string ClassificacaoDaContaMae
		{
			get
			{
				return classificacaoDaContaMae;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(classificacaoDaContaMae, value, StringComparison.Ordinal))
				{
					return;
				}
				classificacaoDaContaMae = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ClassificacaoDaContaMae)));
			}
		}

		[DataMember(Name="G")]
		public string Natureza
		{
			get
			{
				return natureza;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(natureza, value, StringComparison.Ordinal))
				{
					return;
				}
				natureza = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Natureza)));
			}
		}

		[DataMember(Name="H")]
		public string Nome
		{
			get
			{
				return nome;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(nome, value, StringComparison.Ordinal))
				{
					return;
				}
				nome = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
			}
		}

		[DataMember(Name="I")]
		public int SequenciaClassificacao
		{
			get
			{
				return sequenciaClassificacao;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (sequenciaClassificacao == value)
				{
					return;
				}
				sequenciaClassificacao = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SequenciaClassificacao)));
			}
		}

		[DataMember(Name="J")]
		public int Grau
		{
			get
			{
				return grau;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (grau == value)
				{
					return;
				}
				grau = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Grau)));
			}
		}

		[DataMember(Name="K")]
		public bool Ativa
		{
			get
			{
				return ativa;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (ativa == value)
				{
					return;
				}
				ativa = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ativa)));
			}
		}

		[DataMember(Name="L")]
		public string GrupoDoDRE
		{
			get
			{
				return grupoDoDRE;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(grupoDoDRE, value, StringComparison.Ordinal))
				{
					return;
				}
				grupoDoDRE = value;
				// IsDespesa, IsReceita and IsResultado are computed from GrupoDoDRE and have no
				// setters of their own. These extra notifications are the only way a binding to
				// those flags learns that their value may have changed.
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsDespesa)));
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsResultado)));
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsReceita)));
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GrupoDoDRE)));
			}
		}

		[DataMember(Name="N")]
		public int DigitosDoGrau
		{
			get
			{
				return digitosDoGrau;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (digitosDoGrau == value)
				{
					return;
				}
				digitosDoGrau = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DigitosDoGrau)));
			}
		}

		[DataMember(Name="O")]
		public string Classificacao
		{
			get
			{
				return classificacao;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(classificacao, value, StringComparison.Ordinal))
				{
					return;
				}
				classificacao = value;
				// IsAtivo and IsPassivo read Classificacao, so they are announced here; without
				// this, views bound to them would keep stale values.
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtivo)));
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPassivo)));
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Classificacao)));
			}
		}

		[DataMember(Name="P")]
		public string ClassificacaoDestino
		{
			get
			{
				return classificacaoDestino;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (string.Equals(classificacaoDestino, value, StringComparison.Ordinal))
				{
					return;
				}
				classificacaoDestino = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ClassificacaoDestino)));
			}
		}

		[DataMember(Name="Q")]
		public bool IsChecked
		{
			get
			{
				return isChecked;
			}
			set
			{
				ContaIRPFDTO contaIRPFDTO = this;
				if (isChecked == value)
				{
					return;
				}
				isChecked = value;
				contaIRPFDTO.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsChecked)));
			}
		}

		public bool IsAtivo
		{
			get
			{
				// A null or empty classification yields false without calling Left; otherwise the
				// result of Left(1) must equal "1".
				if (!string.IsNullOrEmpty(Classificacao))
				{
					return Classificacao.Left(1) == "1";
				}
				return false;
			}
		}

		public bool IsPassivo
		{
			get
			{
				if (!string.IsNullOrEmpty(Classificacao))
				{
					return Classificacao.Left(1) == "2";
				}
				return false;
			}
		}

		public bool IsDespesa
		{
			get
			{
				// Exact, case-sensitive match: "Despesas" or null gives false.
				return GrupoDoDRE == "DESPESAS";
			}
		}

		public bool IsReceita
		{
			get
			{
				return GrupoDoDRE == "RECEITAS";
			}
		}

		public bool IsResultado
		{
			get
			{
				// True for a group of "RECEITAS" or "DESPESAS"; any other group, null included,
				// gives false.
				if (!IsReceita)
				{
					return IsDespesa;
				}
				return true;
			}
		}

		public ContaIRPFDTO()
		{
		}

		/// <summary>
		/// Every assignment goes through a setter, so destino raises PropertyChanged only for
		/// values that differ, plus the dependent flag events when Classificacao or GrupoDoDRE
		/// change. TimeStamp receives the same array reference, so both objects share one byte
		/// array. A null origem or destino throws NullReferenceException at the first line, and
		/// destino keeps its own subscribers.
		/// </summary>
		public static void Copia(ContaIRPFDTO origem, ContaIRPFDTO destino)
		{
			destino.Ativa = origem.Ativa;
			destino.Classificacao = origem.Classificacao;
			destino.ClassificacaoDestino = origem.ClassificacaoDestino;
			destino.CodigoReduzido = origem.CodigoReduzido;
			destino.GrupoDoDRE = origem.GrupoDoDRE;
			destino.DigitosDoGrau = origem.DigitosDoGrau;
			destino.Grau = origem.Grau;
			destino.Id = origem.Id;
			destino.IdContaMae = origem.IdContaMae;
			destino.ClassificacaoDaContaMae = origem.ClassificacaoDaContaMae;
			destino.NomeDaContaMae = origem.NomeDaContaMae;
			destino.IsChecked = origem.IsChecked;
			destino.Natureza = origem.Natureza;
			destino.Nome = origem.Nome;
			destino.SequenciaClassificacao = origem.SequenciaClassificacao;
			destino.TimeStamp = origem.TimeStamp;
		}

		/// <summary>
		/// The new instance has no subscribers yet, so the events raised while Copia fills it reach
		/// nobody. Its TimeStamp array is shared with this object, so changing bytes in place
		/// affects both.
		/// </summary>
		public ContaIRPFDTO Clona()
		{
			ContaIRPFDTO nim = new ContaIRPFDTO();
			ContaIRPFDTO.Copia(this, nim);
			return nim;
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Reading the delegate into a local once means that a subscriber leaving between the
			// null check and the call cannot turn the call into a null dereference.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
