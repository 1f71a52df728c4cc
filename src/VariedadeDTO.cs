using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe que represena uma variedade de cultura
    /// </summary>
    public class VariedadeDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Evento disparado quando uma propriedade é alterada.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Id da Variedade.
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Time stamp da Variedade.
        /// </summary>
        public Byte[] TimeStamp { get; set; }

        /// <summary>
        /// Nome da Variedade.
        /// </summary>
        public String Nome { get; set; }

        /// <summary>
        /// Id da Cultura.
        /// </summary>
        public Int32 IdCultura { get; set; }

        /// <summary>
        /// Nome da Cultura.
        /// </summary>
        public String NomeDaCultura { get; set; }

        /// <summary>
        /// Indica se está ativa.
        /// </summary>
        public bool Ativo { get; set; }

        /// <summary>
        /// Ciclo da variedade.
        /// </summary>
        public Int32 Ciclo { get; set; }

        /// <summary>
        /// Indica a cor para colocar na iluminação do mapa.
        /// </summary>
        public string Cor { get; set; }

        /// <summary>
        /// Devolve um String indicando se a variedade está ativa.
        /// </summary>
        public string IsAtivaString
        {
            get
            {
                // This reads from Ativo, but the class raises no PropertyChanged for it by hand,
                // so a bound view refreshes this text only if notification is raised for it
                // elsewhere.
                if (Ativo)
                    return "Sim";
                // The text is fixed Portuguese and does not follow the current culture.
                return "Não";
            }
        }

        /// <summary>
        /// Método que copia os dados de uma Variedade para outra.
        /// </summary>
        /// <param name="origem"></param>
        /// <param name="destino"></param>
        public static void Copia(VariedadeDTO origem, VariedadeDTO destino)
        {
            // All fields are assigned, including Id and TimeStamp, so destino becomes the same
            // record as origem, not a new one.
            destino.Ativo = origem.Ativo;
            destino.Ciclo = origem.Ciclo;
            destino.Cor = origem.Cor;
            destino.Id = origem.Id;
            destino.IdCultura = origem.IdCultura;
            destino.Nome = origem.Nome;
            destino.NomeDaCultura = origem.NomeDaCultura;
            // TimeStamp is shared by reference between the two objects.
            destino.TimeStamp = origem.TimeStamp;
        }

        /// <summary>
        /// Método que clona os dados de uma Variedade para uma outra Variedade.
        /// </summary>
        /// <returns></returns>
        public VariedadeDTO Clona()
        {
            // Clona builds on Copia, so it only carries the members that Copia lists, and the new
            // object shares the TimeStamp array.
            VariedadeDTO destino = new VariedadeDTO();
            VariedadeDTO.Copia(this, destino);
            return destino;
        }
    }
}
