/*
 * Computes a 32-bit cyclic redundancy checksum of a byte array, using a 256-entry lookup table
 * that the static constructor builds once, before Calc can first run.
 */
namespace App
{
	public static class CRC32
	{
		const int			TABLE_LENGTH	= 0x100;
		static uint[]		crcTable;

		static CRC32()
		{
		    BuildCRC32Table();
		}

		static void BuildCRC32Table()
		{
		    crcTable	= new uint[TABLE_LENGTH];

			for( uint i = 0 ; i < TABLE_LENGTH ; ++i )
			{
				uint		data	= i;
				for( int j = 0 ; j < 8 ; ++j )
				{
					data		= ((data & 1u) == 0u) ? (data >> 1) : ((data >> 1) ^ 0xEDB88320u);
				}
				crcTable[i]		= data;
			}
		}

		public static uint Calc(byte[] buf)
		{
			uint		crc		= 0xFFFFFFFFu;
			for( int i = 0 ; i < buf.Length ; ++i )
			{
    			// Each byte picks a table entry by the low 8 bits of the running value XOR that
    			// byte, and the remaining 24 bits shift down.
    			crc			= crcTable[(crc ^ buf[i]) & 0xFFu] ^ (crc >> 8);
		    }
		    return (uint)(crc ^ 0xFFFFFFFFu);
		}
	}
}
