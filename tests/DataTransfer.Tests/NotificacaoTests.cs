using System.Collections.Generic;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	public class NotificacaoTests
	{
		static List<string> Observa(System.ComponentModel.INotifyPropertyChanged dto)
		{
			var nomes = new List<string>();
			dto.PropertyChanged += (s, e) => nomes.Add(e.PropertyName);
			return nomes;
		}

		[Fact]
		public void SetterEscritoAMaoNotificaUmaVezEIgualNaoNotifica()
		{
			var unidade = new UnidadeDeMedidaDTO();
			var nomes = Observa(unidade);
			unidade.Abreviatura = "KG";
			unidade.Abreviatura = "KG";
			Assert.Equal(new[] { "Abreviatura" }, nomes);
		}
	}
}
