/*
 * Converts PurchaseData to and from a MessagePack map keyed by field name. Serialize writes a
 * two-entry map with the keys __money and accumulateMoney, each followed by its ObscuredLong value
 * written by the resolver's formatter. Deserialize accepts the entries in any order, skips unknown
 * keys, leaves absent fields at their default and builds a new PurchaseData from what it read.
 * Both methods report the exact number of bytes used, so callers can advance past the value.
 */
using MessagePack;

#pragma warning disable 618
#pragma warning disable 612

namespace MessagePack.Formatters.App
{
    public sealed class PurchaseDataFormatter : IMessagePackFormatter<global::App.PurchaseData>
    {
        /// <summary>
        /// Maps encoded key bytes to field numbers 0 and 1. These numbers must match the switch in
        /// Deserialize and the order of ____stringByteKeys.
        /// </summary>
        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public PurchaseDataFormatter()
        {
            var ____keyMapping = new MessagePack.Internal.AutomataDictionary();
            ____keyMapping.Add("__money", 0);
            ____keyMapping.Add("accumulateMoney", 1);
            this.____keyMapping = ____keyMapping;
            // Keys are encoded once, with their string header, so Serialize can copy them with
            // WriteRaw.
            this.____stringByteKeys = new byte[][]
            {
                MessagePack.MessagePackBinary.GetEncodedStringBytes("__money"),
                MessagePack.MessagePackBinary.GetEncodedStringBytes("accumulateMoney")
            };
        }

        /// <summary>
        /// bytes is passed by ref so the writers can enlarge it, and offset is where writing
        /// starts.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.PurchaseData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null object is written as a single nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            
            var startOffset = offset;
            // The header count must equal the number of key/value pairs written below.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Serialize(ref bytes, offset, value.__money, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[1]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Serialize(ref bytes, offset, value.accumulateMoney, formatterResolver);
            
            // Returns the number of bytes written, not the final offset.
            return offset - startOffset;
        }

        public global::App.PurchaseData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset))
            {
                // Nil takes one byte and yields null.
                readSize = 1;
                return null;
            }

            var startOffset = offset;
            var length = MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            var ____money = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong);
            var ____accumulateMoney = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;

                int key;
                // An unknown key has its value skipped, so extra fields in the data do not stop
                // reading.
                if (!this.____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch(key)
                    {
                        case 0:
                            ____money = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            ____accumulateMoney = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // readSize is set by whichever branch ran, so every value advances offset by its
                // own length.
                offset += readSize;
            } 

            // Reports the length of the whole map, header included.
            readSize = offset - startOffset;

            return new global::App.PurchaseData (){
                __money = ____money,
                accumulateMoney = ____accumulateMoney,
            };
        }
    }
}

#pragma warning restore 618
#pragma warning restore 612
