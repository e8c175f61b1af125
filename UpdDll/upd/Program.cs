/*
 * Hands the first two command-line arguments to Update and runs it.
 */
using UpdDll;

namespace upd
{
    class Program
    {
        static void Main(string[] args)
        {
            new Update(args[0], args[1]).RunMe();
        }
    }
}
