/*
 * Checks each Util_DB lookup list against the live database. Every test first rewrites the tables
 * it reads with Preencher, then calls one list method into dt, then compares one column of the
 * result with Coluna. The expected arrays fix which rows are filtered out, how duplicates collapse
 * and in what order rows come back.
 */
using System.Data;
using System.Linq;
using dllUtilPeldazo.Mod_Banco;
using MySqlConnector;
using Xunit;

namespace dllUtilPeldazo.Testes
{
    // One class, so the tests run one after another on the tables that banco.sh prepares.
    public class Util_DBTestes
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own util and an
        /// empty dt.
        /// </summary>
        Util_DB util = new Util_DB();
        DataTable dt = new DataTable();

        #region Ajudantes
        // Empties the table, then inserts the values, pColunas of them a row, each as a parameter.
        static void Preencher(string pTabela, int pColunas, params object[] pValores)
        {
            using (MySqlConnection con = new MySqlConnection(Conexao.StringConexao))
            {
                con.Open();
                // Deleting first keeps rows left by earlier tests out of the result.
                new MySqlCommand("DELETE FROM " + pTabela, con).ExecuteNonQuery();
                // Values are taken pColunas at a time; with pColunas 2, (1, "Azul", 2, "Verde")
                // gives the rows (1, "Azul") and (2, "Verde").
                for (int i = 0; i < pValores.Length; i += pColunas)
                {
                    MySqlCommand cmd = new MySqlCommand("INSERT INTO " + pTabela + " VALUES (" +
                        string.Join(",", Enumerable.Range(0, pColunas).Select(c => "@p" + c)) + ")", con);
                    for (int c = 0; c < pColunas; c++)
                        cmd.Parameters.AddWithValue("@p" + c, pValores[i + c]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        string[] Coluna(string pColuna)
        {
            // Reads the cells in row order as text; a NULL cell reads as an empty string.
            return dt.Rows.Cast<DataRow>().Select(r => r[pColuna].ToString()).ToArray();
        }
        #endregion

        #region Listas
        [Fact]
        public void Cores_FiltraPorProdutoPositivo()
        {
            // Colors 1 and 2 share the description Azul, so the expected lists show that duplicate
            // descriptions come back once.
            Preencher("cor", 2, 1, "Azul", 2, "Azul", 3, "Verde", 4, "Preto");
            Preencher("produtocortamanho", 3, 10, 1, 1, 10, 2, 1, 10, 3, 1, 20, 4, 1);
            util.RetornarCoresParaCombo(ref dt, 10);
            Assert.Equal(new[] { "Azul", "Verde" }, Coluna("cor_descricao_VC"));
            // A fresh table, so the unfiltered list is checked on its own.
            dt = new DataTable();
            util.RetornarCoresParaCombo(ref dt, 0);
            Assert.Equal(new[] { "Azul", "Preto", "Verde" }, Coluna("cor_descricao_VC"));
        }

        [Fact]
        public void Armazens_ListaTodosEmTabelaNova()
        {
            Preencher("armazem", 2, 1, "Central", 2, "Loja");
            DataTable antes = dt;
            util.RetornarArmazensParaCombo(ref dt);
            Assert.NotSame(antes, dt);
            Assert.Equal(new[] { "Central", "Loja" }, Coluna("arm_descricao_VC"));
        }

        [Fact]
        public void Usuarios_SoAtivosPorNomeDecrescente()
        {
            // Bia has 0 in the third column and drops out; the rest come back by name descending.
            Preencher("usuarios", 3, 1, "Ana", 1, 2, "Bia", 0, 3, "Caio", 1);
            util.RetornarUsuarioParaCombo(ref dt);
            Assert.Equal(new[] { "Caio", "Ana" }, Coluna("usu_nome"));
        }

        [Fact]
        public void Produtos_SemNFeEComCategoria()
        {
            Preencher("categoria", 1, 1);
            Preencher("armazem", 2, 1, "Central");
            Preencher("unidade", 1, 1);
            // Eight columns a row; only the products whose last column is null or 0 and whose
            // category exists remain, so NFe (1) and SemCategoria (9) are left out.
            Preencher("produto", 8, 1, "R1", "Nulo", 1, 1, 1, 1, null, 2, "R2", "Zero", 1, 1, 1, 1, 0,
                3, "R3", "NFe", 1, 1, 1, 1, 1, 4, "R4", "SemCategoria", 9, 1, 1, 1, 0);
            util.RetornarProdutosParaCombo(ref dt);
            Assert.Equal(new[] { "Zero", "Nulo" }, Coluna("pro_descricao_VC"));
        }

        [Fact]
        public void Operacoes_EscondeExcluidasNaTabelaDoChamador()
        {
            // Antiga has 1 in its last column and is hidden.
            Preencher("operacaoentradasaida", 5, 1, "Venda", 5102, 6102, 0, 2, "Antiga", 5101, 6101, 1);
            DataTable antes = dt;
            util.RetornarOperacaoParaCombo(ref dt);
            Assert.Same(antes, dt);
            Assert.Equal(new[] { "Venda" }, Coluna("oes_nomenatureza_VC"));
        }

        [Fact]
        public void Empresas_ZeroListaTodasECodigoUma()
        {
            Preencher("empresa", 2, 1, "Matriz", 2, "Filial");
            util.RetornaEmpresasCadastradasCombo(ref dt, 0);
            Assert.Equal(new[] { "Matriz", "Filial" }, Coluna("emp_nomefantasia_VC"));
            // dt is not reset, yet only Filial is expected, so this call does not keep the earlier
            // rows.
            util.RetornaEmpresasCadastradasCombo(ref dt, 2);
            Assert.Equal(new[] { "Filial" }, Coluna("emp_nomefantasia_VC"));
        }

        [Fact]
        public void Clientes_InativosCodigoECpfOuCnpj()
        {
            Preencher("cliente", 6, 1, "Ana", 1, "111", "A1", 0, 2, "Bia", 2, "222", "B2", 0, 3, "Caio", 1, "333", "C3", 1);
            util.RetornarTodosClientesParaCombo(ref dt, 0);
            // Ana's type 1 selects the fourth column (111), Bia's type 2 the fifth (B2), and
            // Caio's final 1 excludes him.
            Assert.Equal(new[] { "B2", "111" }, Coluna("cli_cnpj_cpf_VC"));
            // The true argument brings the excluded client back.
            util.RetornarTodosClientesParaCombo(ref dt, 0, true);
            Assert.Equal(new[] { "Caio", "Bia", "Ana" }, Coluna("cli_nome_VC"));
            util.RetornarTodosClientesParaCombo(ref dt, 2);
            Assert.Equal(new[] { "Bia" }, Coluna("cli_nome_VC"));
        }

        [Fact]
        public void CoresPorProduto_SoAtivas()
        {
            Preencher("produto", 8, 10, "R10", "Camisa", 1, 1, 1, 1, 0);
            Preencher("cor", 2, 1, "Azul", 2, "Verde");
            // The last column marks a color active, so only Azul is listed.
            Preencher("produtocortamanho", 3, 10, 1, 1, 10, 2, 0);
            util.RetornarCoresPorProdutoCombo(10, ref dt);
            Assert.Equal(new[] { "Azul" }, Coluna("cor_descricao_VC"));
        }

        [Fact]
        public void Vendedores_NuloContaComoAtivo()
        {
            Preencher("uf", 1);
            Preencher("vendedor", 4, 1, "Ana", null, null, 2, "Bia", null, 1, 3, "Caio", null, 0);
            util.RetornarTodosVendedoresCombo(ref dt);
            // Sorted here because only the membership of the list is asserted, not the order it
            // comes back in.
            Assert.Equal(new[] { "Ana", "Bia" }, Coluna("ven_nome_VC").OrderBy(n => n));
        }
        #endregion
    }
}
