using BradeNo.Entity;
using BradeNo.Persistance;
using BradeNo.Process.Encrypt;

namespace BradeNo.Process
{
    /// <summary>
    ///     Processamento dos usuários.
    /// <remarks>
    ///     Data: 07/04/2009 
    ///     
    ///     v. 1.0
    /// </remarks>
    /// </summary>
    public class ProcUser
    {
        /// <summary>
        /// Realiza o processo de autenticação.
        /// </summary>
        /// <param name="userLogin">Login do usuário.</param>
        /// <param name="password">Senha do usuário.</param>
        public EntUser AuthenticateUser(string userLogin, string password)
        {
            PerUser data = new PerUser();

            // The encrypted password is compared in its Base64 form, so the provider and key here
            // must match how stored passwords were produced. Changing either changes every result.
            Crypt crypt = new Crypt(CryptProvider.RC2);

            return data.AuthenticateUser(userLogin, crypt.Encrypt(password));
        }
    }
}
