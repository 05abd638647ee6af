// Stand-in: TestData.Setup2345 is another vendor's setup/promotion component that the program calls once at
// start. It is not part of this program and is not rebuilt; this stand-in takes and returns nothing and does nothing.
namespace TestData
{
    public static class Setup2345
    {
        public static void setupProgram()
        {
        }
    }
}
