/*
 * Converts an ObscuredBool to and from a five-element MessagePack array of its internal fields
 * rather than the plain bool. The fields are the crypto key as a byte, the hidden value as Int32,
 * and then the inited, fake-value and fake-value-active flags. Because the raw fields are copied
 * in both directions, the stored form comes back exactly as it was written. ObscuredBool is a
 * struct, so nil input cannot become null, and Deserialize throws instead.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes
{
    public sealed class ObscuredBoolFormatter : IMessagePackFormatter<ObscuredBool>
    {

        public int Serialize(ref byte[] bytes, int offset, ObscuredBool value, IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            // There is no nil check: a struct value always exists. The count 5 must equal the five
            // writes below, in the order that Deserialize's switch reads them.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 5);
            // The key is written as a byte and the hidden value as an Int32. Deserialize reads
            // them back with the same widths at positions 0 and 1.
            offset += MessagePackBinary.WriteByte(ref bytes, offset, value.__currentCryptoKey);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.__hiddenValue);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.__inited);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.__fakeValue);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.__fakeValueActive);

            return offset - startOffset;
        }

        public ObscuredBool Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            // A nil payload has no struct to return, so this throws InvalidOperationException
            // instead of giving a default value.
            if (MessagePackBinary.IsNil(bytes, offset)) { throw new System.InvalidOperationException("typecode is null, struct not supported"); }
            var startOffset = offset;
            // The payload length drives the loop. Positions beyond it stay at default; for
            // example, length 2 leaves inited, the fake value and the active flag all false.
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __currentCryptoKey__ = default(Byte);
            var __hiddenValue__ = default(Int32);
            var __inited__ = default(bool);
            var __fakeValue__ = default(bool);
            var __fakeValueActive__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __currentCryptoKey__ = MessagePackBinary.ReadByte(bytes, offset, out readSize);
                        break;
                    case 1:
                        __hiddenValue__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 2:
                        __inited__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 3:
                        __fakeValue__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 4:
                        __fakeValueActive__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past index 4 are skipped whole, so a longer array still reads.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Total bytes used, header included, for the caller to step past.
            readSize = offset - startOffset;

            // Fields are set directly on a fresh struct, so the key and hidden value are kept as
            // they were written, with no re-encoding.
            var ____result = new ObscuredBool();
            ____result.__currentCryptoKey = __currentCryptoKey__;
            ____result.__hiddenValue = __hiddenValue__;
            ____result.__inited = __inited__;
            ____result.__fakeValue = __fakeValue__;
            ____result.__fakeValueActive = __fakeValueActive__;
            return ____result;
        }
    }
}
