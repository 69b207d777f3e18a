using System;
using System.Data;
using dllUtilPeldazo;

// Prints the nine lookup lists; the optional argument is the product, company or customer code.
int codigo = args.Length > 0 ? int.Parse(args[0]) : 0;
Util_DB util = new Util_DB();
DataTable dt = new DataTable();

util.RetornarCoresParaCombo(ref dt, codigo);
Imprimir("RetornarCoresParaCombo");
util.RetornarArmazensParaCombo(ref dt);
Imprimir("RetornarArmazensParaCombo");
util.RetornarUsuarioParaCombo(ref dt);
Imprimir("RetornarUsuarioParaCombo");
util.RetornarProdutosParaCombo(ref dt);
Imprimir("RetornarProdutosParaCombo");
util.RetornarOperacaoParaCombo(ref dt);
Imprimir("RetornarOperacaoParaCombo");
util.RetornaEmpresasCadastradasCombo(ref dt, codigo);
Imprimir("RetornaEmpresasCadastradasCombo");
util.RetornarTodosClientesParaCombo(ref dt, codigo);
Imprimir("RetornarTodosClientesParaCombo");
util.RetornarCoresPorProdutoCombo(codigo, ref dt);
Imprimir("RetornarCoresPorProdutoCombo");
util.RetornarTodosVendedoresCombo(ref dt);
Imprimir("RetornarTodosVendedoresCombo");

void Imprimir(string pNome)
{
    Console.WriteLine(pNome);
    foreach (DataRow linha in dt.Rows)
    {
        Console.WriteLine("  " + string.Join(" | ", linha.ItemArray));
    }
    // Some lists add to the table they are given, so the next one starts from an empty one.
    dt = new DataTable();
}
