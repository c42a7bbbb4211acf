using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Folder permissions. On Windows they are the folder's access rules; elsewhere the Unix
    /// permission bits stand for them (the rights given to everyone become the bits of owner,
    /// group and others).
    /// </summary>
    public static class SecurityHelper
    {
        private static bool Windows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string pCaminho, uint pModo);

        /// <summary>Removes every access rule the folder holds, inherited ones included.</summary>
        public static void RemoveAll(string pPasta)
        {
            if (Windows)
            {
                DirectorySecurity seguranca = Directory.GetAccessControl(pPasta);
                seguranca.SetAccessRuleProtection(true, false);
                foreach (FileSystemAccessRule regra in seguranca.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                    seguranca.RemoveAccessRuleAll(regra);
                Directory.SetAccessControl(pPasta, seguranca);
            }
            else
            {
                Chmod(pPasta, 0);
            }
        }

        /// <summary>Gives everyone the rights on the folder and on what it holds.</summary>
        public static void SetDirectorySecurityForEveryone(string pPasta, FileSystemRights pDireitos)
        {
            if (Windows)
            {
                DirectorySecurity seguranca = Directory.GetAccessControl(pPasta);
                seguranca.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), pDireitos,
                                                                 InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                                 PropagationFlags.None, AccessControlType.Allow));
                Directory.SetAccessControl(pPasta, seguranca);
            }
            else
            {
                uint bits = 0;
                if ((pDireitos & FileSystemRights.ReadData) != 0) bits |= 4;
                if ((pDireitos & FileSystemRights.WriteData) != 0) bits |= 2;
                if ((pDireitos & FileSystemRights.Traverse) != 0) bits |= 1;
                Chmod(pPasta, bits << 6 | bits << 3 | bits);
            }
        }

        private static void Chmod(string pPasta, uint pModo)
        {
            if (!Directory.Exists(pPasta))
                throw new DirectoryNotFoundException(pPasta);
            if (chmod(Path.GetFullPath(pPasta), pModo) != 0)
                throw new UnauthorizedAccessException(string.Format("chmod {0} failed (errno {1}).", pPasta, Marshal.GetLastWin32Error()));
        }
    }
}
