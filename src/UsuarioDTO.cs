using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe que transfere dados dos usuários.
    /// </summary>
    [DataContract(Name = "DC183", Namespace = "")]
    public class UsuarioDTO : DTOBase, IEqualityComparer<UsuarioDTO>
    {
        /// <summary>
        /// Id do usuário
        /// </summary>
        [DataMember(Name = "A")]
        public int Id { get; set; }

        /// <summary>
        /// Timestamp do usuário
        /// </summary>
        [DataMember(Name = "B")]
        public Byte[] TimeStamp { get; set; }

        /// <summary>
        /// Nome do usuário
        /// </summary>
        [DataMember(Name = "C")]
        public String Nome { get; set; }

        /// <summary>
        /// Id do Perfil
        /// </summary>
        [DataMember(Name = "D")]
        public Int32 IdPerfil { get; set; }

        /// <summary>
        /// Nome do Perfil
        /// </summary>
        [DataMember(Name = "E")]
        public String NomeDoPerfil { get; set; }

        /// <summary>
        /// Estado do usuario, esta ativo?
        /// </summary>
        [DataMember(Name = "F")]
        public Boolean Ativo { get; set; }

        /// <summary>
        /// Endereço de e-mail.
        /// </summary>
        [DataMember(Name = "G")]
        public String Email { get; set; }

        /// <summary>
        /// Senha.
        /// </summary>
        [DataMember(Name = "H")]
        public String Senha { get; set; }

        /// <summary>
        /// Id do usuário gestor
        /// </summary>
        [DataMember(Name = "I")]
        public Int32? IdUsuarioGestor { get; set; }

        /// <summary>
        /// Nome do Usuário Gestor.
        /// </summary>
        [DataMember(Name = "J")]
        public String NomeDoUsuarioGestor { get; set; }

        /// <summary>
        /// Valor da alçada de compras
        /// </summary>
        [DataMember(Name = "K")]
        public Decimal ValorAlcadaCompras { get; set; }

        /// <summary>
        /// Método que faz a copia de um usuário para outro.
        /// </summary>
        /// <param name="origem"></param>
        /// <param name="destino"></param>
        public static void Copia(UsuarioDTO origem, UsuarioDTO destino)
        {
            // Every member is assigned, including Id and TimeStamp, so destino takes on the
            // identity and concurrency stamp of origem. A member added to the class must also be
            // added here, or copies drop it silently.
            destino.Ativo = origem.Ativo;
            destino.Email = origem.Email;
            destino.Id = origem.Id;
            destino.IdPerfil = origem.IdPerfil;
            destino.IdUsuarioGestor = origem.IdUsuarioGestor;
            destino.Nome = origem.Nome;
            destino.NomeDoPerfil = origem.NomeDoPerfil;
            destino.NomeDoUsuarioGestor = origem.NomeDoUsuarioGestor;
            destino.Senha = origem.Senha;
            // The array reference is shared, not duplicated; changing a byte through one object
            // changes it in the other.
            destino.TimeStamp = origem.TimeStamp;
            destino.ValorAlcadaCompras = origem.ValorAlcadaCompras;
        }

        /// <summary>
        /// Método que indica se o dois Usuários são iguais.
        /// </summary>
        /// <param name="usuario1"></param>
        /// <param name="usuario2"></param>
        /// <returns></returns>
        public Boolean Equals(UsuarioDTO usuario1, UsuarioDTO usuario2)
        {
            // Equality here rests on Id alone, so two users with the same Id but different names,
            // profiles or limits are treated as the same, for example by Distinct. A null argument
            // throws.
            return usuario1.Id == usuario2.Id;
        }

        /// <summary>
        /// Método que obtém Hash Code do Usuário.
        /// </summary>
        /// <param name="usuario"></param>
        /// <returns></returns>
        public int GetHashCode(UsuarioDTO usuario)
        {
            // This must stay consistent with Equals: both use only Id, so equal users always land
            // in the same hash bucket.
            return usuario.Id.GetHashCode();
        }
    }
}
