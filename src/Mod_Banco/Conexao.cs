using System.Data;
using MySqlConnector;

namespace dllUtilPeldazo.Mod_Banco
{
    /// <summary>
    /// Runs SQL on the MariaDB/MySQL database.
    /// </summary>
    public class Conexao
    {
        // Points at the database that banco.sh prepares; a caller may set another before querying.
        public static string StringConexao = "Server=localhost;Database=peldazo;User ID=peldazo;Password=peldazo";

        #region Executar Query
        public void ExecutarQuery(string pSql, ref DataTable pDT)
        {
            // Fill opens and closes the connection itself and adds the rows to pDT.
            using (MySqlConnection con = new MySqlConnection(StringConexao))
            using (MySqlDataAdapter da = new MySqlDataAdapter(pSql, con))
            {
                da.Fill(pDT);
            }
        }
        #endregion
    }
}
