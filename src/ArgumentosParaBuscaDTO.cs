/*
 * Pairs a search field (Campo) with its typed content (Conteudo) and raises PropertyChanged on
 * real changes, including for the two properties derived from Conteudo. Valida checks the pair in
 * two stages and throws one Exception whose message joins every problem found in that stage.
 */
using System;
using System.ComponentModel;
using System.Text;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ArgumentosParaBuscaDTO : INotifyPropertyChanged
    {
        private CampoDeBuscaVO campo;
        private string conteudo;

        /// <summary>
        /// Keeps the event's backing delegate out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public CampoDeBuscaVO Campo
        {
            get { return campo; }
            set
            {
                if (campo == value) return;
                campo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Campo"));
            }
        }

        public string Conteudo
        {
            get { return conteudo; }
            set
            {
                // Ordinal comparison, so a change only in letter case still notifies.
                if (String.Equals(conteudo, value, StringComparison.Ordinal)) return;
                conteudo = value;
                // The derived properties read Conteudo, so they are announced as well, after the
                // field is stored.
                OnPropertyChanged(new PropertyChangedEventArgs("ConteudoEmMaiusculas"));
                OnPropertyChanged(new PropertyChangedEventArgs("ConteudoAsNullableInt"));
                OnPropertyChanged(new PropertyChangedEventArgs("Conteudo"));
            }
        }

        /// <summary>
        /// Needs Conteudo non-null, as Trim is called on it directly; " abc " gives "ABC".
        /// </summary>
        public string ConteudoEmMaiusculas { get { return Conteudo.Trim().ToUpper(); } }

        public int? ConteudoAsNullableInt
        {
            get
            {
                // Any exception from ToNulableInt becomes null, so callers only see a value or
                // null.
                try
                {
                    return Conteudo.ToNulableInt();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public ArgumentosParaBuscaDTO()
        {
        }

        public ArgumentosParaBuscaDTO(CampoDeBuscaVO campo, string conteudo)
        {
            Campo = campo;
            Conteudo = conteudo;
        }

        public void Valida()
        {
			var mensagemDeErro = new StringBuilder();


			if (Campo == null)
			{
				mensagemDeErro.AppendLine("Campo não informado!");
			}
			if (string.IsNullOrEmpty(Conteudo) || Conteudo.Trim().Length == 0)
			{
				mensagemDeErro.AppendLine("Conteúdo não informado!");
			}
			if (mensagemDeErro.Length > 0)
			{
				throw new Exception(mensagemDeErro.ToString());
			}


			// Reached only when Campo and Conteudo are both set. Example: Tipo "Texto" with " ab "
			// trims to 2 characters and fails.
			if (Campo.Tipo == "Texto")
			{
				if (Conteudo.Trim().Length < 3)
				{
					mensagemDeErro.AppendLine("Informe no mínimo 3 caracteres!");
				}
			}
			if (Campo.Tipo == "Inteiro")
			{
				if (!ConteudoAsNullableInt.HasValue)
				{
					mensagemDeErro.AppendLine("O conteúdo deve ser um número inteiro e maior que zero!");
				}
			}
			if (mensagemDeErro.Length > 0)
			{
				throw new Exception(mensagemDeErro.ToString());
			}
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the delegate so an unsubscribe between the check and the call cannot leave it
            // null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
