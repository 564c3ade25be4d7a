using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Bank_Teszt.Tests
{
    [TestClass()]
    public class TBankTests
    {
        [TestMethod()]
        public void TBankTest()
        {
            // The relative path resolves against the test run's working directory.
            System.IO.FileStream fs = new System.IO.FileStream("szmla_gen.csv", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(fs);


            string line = sr.ReadLine();

            while (line != null)
            { 
                
                // Split() with no arguments splits on any whitespace, so fields must be space or
                // tab separated; a line with fewer than four fields throws
                // IndexOutOfRangeException.
                string[] darabok = line.Split();
                // Convert.ToInt32 throws FormatException on a non-integer balance, failing the
                // test.
                TBank mybank = new TBank(darabok[0], darabok[1], darabok[2], Convert.ToInt32(darabok[3]));
                line = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
        }
    }
}
