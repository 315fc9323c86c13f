namespace FitGen
{
    // The state FitGen works in: the product whose configuration is read or written, the message
    // definition (main or alternate) of that product, and whether the output is byte aligned.
    public class ProgramConfig
    {
        public int ProductIndex { get; set; }

        public int MesgIndex { get; set; }

        public bool OutputUsesByteAlignment { get; set; }
    }
}
