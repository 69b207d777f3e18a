/*
 * Each public method builds one SELECT for a combo-box lookup list, fixed or filtered by its
 * arguments, and hands it with the caller's DataTable, passed by reference, to CN.ExecutarQuery
 * from ClasseBase. No state is kept between calls, and most methods first replace pDT with a new
 * DataTable.
 */
using System.Data;
using dllUtilPeldazo.Mod_Banco;
using System.Data.SqlClient;

namespace dllUtilPeldazo
{
    class Util_DB : ClasseBase
    {
        #region Definir Tabela e campo PK
        /// <summary>
        /// The class queries several tables directly, so the inherited table and key names are set
        /// to placeholders.
        /// </summary>
        public override void DefinirTabelaECampoPK()
        {
            _Tabela = "NaoTemTabela";
            _CampoPK = "NaoTemCodigo";
        }
        #endregion

        #region Retornar Cor para Combo
        public void RetornarCoresParaCombo(ref DataTable pDT, int pProduto = 0)
        {
            string sql = "";
            // Zero or a negative pProduto lists every color; a positive value, e.g. 7, adds WHERE
            // pct_produto_IN = 7 so only colors linked to that product remain. GROUP BY on the
            // description collapses colors that share a description into one row.
            if (pProduto > 0)
            {
                sql = "SELECT cor_codigo_IN,cor_descricao_VC FROM cor left JOIN  produtocortamanho on pct_cor_IN  = cor_codigo_IN ";
                sql += " WHERE pct_produto_IN  = " + pProduto;
                sql += " GROUP BY cor_descricao_VC  order by  cor_descricao_VC ";
            }
            else
            {
                sql = "SELECT cor_codigo_IN,cor_descricao_VC FROM cor  group by cor_descricao_VC ";
                sql += " order by  cor_descricao_VC ";
            }
            // Unlike most methods here, pDT is passed on as received, without a new DataTable.
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar Armazens para Combo
        public void RetornarArmazensParaCombo(ref DataTable pDT)
        {
            string sql = "SELECT arm_codigo_IN,arm_descricao_VC FROM armazem ";
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);

        }
        #endregion

        #region Retornar Usuarios para Combo
        public void RetornarUsuarioParaCombo(ref DataTable pDT)
        {
            // Only users with usu_ativo = 1 are listed, sorted by name in descending order.
            string sql = "SELECT  usu_codigo , usu_nome FROM usuarios WHERE usu_ativo = 1 order by usu_nome desc ";
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar os produtos cadastrados
        public void RetornarProdutosParaCombo(ref DataTable pDT)
        {
            string sql = "";
            // Products with a null or zero pro_produtoNFe_BT are kept. The inner joins drop any
            // product without a matching category, warehouse, purchase unit or sale unit. Newest
            // codes come first.
            sql = "SELECT pro_codigo_IN,pro_referencia_CH,pro_descricao_VC FROM produto INNER JOIN categoria ON cat_codigo_IN = pro_categoria_IN INNER JOIN armazem ON arm_codigo_IN = pro_armazem_IN INNER JOIN unidade AS UNC ON  UNC.uni_codigo_IN = pro_unidadecompra_IN INNER JOIN unidade AS UNV ON  UNV.uni_codigo_IN = pro_unidadevenda_IN  WHERE IF(ISNULL(pro_produtoNFe_BT),0,pro_produtoNFe_BT) = 0 ORDER BY pro_codigo_IN DESC  ";
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar as Operacoes cadastradas
        public void RetornarOperacaoParaCombo(ref DataTable pDT)
        {
            // Deleted operations are excluded; pDT is not reset here.
            string sql = "SELECT oes_nomenatureza_VC,oes_cfopdentro_IN,oes_cfopfora_IN,oes_codigo_IN FROM operacaoentradasaida WHERE oes_excluido_BT = 0 ";
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar as empresas cadastradas
        public void RetornaEmpresasCadastradasCombo(ref DataTable pDT, int pCodigo)
        {
            // With pCodigo 0 the condition becomes emp_codigo_IN = emp_codigo_IN, which matches
            // every company with a non-null code; with 3 it returns only company 3.
            string sql = "SELECT emp_nomefantasia_VC,emp_codigo_IN  FROM empresa WHERE emp_codigo_IN =  if("+ pCodigo +" <> 0 ," + pCodigo.ToString() + ",emp_codigo_IN)";            
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar Clientes para Combo
        public void RetornarTodosClientesParaCombo(ref DataTable pDT, int pCodigo, bool blnExibirInativos = false)
        {
            // The third column holds the CPF when cli_tipopessoa_IN is 1 and the CNPJ otherwise.
            // WHERE 1 = 1 lets the optional filters below each start with AND.
            string sql = " SELECT DISTINCT cli_nome_VC,  cli_codigo_IN,  IF(cli_tipopessoa_IN = 1,cli_cpf_VC,cli_cnpj_VC) AS cli_cnpj_cpf_VC  FROM cliente  WHERE  1 = 1 ";
            if (!blnExibirInativos)
                sql += " AND cli_excluido_BT = 0 ";
            
            // Only a positive pCodigo narrows the list to one client.
            if (pCodigo >0)
                sql += " and  cli_codigo_IN = " + pCodigo;
            sql  += " ORDER BY  cli_codigo_IN DESC ";
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retornar cores para cada produto selecionado
        public void RetornarCoresPorProdutoCombo(int pProduto, ref DataTable pDT)
        {
            string sql = " SELECT DISTINCT cor_descricao_VC,cor_codigo_IN  FROM produto " ;
            sql +=      " INNER JOIN produtocortamanho ON pro_codigo_IN =  pct_produto_IN " ;
            sql +=      " INNER JOIN cor ON cor_codigo_IN = pct_cor_IN " ;
            // Only active product-color-size rows count. DISTINCT leaves one row per color even
            // when a color has several sizes.
            sql +=      " WHERE pct_ativo_BT = 1 AND pro_codigo_IN = " + (pProduto).ToString();
            sql +=      " ORDER BY cor_descricao_VC ";

            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion

        #region Retorna os vendedores cadastrados ativos
        public void RetornarTodosVendedoresCombo(ref DataTable pDT)
        {
            // A null ven_ativo_BT counts as active. The left join to uf does not remove vendors.
            string sql = "SELECT ven_codigo_IN,ven_nome_VC FROM vendedor left join uf ON uf_codigo_IN = ven_enduf_IN WHERE if(isnull( ven_ativo_BT),1,ven_ativo_BT ) = 1 " ;
            pDT = new DataTable();
            CN.ExecutarQuery(sql, ref pDT);
        }
        #endregion
    }
}
