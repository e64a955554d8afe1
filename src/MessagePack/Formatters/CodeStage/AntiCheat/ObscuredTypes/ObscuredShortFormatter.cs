/*
 * Converts an ObscuredShort to and from a five-element MessagePack array of its internal fields
 * instead of the plain short. The crypto key, hidden value and fake value are Int16, and the
 * inited and fake-value-active flags are bool. Writing and reading the raw fields returns the same
 * stored state after a round-trip. As a struct it has no null form, so Deserialize throws when it
 * meets nil.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes
{
    public sealed class ObscuredShortFormatter : IMessagePackFormatter<ObscuredShort>
    {

        public int Serialize(ref byte[] bytes, int offset, ObscuredShort value, IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            // No nil check is needed for a struct. The count 5 must equal the writes below and the
            // cases in Deserialize.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 5);
            // All three numeric parts use Int16, so the reads at positions 0, 1 and 3 must also be
            // Int16 to keep the values in range.
            offset += MessagePackBinary.WriteInt16(ref bytes, offset, value.__currentCryptoKey);
            offset += MessagePackBinary.WriteInt16(ref bytes, offset, value.__hiddenValue);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.__inited);
            offset += MessagePackBinary.WriteInt16(ref bytes, offset, value.__fakeValue);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.__fakeValueActive);

            return offset - startOffset;
        }

        public ObscuredShort Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            // Nil cannot become a struct, so this throws InvalidOperationException.
            if (MessagePackBinary.IsNil(bytes, offset)) { throw new System.InvalidOperationException("typecode is null, struct not supported"); }
            var startOffset = offset;
            // The loop length comes from the payload. A short array leaves the rest at default;
            // for example, length 1 keeps only the key and leaves the hidden value 0.
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __currentCryptoKey__ = default(Int16);
            var __hiddenValue__ = default(Int16);
            var __inited__ = default(bool);
            var __fakeValue__ = default(Int16);
            var __fakeValueActive__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __currentCryptoKey__ = MessagePackBinary.ReadInt16(bytes, offset, out readSize);
                        break;
                    case 1:
                        __hiddenValue__ = MessagePackBinary.ReadInt16(bytes, offset, out readSize);
                        break;
                    case 2:
                        __inited__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 3:
                        __fakeValue__ = MessagePackBinary.ReadInt16(bytes, offset, out readSize);
                        break;
                    case 4:
                        __fakeValueActive__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past position 4 are skipped whole, so longer arrays still read.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Total bytes used, header included, so the caller can continue after this value.
            readSize = offset - startOffset;

            // The raw fields are set on a new struct as read, keeping the key and hidden value
            // exactly as they were serialized.
            var ____result = new ObscuredShort();
            ____result.__currentCryptoKey = __currentCryptoKey__;
            ____result.__hiddenValue = __hiddenValue__;
            ____result.__inited = __inited__;
            ____result.__fakeValue = __fakeValue__;
            ____result.__fakeValueActive = __fakeValueActive__;
            return ____result;
        }
    }
}
