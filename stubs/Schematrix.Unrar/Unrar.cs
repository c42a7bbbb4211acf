// Stand-in for the Schematrix UnRAR wrapper (a .NET wrapper of unrar.dll, outside code that no
// registry serves). It reads RAR archives through SharpCompress and keeps only the members this
// project calls.
using System;
using System.Collections.Generic;
using System.IO;
using SharpCompress.Archives.Rar;

namespace Schematrix
{
    public class Unrar : IDisposable
    {
        public enum OpenMode { List, Extract }

        private RarArchive archive;
        private IEnumerator<RarArchiveEntry> entries;

        public string DestinationPath { get; set; }

        /// <summary>The entry that the last ReadHeader reached.</summary>
        public RarFileInfo CurrentFile { get; private set; }

        public void Open(string archivePath, OpenMode mode)
        {
            Close();
            archive = RarArchive.Open(archivePath);
            entries = archive.Entries.GetEnumerator();
        }

        /// <summary>Moves to the next entry; false at the end of the archive.</summary>
        public bool ReadHeader()
        {
            if (entries == null)
                throw new InvalidOperationException("No archive is open.");
            if (!entries.MoveNext())
            {
                CurrentFile = null;
                return false;
            }
            CurrentFile = new RarFileInfo(entries.Current);
            return true;
        }

        /// <summary>Writes the current entry under DestinationPath, by its (possibly renamed) FileName.</summary>
        public void Extract()
        {
            if (CurrentFile == null)
                throw new InvalidOperationException("No entry has been read.");
            string target = Path.Combine(DestinationPath ?? ".", CurrentFile.FileName);
            if (CurrentFile.IsDirectory)
            {
                Directory.CreateDirectory(target);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            using (Stream input = CurrentFile.Entry.OpenEntryStream())
            using (FileStream output = File.Create(target))
            {
                input.CopyTo(output);
            }
        }

        /// <summary>Leaves the current entry; the next ReadHeader moves past it.</summary>
        public void Skip()
        {
        }

        public void Close()
        {
            entries = null;
            CurrentFile = null;
            if (archive != null)
            {
                archive.Dispose();
                archive = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class RarFileInfo
    {
        internal RarFileInfo(RarArchiveEntry entry)
        {
            Entry = entry;
            FileName = entry.Key;
            IsDirectory = entry.IsDirectory;
        }

        internal RarArchiveEntry Entry { get; private set; }

        public string FileName { get; set; }

        public bool IsDirectory { get; private set; }
    }

    // Event arguments named by the delegates in Schematrix/NewFileEventArgs.cs.
    public class NewFileEventArgs : EventArgs { }
    public class NewVolumeEventArgs : EventArgs { }
    public class PasswordRequiredEventArgs : EventArgs { }
    public class DataAvailableEventArgs : EventArgs { }
    public class MissingVolumeEventArgs : EventArgs { }
    public class ExtractionProgressEventArgs : EventArgs { }
}
