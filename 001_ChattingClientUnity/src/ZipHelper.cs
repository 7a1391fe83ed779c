/*
 * Compresses a file to zlib format and decompresses a zlib byte array into a file. Both copy data
 * in 2048-byte chunks through DotNetZip's ZlibStream.
 */
using System.IO;
using UnityEngine;
using Ionic.Zlib;
using System;


public class ZipHelper
{
    //using ZlibStream
    public static void CompressFileWithZlibStream(string strUncompressPath_, string strCompressPath_, out string CRC, CompressionLevel eLevel_ = CompressionLevel.Level9)
    {
        using (var fin = File.OpenRead(strUncompressPath_))
        using (var fout = File.Create(strCompressPath_))
        using (Stream input = new ZlibStream(fout, Ionic.Zlib.CompressionMode.Compress, eLevel_))
        {
            byte[] buffer = new byte[2048];
            int len;
            while ((len = fin.Read(buffer, 0, buffer.Length)) != 0)
            {
                input.Write(buffer, 0, len);
            }
        }
        // This runs after the using block, so the ZlibStream has been disposed and its final
        // compressed data is in the file before it is read back.
        byte[] compressbyte = File.ReadAllBytes(strCompressPath_);
        // The CRC output is the MD5Util.GetHash string of the compressed bytes, not of the
        // original file.
        CRC = MD5Util.GetHash(compressbyte);
    }

    //使用 ZlibStream進行解壓縮
    public static void DecompressWithZlibstream(Byte[] byBundle, String strDecompressFileName, String strOutputPath_)
    {
        int size;

        //处理解压后的数据
        byte[] data = new byte[2048];

        using (MemoryStream memory = new MemoryStream(byBundle))
        {
            using (Stream input = new ZlibStream(memory, Ionic.Zlib.CompressionMode.Decompress, Ionic.Zlib.CompressionLevel.Level9))
            {
                //准备接收解压数据的流存储
                using (FileStream streamWriter = new FileStream((strOutputPath_ + "/" + strDecompressFileName), FileMode.Create))
                {
                    // The output file is strOutputPath_ + "/" + strDecompressFileName, created or
                    // overwritten; copying stops when the zlib stream returns 0 bytes.
                    while ((size = input.Read(data, 0, data.Length)) > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                }
            }
            memory.Close();
        }
    }
}
