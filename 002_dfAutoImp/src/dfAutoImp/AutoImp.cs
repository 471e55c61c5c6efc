/*
 * A command-line tool that imports data files into company databases through the WK.Radar import
 * library. It imports either one file named by switches or every file in a tree of per-company
 * subfolders. Main reads the switches and either imports a single file through ImportaArquivo or
 * hands a folder to ImportaDiretorios. ImportaDiretorios treats each subfolder name as the company
 * and dispatches each file by its dot-separated name to a plain copy, a copy into a module data
 * folder, or an import. Handled files are renamed with an "ok." or "Nome Invalido." prefix. Errors
 * overwrite one log file in the temp folder and are echoed to the console.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using WK.Core;
using WK.Radar;
using WK.Radar.Importacao;


namespace DFAutoImp
{
    class AutoImp
    {

        /// <summary>
        /// Files lying directly in the given folder are ignored; only its subfolders are scanned. A
        /// failure stops the remaining files of that company only, later subfolders still run, and
        /// the returned value is the most recent failure code, or 0 when every file succeeded.
        /// </summary>
        private static int ImportaDiretorios(string diretorio)
        {
            int Ret = 0;
            List<String> Diretorios = new List<String>(Directory.GetDirectories(diretorio));
            Diretorios.Sort();
            foreach (string iDiretorio in Diretorios)
            {
                // The trailing separator lets the later plain concatenations such as
                // DiretorioCompleto + Arquivo form valid paths.
                string DiretorioCompleto = iDiretorio + Path.DirectorySeparatorChar;
                // The company is the last path segment, e.g. ".../Dados/IGREJA" gives "IGREJA".
                string Empresa = iDiretorio.Substring(iDiretorio.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                string[] Arquivos = Directory.GetFiles(DiretorioCompleto);
                List<String> ArquivosOrdenados = new List<string>(Arquivos.Length);
                foreach (string ApenasArquivo in Arquivos)
                {
                    string Arquivo = ApenasArquivo.Substring(ApenasArquivo.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    ArquivosOrdenados.Add(Arquivo);
                }
                // Sorting is by text, so the order prefix only orders imports when prefixes share
                // a width: "0100" precedes "0200", but "100" would sort after "0200".
                ArquivosOrdenados.Sort();
                foreach (string Arquivo in ArquivosOrdenados)
                {
                    string[] Params = Arquivo.Split('.');
                    // A name needs at least three dot parts and an integer first part.
                    // "0100.EmpregadoImp.ImportacaoEmpregado.txt" gives four parts, and the
                    // extension is never read. Already renamed files start with "ok" or "Nome
                    // Invalido", fail the parse and fall to the else branch.
                    if ((Params.Length >= 3) && int.TryParse(Params[0], out int Indice))
                    {
                        string TipoImportacao = Params[1];

                        int ImportResult = 0;
                        // The type part is matched case-insensitively against the two copy
                        // keywords.
                        if (TipoImportacao.ToUpper() == "COPIA")
                        {
                            // The destination is decoded from the name: "C^#WKRadar#Dados#X;dat"
                            // becomes "C:\WKRadar\Dados\X.dat" on Windows. File.Copy does not
                            // overwrite, so an existing destination makes the copy fail with
                            // result 1.
                            string Destino = Params[2].Replace("#", Path.DirectorySeparatorChar.ToString()).Replace("^", ":").Replace(";", ".");
                            try
                            {
                                File.Copy(DiretorioCompleto + Arquivo, Destino);
                            }
                            catch
                            {
                                ImportResult = 1;
                            }
                        }
                        else if (TipoImportacao.ToUpper() == "CopiaParaPastaModulo".ToUpper())
                        {
                            // The module part must equal a Modulo member name, since Enum.Parse
                            // here is case-sensitive. A name with only three parts makes Params[3]
                            // throw, and this catch turns it into result 1.
                            string ModuloStr = Params[2];
                            string[] AListModulos = Enum.GetNames(typeof(Modulo));
                            try
                            {
                                string Destino = RadarInstalacao.GetDiretorioDados((Modulo)Enum.Parse(typeof(Modulo), ModuloStr), Empresa);
                                // The decoded relative name is appended to the module folder with
                                // no separator inserted between them.
                                Destino += Params[3].Replace("#", Path.DirectorySeparatorChar.ToString()).Replace("^", ":").Replace(";", ".");
                                File.Copy(DiretorioCompleto + Arquivo, Destino);
                            }
                            catch
                            {
                                ImportResult = 1;
                            }
                        }
                        else
                        {
                            string Leiaute = Params[2];
                            // Any other type is passed to the importer as the resource name, with
                            // the third part as the layout name.
                            ImportResult = ImportaArquivo(Empresa, DiretorioCompleto + Arquivo, TipoImportacao, Leiaute);
                        }
                        if (ImportResult == 0)
                        {
                            // The old marked copy is removed first because File.Move fails when
                            // the target already exists.
                            File.Delete(DiretorioCompleto + "ok." + Arquivo);
                            File.Move(DiretorioCompleto + Arquivo, DiretorioCompleto + "ok." + Arquivo);
                        }
                        else
                        {
                            // The break skips the remaining files of this company, so later
                            // imports that depend on this one are not attempted.
                            Ret = ImportResult;
                            break;
                        }
                    }
                    else
                    {
                        // Files that already carry a marker are left as they are, so repeated runs
                        // do not stack prefixes.
                        if (!Params[0].StartsWith("Nome Invalido") && !Params[0].StartsWith("ok"))
                        {
                            File.Delete(DiretorioCompleto + "Nome Invalido." + Arquivo);
                            File.Move(DiretorioCompleto + Arquivo, DiretorioCompleto + "Nome Invalido." + Arquivo);
                        }
                    }
                }
            }
            return Ret;
        }

        /// <summary>
        /// Opens the company in the DF module and runs one import, returning 0 on success and -1 on
        /// any exception. An empty or null layout, as Main passes, sets LoadFromResource so the
        /// layout is not taken by name.
        /// </summary>
        private static int ImportaArquivo(string empresa, string arquivoNome, string resource, string leiaute)
        {
            System.Console.WriteLine(empresa);
            System.Console.WriteLine(arquivoNome);
            System.Console.WriteLine(resource);
            try
            {
                // A null result is turned into an exception so it takes the same logging path and
                // -1 return as other failures.
                AbreEmpresaResult AbreEmpResult = RadarInterop.AbreEmpresa(Modulo.DF, empresa, "", "EMP.RAD.50", false);
                if (AbreEmpResult == null)
                    throw new Exception("Erro ao abrir empresa");

                ImportacaoAutomatica ImportAuto = new ImportacaoAutomatica();

                ImportAuto.LoadFromResource = string.IsNullOrEmpty(leiaute);
                ImportAuto.Importa(AbreEmpResult, arquivoNome, resource, leiaute);
            }
            catch (Exception ex)
            {
                try
                {
                    // The log is opened without appending, so it only ever holds the latest error.
                    StreamWriter errFile = new StreamWriter(Path.Combine(Path.GetTempPath(), "AutoImpErr.log"), false);
                    errFile.Write(ex.Message);
                    errFile.Close();
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Erro ao tentar gravar arquivo de LOG.");
                    System.Console.WriteLine("---\n" + e.Message + "\n---");
                }
                System.Console.WriteLine("Erro na importação:");
                System.Console.Write("---\n" + ex.Message + "\n---");

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Matches a switch written as "/x" or "-x" with the letter in either case; c must be
        /// passed uppercase. For example "-eIGREJA" matches 'E'.
        /// </summary>
        static bool IsArg(string arg, char c)
        {
            return (arg.Length >= 2) && ((arg[0] == '/') || (arg[0] == '-')) && (Char.ToUpper(arg[1]) == c);
        }

        public static int Main(string[] args)
        {
            string Empresa  = string.Empty;
            string Arquivo  = string.Empty;
            string Resource = string.Empty;
            string Diretorio = string.Empty;

            foreach (string sArg in args)
            {
                // The value is everything after the two-character switch, with quotes stripped and
                // spaces trimmed: "/e\"IGREJA \"" gives "IGREJA". If a switch repeats, the later
                // value wins.
                string _sArgV = sArg.Substring(Math.Min(2, sArg.Length)).Replace("\"", string.Empty).Trim();

                if (IsArg(sArg, 'E')) Empresa = _sArgV;
                if (IsArg(sArg, 'F')) Arquivo = _sArgV;
                if (IsArg(sArg, 'I')) Resource = _sArgV;
                if (IsArg(sArg, 'D')) Diretorio = _sArgV;
            }

            // Single-file mode takes priority, so /d is ignored when /e, /f and /i are all given.
            if ((Empresa != string.Empty) && (Arquivo != string.Empty) && (Resource != string.Empty))
            {
                return ImportaArquivo(Empresa, Arquivo, Resource, null);
            }
            else
            {
                if (Diretorio != string.Empty)
                {
                    return ImportaDiretorios(Diretorio);
                }
                else
                {
                    // With neither mode complete, the usage text is written to the same log and
                    // the console, and the process exits with -1.
                    StringBuilder st = new StringBuilder();
                    st.Append("Parâmetro obrigatório não informado. Utilize: AutoImp \"/eEmpresa\" \"/fArquivo\" \"/iTipoImportacao\" \n");
                    st.Append("TipoImportacao:\n");
                    st.Append("Empregados: EmpregadoImp\n");
                    st.Append("Adicionais: AdicionaisImp\n");
                    st.Append("Departamentos: DepartamentoImp\n");
                    st.Append("Composição de valores: ComposicaoValoresImp\n");
                    st.Append("Escalas: EscalaImp\n");
                    st.Append("Horarios: HorarioImp\n");
                    st.Append("Dependentes: DependenteImp\n");
                    st.Append("\n");
                    st.Append("\n");
                    st.Append("Para o uso de conversão de diretório Utilize: AutoImp \"/dPasta\"\n");
                    st.Append("O programa irá processar todos os arquivos contidos na pasta, sendo que o formato do nome do arquivo DEVE ser:\n");
                    st.Append("\tNumeraçãoOrdem.TipoImportacao.LeiauteCadastradoRadar\n");
                    st.Append("\tExemplo: 0100.EmpregadoImp.ImportacaoEmpregado.txt (Note que o .txt ao final é opcional, e não será levado em consideração)\n");
                    st.Append("\n");
                    st.Append("O campo NumeraçãoOrdem foi criado para que o usuário tenha a possibilidade de forçar uma ordem de importação\n");
                    st.Append("Sugere-se que este campo inicie com o valor 0100, e para cada nova importação, seja somado 100\n");
                    st.Append("sendo que os arquivos ficariam iniciados com \"0100.\", \"0200.\" e assim por diante.\n");
                    st.Append("Desta forma, caso seja necessário acrescentar uma nova importação antes do \"0100\", é possível utilizar a numeração\n");
                    st.Append("entre \"0000\" e \"0099\" sem precisar renomear nenhum outro arquivo.\n");
                    st.Append("\n\n");
                    st.Append("Importações especiais apenas disponíveis para diretórios:\n");
                    st.Append("\tCopia:\n");
                    st.Append("\t\tFormato: NumeraçãoOrdem.Copia.Destino\n");
                    st.Append("\t\tOnde no destino deverá ser substituído os caracteres:\n");
                    st.Append("\t\t - \\ será substituído por #\n");
                    st.Append("\t\t - : será substituído por ^\n");
                    st.Append("\t\t - . será substituído por ;\n");
                    st.Append("\t\tExemplo: 000.Copia.C^#WKRadar#Dados#IGREJA#DF#DFCargo;dat\n");
                    st.Append("\t\tseria efetuada a copia do arquivo para o destino:\n");
                    st.Append("\t\tC:\\WKRadar\\Dados\\IGREJA\\DF\\DFCargo.dat\n");
                    st.Append("\n");
                    st.Append("\tCopiaParaPastaModulo:\n");
                    st.Append("\t\tFormato: NumeraçãoOrdem.CopiaParaPastaModulo.Modulo.Destino\n");
                    st.Append("\t\tOnde no destino deverá ser substituído os caracteres:\n");
                    st.Append("\t\t - \\ será substituído por #\n");
                    st.Append("\t\t - : será substituído por ^\n");
                    st.Append("\t\t - . será substituído por ;\n");
                    st.Append("\t\tExemplo: 000.CopiaParaPastaModulo.DF.DFCargo;dat\n");
                    st.Append("\t\tseria efetuada a copia do arquivo para a pasta do modulo DF referente a empresa da pasta:\n");
                    st.Append("\t\tC:\\WKRadar\\Dados\\IGREJA\\DF\\DFCargo.dat\n");
                    st.Append("\n");
                    try
                    {
                        StreamWriter errFile = new StreamWriter(Path.Combine(Path.GetTempPath(), "AutoImpErr.log"), false);
                        errFile.Write(st.ToString());
                        errFile.Close();
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine("Erro ao tentar gravar arquivo de LOG.");
                        System.Console.WriteLine("---\n" + e.Message + "\n---");
                    }
                    System.Console.WriteLine("Erro na importação:");
                    System.Console.Write("---\n" + st.ToString() + "\n---");

                    return -1;
                }
            }
        }
    }
}
