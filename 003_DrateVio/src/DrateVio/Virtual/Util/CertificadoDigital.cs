using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// The company's digital certificate (e-CNPJ, A1), found by its serial number in the personal
    /// ("My") certificate store: first the current user's, then the local machine's. Under Mono
    /// these stores are the folders ~/.config/.mono/certs/My and /usr/share/.mono/certs/My, filled
    /// by certmgr (.ci/setup).
    /// </summary>
    public static class CertificadoDigital
    {
        private static readonly StoreLocation[] Locais = { StoreLocation.CurrentUser, StoreLocation.LocalMachine };

        /// <summary>
        /// Returns the certificate whose serial number is <paramref name="serial"/>, with its
        /// private key. Serials are compared in hexadecimal ignoring case, blanks (also the
        /// invisible marks that copying from the Windows certificate dialog adds), colons and
        /// leading zeros. Throws when no certificate of that serial is in either store, or when
        /// the ones found have no private key.
        /// </summary>
        public static X509Certificate2 GetCertificado(string serial)
        {
            string procurado = NormalizarSerial(serial);
            if (procurado.Length == 0)
            {
                throw new ArgumentException("O número de série do certificado digital não foi informado (verifique as configurações da empresa).", "serial");
            }

            List<X509Certificate2> semChave = new List<X509Certificate2>();
            List<string> erros = new List<string>();

            foreach (StoreLocation local in Locais)
            {
                X509Store store = new X509Store(StoreName.My, local);
                try
                {
                    store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                }
                catch (CryptographicException ex)
                {
                    // A store that does not exist (Mono creates the folder on the first import)
                    // holds nothing.
                    erros.Add(local + ": " + ex.Message);
                    continue;
                }

                try
                {
                    X509Certificate2[] candidatos = store.Certificates
                        .Cast<X509Certificate2>()
                        .Where(c => NormalizarSerial(c.SerialNumber) == procurado)
                        .OrderByDescending(c => c.NotAfter)
                        .ToArray();

                    foreach (X509Certificate2 certificado in candidatos)
                    {
                        if (certificado.HasPrivateKey)
                        {
                            return certificado;
                        }
                        semChave.Add(certificado);
                    }
                }
                finally
                {
                    store.Close();
                }
            }

            if (semChave.Count > 0)
            {
                throw new CryptographicException(string.Format(
                    "O certificado digital de número de série '{0}' ({1}) foi encontrado no repositório 'My', mas sem a chave privada: importe-o com a chave (arquivo .pfx).",
                    serial.Trim(), semChave[0].Subject));
            }

            StringBuilder mensagem = new StringBuilder();
            mensagem.AppendFormat(
                "O certificado digital de número de série '{0}' não foi encontrado no repositório de certificados 'My' do usuário atual ({1}) nem no da máquina local.",
                serial.Trim(), Environment.UserName);
            if (erros.Count > 0)
            {
                mensagem.Append(" Repositórios não abertos: ").Append(string.Join("; ", erros));
            }
            throw new CryptographicException(mensagem.ToString());
        }

        /// <summary>
        /// The serial in upper-case hexadecimal without blanks, invisible marks, colons and
        /// leading zeros ("" for null or blank).
        /// </summary>
        private static string NormalizarSerial(string serial)
        {
            if (serial == null)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder(serial.Length);
            foreach (char c in serial)
            {
                if (char.IsWhiteSpace(c) || c == ':' || char.GetUnicodeCategory(c) == UnicodeCategory.Format)
                {
                    continue;
                }
                sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString().TrimStart('0');
        }
    }
}
