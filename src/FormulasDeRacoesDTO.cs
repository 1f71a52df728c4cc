/*
 * Wraps a list of formula records, each tying a product id to a version with optional activation
 * and inactivation dates and display names for the product and the user. Nothing here raises
 * change notifications, and the two dates are the only normalized members.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class FormulasDeRacoesDTO
    {
        public List<FormulaDTO> Formulas { get; set; }

        #region Constructors
        public FormulasDeRacoesDTO() { }
        #endregion

        public class FormulaDTO
        {
            public int Id { get; set; }
            public int IdProduto { get; set; }
            public int Versao { get; set; }
            public DateTime? DataDaAtivacao
            {
                get => dataDaAtivacao;
                set
                {
                    // A null date is stored as null without calling ToUtc, and only a present
                    // value is normalized.
                    dataDaAtivacao = value?.ToUtc();
                }
            }
            private DateTime? dataDaAtivacao;
            public DateTime? DataDaInativacao
            {
                get => dataDaInativacao;
                set
                {
                    dataDaInativacao = value?.ToUtc();
                }
            }
            private DateTime? dataDaInativacao;
            public string NomeDoProduto { get; set; }
            public string NomeDoUsuario { get; set; }
        }
    }
}
