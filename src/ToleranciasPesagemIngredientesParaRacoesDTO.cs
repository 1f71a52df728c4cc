/*
 * Holds a tolerance value for each named ingredient class, plus a log holding a user name and a
 * timestamp. Two read-only properties pick the medication class and the micro-ingredient class out
 * of Classes by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PropertyChanged;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ToleranciasPesagemIngredientesParaRacoesDTO
    {
        #region Properties.

        public List<ClasseDTO> Classes { get; set; }

        public LogDTO Log { get; set; }

        public ClasseDTO Medicamentos
        {
            // Recomputed on every read by a case-sensitive match on Nome. It returns null when no
            // class has that name, throws if Classes is null, and returns the first match if names
            // repeat.
            get { return Classes.FirstOrDefault(c => c.Nome == "Medicamentos"); }
        }

        public ClasseDTO MicroIngredientes
        {
            get { return Classes.FirstOrDefault(c => c.Nome == "Micro Ingredientes"); }
        }

        #endregion

        #region DTOs that form this class.

        #region ClasseDTO.

        public class ClasseDTO
        {
            public string Nome { get; set; }

            public decimal Tolerancia { get; set; }
        }

        #endregion

        #region LogDTO.

        public class LogDTO
        {
            public DateTime DataEHora
            {
                get { return _dataEHora; }
                set
                {
                    _dataEHora = value.ToUtc();
                }
            }
            private DateTime _dataEHora;

            public string NomeDoUsuario { get; set; }
        }

        #endregion

        #endregion
    }
}
