/*
 * Matches the given login and password against T00_USER and returns an EntUser with that row's id
 * and name, or null when nothing matches, using the inherited sqlStatement, reader and
 * ExecuteReader.
 */
using System.Data.Common;
using BradeNo.Entity;
using BradeNo.Persistance.BasePersistance;
using MySql.Data.MySqlClient;

namespace BradeNo.Persistance
{
    public class PerUser:BasePersistance.BasePersistance
    {
        #region Metodos Usuario

        public EntUser AuthenticateUser(string userLogin, string password)
        {
            EntUser user = null;
            try
            {
                // Null inputs become empty strings before escaping.
                sqlStatement = @"
                SELECT
                    T00_ID_USUARIO,
                    T00_NAME
                FROM T00_USER
                WHERE T00_LOGIN = '" + MySqlHelper.EscapeString(userLogin ?? string.Empty) + @"'
                AND T00_PASSWORD = '" + MySqlHelper.EscapeString(password ?? string.Empty) + @"'";

                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // Only the first matching row is read; any further matches are ignored.
                    reader.Read();
                    user = new EntUser();
                    user.ID = MinValueInt(reader["T00_ID_USUARIO"]);
                    user.UserName = MinValueString(reader["T00_NAME"]);
                }
            }
            finally
            {
                // Runs even if reading throws, so the shared reader is closed.
                if(reader!= null)
                    reader.Close();
            }
            return user;
        }

        #endregion
    }
}
