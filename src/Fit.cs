/*
 * Gathers the FIT protocol constants the generator uses: reserved field numbers, header and record
 * sizes, and base type codes with their byte sizes.
 */
namespace FitGen
{
    #region Class Fit
    /// <summary>Implements the Global FIT messages.</summary>
    internal class Fit
    {
        /// <summary>field = Invalid</summary>
        public const int INVALID_FIELD_NUM = 255;

        /// <summary>field = message_index</summary>
        public const int MESSAGE_INDEX_FIELD_NUM = 254;

        /// <summary>field = timestamp</summary>
        public const int TIMESTAMP_FIELD_NUM = 253;

        /// <summary>field = checksum</summary>
        public const int CHECKSUM_FIELD_NUM = 252;

        /// <summary>field = pad</summary>
        public const int PAD_FIELD_NUM = 251;

        /// <summary>field = mesg_part</summary>
        public const int MESG_PART_FIELD_NUM = 250;

        /// <summary>
        /// Mesg.DefSize is EMPTY_MESG_DEF_SIZE plus FIELD_DEF_SIZE per enabled field, and File.Size
        /// adds RECORD_HDR_SIZE before each record.
        /// </summary>
        public const int FILE_HDR_SIZE = 14;
        public const int RECORD_HDR_SIZE = 1;
        public const int EMPTY_MESG_DEF_SIZE = 5;
        public const int FIELD_DEF_SIZE = 3;
        public const int DEV_FIELD_DEF_SIZE = 3;
        public const int MESG_MAX_SIZE = 0xFFFF;
        public const int FIELD_MAX_SIZE = 0xFF;
        public const int FILE_CRC_SIZE = 2;

        #region Base Type Masks
        /// <summary>
        /// A base type code keeps its type number in the low five bits and sets 0x80 for the
        /// multi-byte types.
        /// </summary>
        public const int BASE_TYPE_ENDIAN_FLAG = 0x80;
        public const int BASE_TYPE_RESERVED = 0x60;
        public const int BASE_TYPE_NUM_MASK = 0x1F;
        #endregion

        #region Base Type (Bit fields)
        /// <summary>
        /// Example: uint16 is 0x84, whose number is 0x84 &amp; 0x1F = 4, and baseTypeSizes[4] is 2.
        /// </summary>
        public const int BASE_TYPE_ENUM = 0x00;
        public const int BASE_TYPE_SINT8 = 0x01;
        public const int BASE_TYPE_UINT8 = 0x02;
        public const int BASE_TYPE_SINT16 = 0x83;
        public const int BASE_TYPE_UINT16 = 0x84;
        public const int BASE_TYPE_SINT32 = 0x85;
        public const int BASE_TYPE_UINT32 = 0x86;
        public const int BASE_TYPE_STRING = 0x07;
        public const int BASE_TYPE_FLOAT32 = 0x88;
        public const int BASE_TYPE_FLOAT64 = 0x89;
        public const int BASE_TYPE_UINT8Z = 0x0A;
        public const int BASE_TYPE_UINT16Z = 0x8B;
        public const int BASE_TYPE_UINT32Z = 0x8C;
        public const int BASE_TYPE_BYTE = 0x0D;
        public const int BASE_TYPE_SINT64 = 0x8E;
        public const int BASE_TYPE_UINT64 = 0x8F;
        public const int BASE_TYPE_UINT64Z = 0x90;
        #endregion

        public const int BASE_TYPES = 17;

        /// <summary>
        /// Indexed by base type number, not by the full code. Its 17 entries match BASE_TYPES and
        /// follow the codes' numbers 0 to 16; e.g. uint64z 0x90 &amp; 0x1F = 16 gives 8.
        /// </summary>
        public static readonly int[] baseTypeSizes = new int[] {
				1, // enum
				1, // sint8
				1, // uint8
				2, // sint16
				2, // uint16
				4, // sint32
				4, // uint32
				1, // string
				4, // float32
				8, // float64
				1, // uint8z
				2, // uint16z
				4, // uint32z
				1, // byte
				8, // sint64
				8, // uint64
				8, // uint64z
            };
    }
    #endregion
}
