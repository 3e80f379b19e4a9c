/*
 * Base for settings objects stored as one string property of an ApplicationSettingsBase. Saving
 * writes the LatestVersion string, a random int and the subclass payload with a BinaryWriter,
 * gzips the bytes and stores them as Base64 under PropertyName. Loading reverses those steps and
 * hands the positioned reader to the subclass's Read. Settings must be non-null before Load or
 * Save. Load rewrites the entry from the current values whenever Version, which stays "0" when
 * nothing is stored, differs from LatestVersion.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;

namespace OutlookTemplates.Core.Settings
{
    public abstract class Setting<T>
        where T : Setting<T>
    {
        #region properties

        private int Counter { get; set; }
        private string Version { get; set; }

        #endregion

        #region constructor

        protected Setting()
        {
            // With no stored data, Version stays "0"; Load sees a mismatch with a LatestVersion
            // such as "1.00" and writes a fresh entry.
            Version = "0";
        }

        #endregion

        #region Methods

        #region abstract methods

        protected abstract void Reset();

        protected abstract void Read(BinaryReader reader);

        protected abstract void Write(BinaryWriter writer);

        #endregion

        #region zip methods

        private byte[] Compress()
        {
            var ms = new MemoryStream();

            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(LatestVersion);

            int counter = new Random().Next();
            Counter = counter;
            bw.Write(counter);

            Write(bw);

            // ToArray is called after Close, which MemoryStream still allows.
            bw.Close();
            ms.Close();

            byte[] uncompressed = ms.ToArray();

            MemoryStream zippedStream = new MemoryStream();
            // The GZipStream must be disposed before ToArray so that its final block is flushed
            // into zippedStream.
            using (GZipStream zippedGzipStream = new GZipStream(zippedStream, CompressionMode.Compress))
            {
                zippedGzipStream.Write(uncompressed, 0, uncompressed.Length);
            }

            return zippedStream.ToArray();
        }

        private static string CompressToString(byte[] zipData)
        {
            return Convert.ToBase64String(zipData);
        }

        private void Decompress(byte[] zipData)
        {
            if (zipData == null || zipData.Length == 0)
            {
                return;
            }

            // get the zip into a stream
            MemoryStream zippedStream = new MemoryStream(zipData);

            // de-compress the file
            List<byte> unzippedData = new List<byte>();
            // Bytes are read one at a time until -1; data that is not valid gzip throws here,
            // outside the try below.
            using (GZipStream zippedGzipStream = new GZipStream(zippedStream, CompressionMode.Decompress))
            {
                int data;

                //Read on unzipped stream
                while ((data = zippedGzipStream.ReadByte()) != -1)
                {
                    unzippedData.Add((byte)data);
                }
            }

            MemoryStream msUnzipped = new MemoryStream(unzippedData.ToArray());
            BinaryReader br = new BinaryReader(msUnzipped);
            // EndOfStreamException is an IOException, so a truncated payload keeps whatever fields
            // were read before the data ran out.
            try
            {
                Version = br.ReadString();

                Counter = br.ReadInt32();

                Read(br);
            }
            catch (ObjectDisposedException) { }
            catch (IOException) { }
            finally
            {
                br.Close();
                msUnzipped.Close();
            }
        }

        private void DecompressString(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            byte[] zipData = Convert.FromBase64String(text);

            Decompress(zipData);
        }

        #endregion

        protected void Load()
        {
            // A missing or non-string value becomes null, which DecompressString skips.
            var strData = Settings[PropertyName] as string;
            DecompressString(strData);

            if (Version != LatestVersion)
            {
                Settings[PropertyName] = CompressToString(Compress());
                Settings.Save();
            }
        }

        protected void Save()
        {
            Settings[PropertyName] = CompressToString(Compress());
            Settings.Save();
        }

        #region Abstract Properties

        protected abstract string LatestVersion { get; }
        protected abstract string PropertyName { get; }
        protected abstract ApplicationSettingsBase Settings { get; }

        #endregion

        #endregion
    }
}
