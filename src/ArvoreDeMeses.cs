/*
 * Holds a year-to-months index for serialization: Anos maps each year to a TAno, whose Meses
 * records month numbers as both key and value. AddAno adds to Anos directly, so Anos must be
 * assigned first; AddAno and AddMes both throw on a key that already exists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC130")]
    public class ArvoreDeMeses : DTOBase
    {
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        Dictionary<int, TAno> anos;
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Dictionary<int, TAno> Anos
        {
            get
            {
                return this.anos;
            }
            set
            {
                // Dictionaries compare by reference, so assigning a new dictionary with the same
                // contents still notifies. Adding through AddAno notifies nothing.
                if (Equals(this.anos, value)) {
                    return;
                }
                this.anos = value;
                this.ofp(ks.Anos);
            }
        }
        public TAno AddAno(int ano)
        {
            var _ano = new TAno { Ano = ano, Meses = new Dictionary<int, int>() };
            this.Anos.Add(ano, _ano);
            return _ano;
        }

        [DataContract(Name = "DC131")]
        public class TAno
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Ano { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Dictionary<int, int> Meses { get; set; }
            public int AddMes(int mes)
            {
                this.Meses.Add(mes, mes);
                return mes;
            }
        }
    }
}
