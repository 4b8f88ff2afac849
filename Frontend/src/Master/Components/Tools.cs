/*
 * Helpers for listing a directory's files and for decoding compressed server replies; the client
 * applies the decoding to the gameserver list reply.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace Master.Components
{
    static class Tools
    {
        /// <summary>
        /// Adds the full paths of files directly in path, not in subfolders; exceptions are
        /// swallowed, so errors such as a missing directory add nothing.
        /// </summary>
        public static void GetDirFiles(string path, List<string> out_Lst)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] fi = di.GetFiles();
                foreach (var d in fi)
                    out_Lst.Add(d.FullName);
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Base64-decodes the input, inflates raw Deflate data and decodes UTF-8 in 4096-byte
        /// chunks; bad Base64 throws FormatException.
        /// </summary>
        public static string decomprStr(string value)
        {
            string result = "";
            byte[] bytes = Convert.FromBase64String(value);
            MemoryStream ms = new MemoryStream(bytes);
            using (System.IO.Compression.DeflateStream dsEx = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress))
            {
                byte[] buffer = new byte[4096];
                char[] chars = new char[System.Text.Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                // Kept across reads so that a multibyte character split between chunks is
                // completed by the next read.
                System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
                int count = 0;
                do
                {
                    count = dsEx.Read(buffer, 0, buffer.Length);
                    result += new string(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0));
                } while (count > 0);
                dsEx.Close();
            }
            ms.Close();
            ms.Dispose();

            return result;
       }
    }   
}
