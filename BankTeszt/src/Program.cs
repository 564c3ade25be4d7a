/*
 * Creates one TBank with a well-formed account number and waits for Enter.
 */
using System;

namespace Bank_Teszt
{
    class Program
    {
        static void Main(string[] args)
        {
            TBank Pisti = new TBank("Digi", "2005.10.28", "00000001-00000001-00000001", 1000000);
            Console.ReadLine();
        }
    }
}
