-- The tables that the lookup lists of Util_DB read, with just the columns their queries name.
CREATE TABLE IF NOT EXISTS cor (cor_codigo_IN INT PRIMARY KEY, cor_descricao_VC VARCHAR(100));
CREATE TABLE IF NOT EXISTS produtocortamanho (pct_produto_IN INT, pct_cor_IN INT, pct_ativo_BT TINYINT);
CREATE TABLE IF NOT EXISTS armazem (arm_codigo_IN INT PRIMARY KEY, arm_descricao_VC VARCHAR(100));
CREATE TABLE IF NOT EXISTS usuarios (usu_codigo INT PRIMARY KEY, usu_nome VARCHAR(100), usu_ativo TINYINT);
CREATE TABLE IF NOT EXISTS produto (pro_codigo_IN INT PRIMARY KEY, pro_referencia_CH CHAR(20), pro_descricao_VC VARCHAR(100),
  pro_categoria_IN INT, pro_armazem_IN INT, pro_unidadecompra_IN INT, pro_unidadevenda_IN INT, pro_produtoNFe_BT TINYINT);
CREATE TABLE IF NOT EXISTS categoria (cat_codigo_IN INT PRIMARY KEY);
CREATE TABLE IF NOT EXISTS unidade (uni_codigo_IN INT PRIMARY KEY);
CREATE TABLE IF NOT EXISTS operacaoentradasaida (oes_codigo_IN INT PRIMARY KEY, oes_nomenatureza_VC VARCHAR(100),
  oes_cfopdentro_IN INT, oes_cfopfora_IN INT, oes_excluido_BT TINYINT);
CREATE TABLE IF NOT EXISTS empresa (emp_codigo_IN INT PRIMARY KEY, emp_nomefantasia_VC VARCHAR(100));
CREATE TABLE IF NOT EXISTS cliente (cli_codigo_IN INT PRIMARY KEY, cli_nome_VC VARCHAR(100), cli_tipopessoa_IN INT,
  cli_cpf_VC VARCHAR(14), cli_cnpj_VC VARCHAR(18), cli_excluido_BT TINYINT);
CREATE TABLE IF NOT EXISTS vendedor (ven_codigo_IN INT PRIMARY KEY, ven_nome_VC VARCHAR(100), ven_enduf_IN INT, ven_ativo_BT TINYINT);
CREATE TABLE IF NOT EXISTS uf (uf_codigo_IN INT PRIMARY KEY);
