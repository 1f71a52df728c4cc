 /*
  * Plain filter holder of texts, untyped lists and a date range with presence flags; no property
  * validates or notifies, and setters store values as given.
  */
 using System;
using System.Collections;

namespace DataTransfer.DTO
{
	public class FiltroTransacaoRealizadaDTO
	{
		private string tela;
		public string Tela
		{
			get{return tela;}
			set{tela = value;}
		}

		/// <summary>
		/// The lists start empty rather than null, but the setters accept null, and nothing keeps a
		/// list such as Telas in step with its singular counterpart such as Tela.
		/// </summary>
		private ArrayList telas = new ArrayList();
		public ArrayList Telas
		{
			get{return telas;}
			set{telas = value;}
		}

		private string nomeUsuario;
		public string NomeUsuario
		{
			get{return nomeUsuario;}
			set{nomeUsuario = value;}
		}

		private ArrayList usuarios = new ArrayList();
		public ArrayList Usuarios
		{
			get{return usuarios;}
			set{usuarios = value;}
		}

		private string transacao;
		public string Transacao
		{
			get{return transacao;}
			set{transacao = value;}
		}

		private ArrayList transacoes = new ArrayList();
		public ArrayList Transacoes
		{
			get{return transacoes;}
			set{transacoes = value;}
		}

		private DateTime dataInicial;
		public DateTime DataInicial
		{
			get{return dataInicial;}
			set{dataInicial = value;}
		}

		private DateTime dataFinal;
		public DateTime DataFinal
		{
			get{return dataFinal;}
			set{dataFinal = value;}
		}

		/// <summary>
		/// The flags are independent of the dates: setting DataInicial leaves HasDataInicial
		/// unchanged.
		/// </summary>
		private bool hasDataInicial;
		public bool HasDataInicial
		{
			get{return hasDataInicial;}
			set{hasDataInicial = value;}
		}

		private bool hasDataFinal;
		public bool HasDataFinal
		{
			get{return hasDataFinal;}
			set{hasDataFinal = value;}
		}

		public FiltroTransacaoRealizadaDTO()
		{

		}
	}
}
