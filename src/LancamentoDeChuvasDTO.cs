/*
 * Carries a rainfall posting for one farm on one date, with one Item per rain gauge holding the
 * measured value. The outer DTO and every Item derive from DTOBase and follow the same setter
 * pattern: skip when unchanged, store, then call OnPropertyChanged with the matching Propriedade
 * constant. Valida runs over Itens, checks every gauge value and reports all failures in one
 * exception.
 */
using Constants;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// DTO para o Lançamento de Chuvas
    /// </summary>
    public class LancamentoDeChuvasDTO : DTOBase
    {
        private DateTime data;
        public DateTime Data
        {
            get { return data; }
            set
            {
                // The comparison runs on the incoming value before its Kind is changed. DateTime
                // equality ignores Kind, so it still matches the stored UTC-labelled value by
                // ticks.
                if (data == value) { return; }
                // Only the Kind label becomes UTC; the clock value is kept as given.
                this.data = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(Propriedade.Data);
            }
        }
        private int idFazenda;
        public int IdFazenda
        {
            get { return idFazenda; }
            set
            {
                if (idFazenda == value) { return; }
                this.idFazenda = value;
                this.OnPropertyChanged(Propriedade.IdFazenda);
            }
        }
        private List<Item> itens;
        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // This is a reference comparison on the list, so only assigning a different list
                // instance raises the notification.
                if (Object.Equals(this.itens, value)) { return; }
                this.itens = value;
                this.OnPropertyChanged(Propriedade.Itens);
            }
        }
        private string nomeDaFazenda;
        public string NomeDaFazenda
        {
            get { return nomeDaFazenda; }
            set
            {
                if (string.Equals(this.nomeDaFazenda, value, StringComparison.Ordinal)) { return; }
                this.nomeDaFazenda = value;
                this.OnPropertyChanged(Propriedade.NomeDaFazenda);
            }
        }

        /// <summary>
        /// Collects every offending gauge before failing. With values -1, 120 and 301, two lines
        /// are appended and a single Exception carrying both is thrown; if none fail, the method
        /// returns normally.
        /// </summary>
        public void Valida()
        {
            var mensagens = new StringBuilder();
            foreach (var i in this.Itens)
            {
                // The accepted range is 0 to 300 inclusive. A null Valor passes, because lifted
                // comparisons with null are false.
                if (i.Valor < 0 || i.Valor > 300)
                {
                    mensagens.AppendLine(string.Format("Valor fora de faixa para o pluviômetro {0}!", i.NomeDoPluviometro));
                }
            }
            if (mensagens.Length > 0)
            {
                throw new Exception(mensagens.ToString());
            }
        }

        /// <summary>
        /// Each gauge row has its own change notification because it derives from DTOBase; its data
        /// contract member names are single letters used on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Namespace = "", Name = "DC144")]
        public class Item : DTOBase
        {
            private int id;
            private byte[] timeStamp;
            private int idPluviometro;
            private int? valor;
            private string nomeDoPluviometro;

            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return id; }
                set
                {
                    if (id == value) { return; }
                    this.id = value;
                    this.OnPropertyChanged(Propriedade.Id);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get { return timeStamp; }
                set
                {
                    // Arrays compare by reference here, so a new array with the same bytes counts
                    // as a change.
                    if (Object.Equals(this.timeStamp, value)) { return; }
                    this.timeStamp = value;
                    this.OnPropertyChanged(Propriedade.TimeStamp);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdPluviometro
            {
                get { return idPluviometro; }
                set
                {
                    if (idPluviometro == value) { return; }
                    this.idPluviometro = value;
                    this.OnPropertyChanged(Propriedade.IdPluviometro);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "D", EmitDefaultValue = false)]
            public int? Valor
            {
                get { return valor; }
                set
                {
                    // This is a nullable comparison: clearing a value to null is a change, while
                    // null to null is not.
                    if (this.valor == value) { return; }
                    this.valor = value;
                    this.OnPropertyChanged(Propriedade.Valor);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoPluviometro
            {
                get { return nomeDoPluviometro; }
                set
                {
                    if (string.Equals(this.nomeDoPluviometro, value, StringComparison.Ordinal)) { return; }
                    this.nomeDoPluviometro = value;
                    this.OnPropertyChanged(Propriedade.NomeDoPluviometro);
                }
            }
        }
    }

}
