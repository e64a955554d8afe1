using UnityEngine;
using System;
using System.IO;
using Ionic.Zlib;

namespace App
{
    public static class URLSchemeUtil
    {
        /// <summary>
        /// A string starting with this prefix at position 0 is decoded as a web link.
        /// </summary>
        const string WebURLPrefix = "https://maps.example/?p=";
        const string Protocol = "dragonlife";

        /// <summary>
        /// Source of the XOR mask used by Encrypt and Decrypt; changing it makes previously shared
        /// URLs undecodable.
        /// </summary>
        const uint CompressKey = 3934866975;

        public static string Encode(MapData mapData)
        {
            try
            {
                var buff = SerializeMapData(mapData);
                Debug.Log("SerialzeBuffSize: " + buff.Length);

                // The masking step comes before compression, so Decode must decompress first and
                // unmask second.
                buff = Encrypt(buff);
                Debug.Log("EncryptBuffSize: " + buff.Length);

                if (null == buff)
                {
                    return null;
                }

                buff = Compress(buff);

                var encodedStr = Convert.ToBase64String(buff);
                // '+' and '/' are swapped for URL-friendly characters; Decode swaps them back
                // before Base64 decoding.
                encodedStr = encodedStr.Replace('+', '-').Replace('/', '_');

                Debug.Log("EncodedBuffSize: " + encodedStr.Length);

                return WebURLPrefix + encodedStr;
            }
            catch (Exception e)
            {
                Debug.LogWarning("URLSchemeUtil.Encode failed got below exception.");
                Debug.LogWarning(e.Message);
                Debug.LogWarning(e.StackTrace);
            }

            return null;
        }

        public static MapData Decode(string url)
        {
            try
            {
                var rmUrlText = url;
                // The web prefix counts only when it is at the very start of the string.
                var index = rmUrlText.IndexOf(WebURLPrefix);
                if (0 == index)
                {
                    rmUrlText = url.Substring(WebURLPrefix.Length);
                }
                else
                {
                    var protocolHeader = string.Format("{0}://", Protocol);
                    var protocolIndex = rmUrlText.IndexOf(protocolHeader);

                    if (0 > protocolIndex)
                    {
                        return null;
                    }

                    // Removes as many leading characters as the header is long.
                    rmUrlText = rmUrlText.Substring(protocolHeader.Length);
                }

                rmUrlText = rmUrlText.Replace('-', '+').Replace('_', '/');

                var buff = Convert.FromBase64String(rmUrlText);

                buff = Decompress(buff);

                // XOR is its own inverse, so Decrypt repeats the same loop as Encrypt.
                buff = Decrypt(buff);

                return DesirializeMapData(buff);
            }
            catch (Exception e)
            {
                Debug.LogWarning("URLSchemeUtil.Decode failed got below exception. url:" + url);
                Debug.LogWarning(e.Message);
                Debug.LogWarning(e.StackTrace);
            }

            return null;
        }

        static byte[] Compress(byte[] bytes)
        {
            var ms = new MemoryStream();

            // The final true leaves ms open, so it can still be read after the zlib stream is
            // disposed. Disposing the zlib stream flushes the remaining compressed data, so
            // ToArray must come after the using block.
            using (var compStream = new ZlibStream(ms, CompressionMode.Compress, CompressionLevel.Level9, true))
            {
                // データの圧縮
                compStream.Write(bytes, 0, bytes.Length);
            } // end using

            return ms.ToArray();
        }

        static byte[] Decompress(byte[] bytes)
        {
            // Reads 128 bytes at a time until Read returns 0, so output of any length is
            // collected.
            const int ChunkSize = 128;

            byte[] buffChunk = new byte[ChunkSize];
            MemoryStream msIn = new MemoryStream(bytes);
            MemoryStream msOut = new MemoryStream();

            using (ZlibStream decompStream = new ZlibStream(msIn, CompressionMode.Decompress, true))
            {
                int recvsize;

                while (0 < (recvsize = decompStream.Read(buffChunk, 0, buffChunk.Length)))
                {
                    // データの伸長
                    msOut.Write(buffChunk, 0, recvsize);
                } // end while
            } // end use

            return msOut.ToArray();
        }

        static byte[] Encrypt(byte[] bytes)
        {
            var buff = new byte[bytes.Length];
            bytes.CopyTo(buff, 0);

            var shift = 0;
            for (int i = 0; i < buff.Length; i++)
            {
                // shift counts bits and cycles 0, 1, 2, 3. Each byte is XORed with the low 8 bits
                // of the key shifted right by that many bits, so the mask repeats every 4 bytes.
                buff[i] = (byte)(buff[i] ^ ((CompressKey) >> shift));
                shift = (shift + 1) % 4;
            }

            return buff;
        }

        static byte[] Decrypt(byte[] bytes)
        {
            var buff = new byte[bytes.Length];
            bytes.CopyTo(buff, 0);

            var shift = 0;
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = (byte)(buff[i] ^ ((CompressKey) >> shift));
                shift = (shift + 1) % 4;
            }

            return buff;
        }

        static byte[] SerializeMapData(MapData mapData)
        {
            var retStream = new MemoryStream();
            var binWriter = new BinaryWriter(retStream);

            // The format version is written as a 4-byte int; DesirializeMapData rejects any
            // positive value.
            binWriter.Write(0); // 先頭にシリアライザのバージョンを設定する

            binWriter.Write(mapData.UID);
            binWriter.Write((byte)mapData.category);
            binWriter.Write((byte)mapData.level);

            // The ID count is stored in one byte, so a count above 255 is stored modulo 256.
            binWriter.Write((byte)mapData.masterIDs.Length);
            for (int i = 0; i < mapData.masterIDs.Length; i++)
            {
                // Each ID is cut to 16 bits and then written as a 4-byte int, so an ID of 70000 is
                // stored as 4464.
                binWriter.Write((int)(short)mapData.masterIDs[i]);
            }

            return retStream.ToArray();
        }

        static MapData DesirializeMapData(byte[] bytes)
        {
            var retStream = new MemoryStream(bytes);
            var binReader = new BinaryReader(retStream);

            // 先頭にシリアライザのバージョンを確認(古いシリアライザでの読み込みは対応しない)
            int serializeVer = binReader.ReadInt32();
            // Only a positive version is rejected; the reads below must follow the same field
            // order as SerializeMapData.
            if (0 < serializeVer)
            {
                Debug.LogWarningFormat("MapData serialize versioon missmatch. appVer:{0} vs mapVer:{1}", 0, serializeVer);
                return null;
            }

            // ReadString matches the length-prefixed string that BinaryWriter writes for UID.
            string uid = binReader.ReadString();

            var mapCategory = (MasterEnum.MapCategory)binReader.ReadByte();
            var mapLevel = (MapLevel)binReader.ReadByte();

            var masterIDsLen = binReader.ReadByte();
            int[] masterIDs = new int[masterIDsLen];
            for (int i = 0; i < masterIDsLen; i++)
            {
                masterIDs[i] = binReader.ReadInt32();
            }

            var retMapData = MapData.CreateByShare(uid, mapCategory, mapLevel, masterIDs);

            Debug.Log("Desirialized MapData: " + retMapData);

            return retMapData;
        }
    }
}
