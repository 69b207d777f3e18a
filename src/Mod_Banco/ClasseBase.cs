namespace dllUtilPeldazo.Mod_Banco
{
    /// <summary>
    /// Base of the classes that read the database: each names its table and key, and runs its SQL
    /// through CN.
    /// </summary>
    public abstract class ClasseBase
    {
        protected string _Tabela;
        protected string _CampoPK;
        protected Conexao CN;

        #region Construtor
        public ClasseBase()
        {
            DefinirTabelaECampoPK();
            CN = new Conexao();
        }
        #endregion

        #region Definir Tabela e campo PK
        public abstract void DefinirTabelaECampoPK();
        #endregion
    }
}
