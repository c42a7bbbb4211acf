/*
 * Writes buffers and strings to disk, reads text and XML files into ArquivoTexto objects, and
 * reads or extracts entries from zip, gzip and rar archives. Base64 and byte-array input is first
 * written into a fresh GUID-named folder under diretorioTemp, read through
 * ReadTextFilesFromZipFile or ReadTextFile, and then removed with TryDeleteDir. Archive entries
 * pass only when they match the caller's regex and IsInsideDirectory keeps their resolved path
 * under the target folder. NormalizeName can rewrite entry names on request. Entries that are read
 * as text are deleted right after reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using Ionic.Zip;
using Schematrix;


namespace DrateVio.Virtual.Util
{
    public class FileHelper
    {
        /// <summary>
        /// Root for scratch folders: a DrateVio folder under the path in the temp environment
        /// variable, read once at type initialization. The variable must be set, since ToString on
        /// a null value would stop the type from initializing.
        /// </summary>
        private static string diretorioTemp = Path.Combine(Environment.GetEnvironmentVariable("temp").ToString(), "DrateVio");

        /// <summary>
        /// Creates the folder of pFilePath when missing, then writes pBuffer, replacing any
        /// existing file. pFilePath must include a folder part, since an empty directory name makes
        /// CreateDirectory throw.
        /// </summary>
        public static void SaveFile(String pFilePath, Byte[] pBuffer)
        {
            // Define se existe o diretório
            String diretorioArquivo = Path.GetDirectoryName(pFilePath);

            // Caso o diretório não exista, faz com que ele seja criado.
            if (!Directory.Exists(diretorioArquivo))
                Directory.CreateDirectory(diretorioArquivo);

            using (MemoryStream myMemoryStream = new MemoryStream(pBuffer))
            {
                //Cria um arquivo para ser gravado.
                FileStream myFile = new FileStream(pFilePath, FileMode.Create);
                myFile.Write(pBuffer, 0, pBuffer.Length);
                myFile.Close();
            }
        }

        /// <summary>
        /// StreamWriter writes UTF-8 without a byte-order mark and overwrites an existing file; the
        /// folder must already exist.
        /// </summary>
        public static void SaveStringFile(String pFilePath, String pFileContent)
        {
            using (StreamWriter sw = new StreamWriter(pFilePath))
            {
                sw.Write(pFileContent);
                sw.Close();
            }
        }

        /// <summary>
        /// Decodes pBase64Content into a file named pFileName inside a new GUID folder, reads it
        /// with ReadTextFile and deletes the folder. Text that is not valid Base64 makes
        /// Convert.FromBase64String throw a FormatException.
        /// </summary>
        public static ArquivoTexto ReadTextFileFromBase64(string pBase64Content, string pFileName)
        {
            // varifica se o diretorio Temp da aplicação existe            
            string pathTemp = Path.Combine(diretorioTemp, Guid.NewGuid().ToString());
            string filename = Path.Combine(pathTemp, pFileName);

            if (!Directory.Exists(pathTemp))
            {
                Directory.CreateDirectory(pathTemp);
            }

            //cria o arquivo temporario
            using (FileStream myFile = new FileStream(filename, FileMode.Create))
            {
                myFile.Write(Convert.FromBase64String(pBase64Content), 0, Convert.FromBase64String(pBase64Content).Length);
                myFile.Close();
            }

            ArquivoTexto arquivoTexto = ReadTextFile(filename);

            TryDeleteDir(pathTemp);

            return arquivoTexto;
        }

        /// <summary>
        /// Method that read a txt file given the filePath informed.
        /// </summary>
        /// <param name="pTextFilePath">Path of txt file.</param>
        public static ArquivoTexto ReadTextFile(String pTextFilePath)
        {
            // StreamReader detects a byte-order mark and otherwise decodes as UTF-8; the whole
            // text is paired with a FileInfo for the same path.
            ArquivoTexto content = null;

            using (StreamReader sr = new StreamReader(pTextFilePath))
            {
                content = new ArquivoTexto(new FileInfo(pTextFilePath), sr.ReadToEnd());
                sr.Close();
            }

            return content;
        }

        /// <summary>
        /// Method that read a xml file given the filePath informed.
        /// </summary>
        /// <param name="pXmlFilePath">Path of xml file.</param>
        public static ArquivoTexto ReadXmlFile(String pXmlFilePath)
        {
            // XmlResolver is null, so external DTDs and entities are not fetched while loading.
            // The stored text is OuterXml, the re-serialized markup rather than the file's exact
            // bytes. Any failure, malformed XML included, falls back to ReadTextFile, and an error
            // there propagates.
            ArquivoTexto content = null;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(pXmlFilePath);

                content = new ArquivoTexto(new FileInfo(pXmlFilePath), xmlDocument.OuterXml);
            }
            catch (Exception)
            {
                content = ReadTextFile(pXmlFilePath);
            }

            return content;
        }

        public static ArquivoTexto ReadTextFile(Byte[] pBuffer, string pFileName)
        {
            // Reads pBuffer as text; pFileName only feeds the FileInfo, which does not require the
            // file to exist.
            ArquivoTexto content = null;

            using (MemoryStream myMemoryStream = new MemoryStream(pBuffer))
            {
                StreamReader sr = new StreamReader(myMemoryStream);
                content = new ArquivoTexto(new FileInfo(pFileName), sr.ReadToEnd());
                sr.Close();
            }

            return content;
        }

        /// <summary>
        /// Method that read a txt file given the byte[].
        /// </summary>
        /// <param name="pBuffer">Txt file's byte[].</param>
        public static string ReadTextFile(Byte[] pBuffer)
        {
            // Decodes the buffer with StreamReader's detection: a byte-order mark if present,
            // otherwise UTF-8.
            string retorno = String.Empty;

            using (MemoryStream myMemoryStream = new MemoryStream(pBuffer))
            {
                StreamReader sr = new StreamReader(myMemoryStream);
                retorno = sr.ReadToEnd();
                sr.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Writes the decoded archive as pZipFileName in a new GUID folder, reads the matching
        /// entries through ReadTextFilesFromZipFile and removes the folder. The extension of
        /// pZipFileName decides whether the archive is read as gzip or zip.
        /// </summary>
        public static List<ArquivoTexto> ReadTextFilesFromBase64Zip
            (
                string pBase64Content,
                string pZipFileName,
                Regex pRegexFilter
            )
        {
            // varifica se o diretorio Temp da aplicação existe
            string pathTemp = Path.Combine(diretorioTemp, Guid.NewGuid().ToString());
            string filename = Path.Combine(pathTemp, pZipFileName);

            if (!Directory.Exists(pathTemp))
            {
                Directory.CreateDirectory(pathTemp);
            }

            //cria o arquivo temporario
            using (FileStream myFile = new FileStream(filename, FileMode.Create))
            {
                myFile.Write(Convert.FromBase64String(pBase64Content), 0, Convert.FromBase64String(pBase64Content).Length);
                myFile.Close();
            }

            List<ArquivoTexto> files = ReadTextFilesFromZipFile(filename, pRegexFilter);

            TryDeleteDir(pathTemp);

            return files;
        }

        /// <summary>
        /// Method that read the files that inside the zip file given the zip's byte[] informed.
        /// </summary>
        /// <param name="pBuffer">Zip file's byte[].</param>
        /// <param name="pZipFileName">Zip file's name.</param>
        /// <param name="pRegexFilter">Regex Filter to apply into files's name for filtering.</param>
        public static List<ArquivoTexto> ReadTextFilesFromByteArrayZip
            (
                Byte[] pBuffer,
                String pZipFileName,
                Regex pRegexFilter
            )
        {
            // Same flow for a byte array; SaveFile creates the GUID folder.
            String pathTemp = Path.Combine(diretorioTemp, Guid.NewGuid().ToString());
            String filename = Path.Combine(pathTemp, pZipFileName);

            SaveFile(filename, pBuffer);

            List<ArquivoTexto> files = ReadTextFilesFromZipFile(filename, pRegexFilter);

            TryDeleteDir(pathTemp);

            return files;
        }

        /// <summary>
        /// Method that read the files that inside the zip file given the zip's file path informed.
        /// </summary>
        /// <param name="pZipFilePath">Zip file's path.</param>
        /// <param name="pRegexFilter">Regex Filter to apply into files's name for filtering.</param>
        public static List<ArquivoTexto> ReadTextFilesFromZipFile
            (
                String pZipFilePath,
                Regex pRegexFilter,
                bool pNormalizarNomeArquivo = false
            )
        {
            // Entries are extracted into the archive's own folder, so callers pass a path inside a
            // scratch folder they delete afterwards.
            List<ArquivoTexto> files = new List<ArquivoTexto>();
            string directory = Path.GetDirectoryName(pZipFilePath);

            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // A .gzip or .gz extension, in any letter case, sends the whole file to
            // GZipHelper.Decompress and yields a single ArquivoTexto. pRegexFilter and
            // pNormalizarNomeArquivo are not used on that path.
            if (Path.GetExtension(pZipFilePath).ToLower().In(".gzip", ".gz"))
            {
                var file = new FileInfo(pZipFilePath);
                files.Add(GZipHelper.Decompress(file));
            }
            else
            {
                using (ZipFile zip = new ZipFile(pZipFilePath))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        // Normalizing first means the filter, IsInsideDirectory and the extraction
                        // all use the rewritten name.
                        if (pNormalizarNomeArquivo)
                            entry.FileName = NormalizeName(entry.FileName);

                        // Entries whose names resolve outside the folder, such as ../x.txt, are
                        // skipped.
                        if (pRegexFilter.IsMatch(entry.FileName) && IsInsideDirectory(directory, entry.FileName))
                        {
                            // A same-named file is overwritten without error; the extracted copy
                            // is read as text and then deleted.
                            entry.Extract(directory, ExtractExistingFileAction.OverwriteSilently);
                            string tempfilename = Path.Combine(directory, entry.FileName);
                            using (StreamReader sr = new StreamReader(tempfilename))
                            {
                                files.Add(new ArquivoTexto(new FileInfo(tempfilename), sr.ReadToEnd()));
                                sr.Close();
                            }
                            TryDeleteFile(tempfilename);
                        }
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// Extrai todos os arquivos do ZIP em um determinado diretorio
        /// </summary>
        public static List<string> ExtractFilesFromZipFile
            (
                String pZipFilePath,
                string pExtracPath,
                Regex pRegexFilter,
                bool pNormalizarNomeArquivo = false
            )
        {
            // pega o diretorio de destino de extração
            string directory = pExtracPath;
                        
            // Lista de retorno dos arquivos extraidos do zip
            List<string> files = new List<string>();

            // verifica se o diretorio de extração existe, caso contrario cria o mesmo
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
                                    
            using (ZipFile zip = new ZipFile(pZipFilePath))
            {
                // percorre cada arquivo que esta contido no zip
                foreach (ZipEntry entry in zip)
                {
                    // caso sinalizado, atualiza o nome do arquivo (campos com nomes contendo caracter especial não são extraidos do zip)
                    if (pNormalizarNomeArquivo)
                        entry.FileName = NormalizeName(entry.FileName);

                    // obtem a o nome do arquivo
                    if (pRegexFilter.IsMatch(entry.FileName) && IsInsideDirectory(directory, entry.FileName))
                    {
                        // Unlike ReadTextFilesFromZipFile, the extracted files stay in place and
                        // only the entry names, relative to pExtracPath, are returned.
                        entry.Extract(directory, ExtractExistingFileAction.OverwriteSilently);
                        // grava o nome do arquivo na lista de retorno
                        files.Add(entry.FileName);
                    }
                }
            }
            
            //retorna a lista de arquivos extraídos do zip
            return files;
        }


        /// <summary>
        /// Method that read the files that inside the rar file given the rar's file path informed.
        /// </summary>
        /// <param name="pZipFilePath">Rar file's path.</param>
        /// <param name="pRegexFilter">Regex Filter to apply into files's name for filtering.</param>
        public static List<ArquivoTexto> ReadTextFilesFromRarFile
            (
                String pZipFilePath,
                Regex pRegexFilter,
                bool pNormalizarNomeArquivo = false
            )
        {
            // Walks the archive with ReadHeader until it returns false and calls Skip after every
            // entry. Matching non-directory entries are extracted, read as text and deleted.
            List<ArquivoTexto> files = new List<ArquivoTexto>();
            string directory = Path.GetDirectoryName(pZipFilePath);

            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            Unrar unrar = new Unrar();
            unrar.DestinationPath = directory;

            unrar.Open(pZipFilePath, Unrar.OpenMode.Extract);
            while (unrar.ReadHeader())
            {
                if (!unrar.CurrentFile.IsDirectory
                    && pRegexFilter.IsMatch(unrar.CurrentFile.FileName)
                    && IsInsideDirectory(directory, unrar.CurrentFile.FileName))
                {
                    // Here the filter and IsInsideDirectory check the original name and
                    // normalization follows them, while the path read back is built from the
                    // normalized name. The zip version normalizes before filtering.
                    if (pNormalizarNomeArquivo)
                        unrar.CurrentFile.FileName = NormalizeName(unrar.CurrentFile.FileName);

                    unrar.Extract();
                    string filename = Path.Combine(directory, unrar.CurrentFile.FileName);

                    using(StreamReader sr = new StreamReader(filename))
                    {
                        files.Add(new ArquivoTexto(new FileInfo(filename), sr.ReadToEnd()));
                        sr.Close();
                    }

                    FileHelper.TryDeleteFile(filename);
                }
                unrar.Skip();
            }
            unrar.Close();
            
            return files;
        }


        /// <summary>
        /// Extrai todos os arquivos do RAR em um determinado diretorio
        /// </summary>
        public static List<string> ExtractFilesFromRarFile
            (
                String pZipFilePath,
                string pExtracPath,
                Regex pRegexFilter,
                bool pNormalizarNomeArquivo = false
            )
        {
            // lista de retorno
            List<string> files = new List<string>();

            //diretorio de saida arquivos extraidos
            string directory = pExtracPath;

            // verifica se o diretorio existe, caso contrario cria o mesmo
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Same header loop as ReadTextFilesFromRarFile, but files stay in pExtracPath and only
            // their names, normalized when asked, are returned.
            Unrar unrar = new Unrar();
            unrar.DestinationPath = directory;

            // abre o arquivo compactado
            unrar.Open(pZipFilePath, Unrar.OpenMode.Extract);
            
            // percorre cada arquivo que esta contido no arquivo compactado
            while (unrar.ReadHeader())
            {
                // obtem o nome do arquivo atrual da iteração
                if (!unrar.CurrentFile.IsDirectory
                    && pRegexFilter.IsMatch(unrar.CurrentFile.FileName)
                    && IsInsideDirectory(directory, unrar.CurrentFile.FileName))
                {
                    // caso sinalizado, atualiza o nome do arquivo (campos com nomes contendo caracter especial não são extraidos do zip)
                    if (pNormalizarNomeArquivo)
                        unrar.CurrentFile.FileName= NormalizeName(unrar.CurrentFile.FileName);

                    files.Add(unrar.CurrentFile.FileName);

                    unrar.Extract();
                }
                unrar.Skip();
            }
            
            unrar.Close();

            return files;
        }


        /// <summary>
        /// Method that create a txt file given the txtContent, and return the file's byte[].
        /// </summary>
        /// <param name="pConteudoTexto">Txt content.</param>
        public static byte[] GetByteArrayOfTextFile(String pConteudoTexto)
        {
            // Writes the text to the file named by Ambiente.TempFileName as UTF-8 without a
            // byte-order mark, reads the file back whole and deletes it. The result is the UTF-8
            // bytes of pConteudoTexto.
            byte[] retorno;
            string fileName = Ambiente.TempFileName;

            StreamWriter escritor = new StreamWriter(fileName);
            escritor.Write(pConteudoTexto);
            escritor.Close();

            using (FileStream myFileStream = new FileStream(fileName, FileMode.Open))
            {
                using (BinaryReader myBinaryReader = new BinaryReader(myFileStream))
                {
                    retorno = myBinaryReader.ReadBytes(Convert.ToInt32(myFileStream.Length));
                }
            }

            File.Delete(fileName);

            return retorno;
        }

        /// <summary>
        /// Method that try to delete the file given the file path informed. Do not throw any exceptions.
        /// </summary>
        /// <param name="pFilePath">File path</param>
        public static void TryDeleteFile(String pFilePath)
        {
            // Every exception is swallowed, so a locked file or a missing folder silently leaves
            // things as they were.
            try
            {
                File.Delete(pFilePath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method that try to delete the directory wit all folders and files given the directory path informed. Do not throw any exceptions.
        /// </summary>
        /// <param name="pDirectoryPath">File path</param>
        public static void TryDeleteDir(String pDirectoryPath)
        {
            // Deletes recursively; if any file is still open, the folder may remain and no error
            // is raised.
            try
            {
                Directory.Delete(pDirectoryPath, true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Resolves the base folder (the current folder when empty) and base plus entry to absolute
        /// paths. It accepts the entry only when its path starts with the base plus a trailing
        /// separator, compared case-insensitively. Example: base C:\tmp\x with entry ../y.txt
        /// resolves to C:\tmp\y.txt and is rejected, while sub/a.txt gives C:\tmp\x\sub\a.txt and
        /// passes. The trailing separator stops a sibling folder such as C:\tmp\x2 from passing as
        /// a prefix.
        /// </summary>
        private static bool IsInsideDirectory(string pDirectory, string pEntryName)
        {
            string baseDir = Path.GetFullPath(String.IsNullOrEmpty(pDirectory) ? "." : pDirectory);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(Path.Combine(baseDir, pEntryName));
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Strips spaces from the extension only, then replaces each of / : * ? " &lt; &gt; | with
        /// '-'. A backslash is not in that set, so backslash separators survive while forward
        /// slashes become '-'. Example on Windows: "docs/rel 01.t xt" splits into "docs", "rel 01"
        /// and ".t xt", is recombined as "docs\rel 01.txt" and passes the replacement unchanged. A
        /// name without an extension skips the recombination, so "docs/readme" becomes
        /// "docs-readme".
        /// </summary>
        public static string NormalizeName(string fileName)
        {
            string fileNameNormalized = fileName;

            if (!string.IsNullOrEmpty(fileName))
            {
                string directory = Path.GetDirectoryName(fileNameNormalized) ?? string.Empty;
                string name = Path.GetFileNameWithoutExtension(fileNameNormalized);
                string extension = Path.GetExtension(fileNameNormalized) ?? string.Empty;

                if (!string.IsNullOrEmpty(extension))
                {
                    fileNameNormalized = Path.Combine(directory, name + extension.Replace(" ", string.Empty));
                }

                fileNameNormalized = Regex.Replace(fileNameNormalized, @"[\/:*?""<>|]", "-");
            }
            return fileNameNormalized;
        }
    }
}
