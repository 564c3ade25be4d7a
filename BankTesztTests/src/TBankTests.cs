/*
 * Unit tests for TBank that build accounts from fixed owner names, birth dates and account
 * numbers, then check account-number validation, withdrawal, crediting, transfer and lookups
 * through their boolean or returned values. Each test creates its own TBank instances, so no
 * account state carries between tests. The withdrawal assertions probe each balance at its limit:
 * a refused amount followed by one unit less pins down the balance after the earlier steps.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;

namespace Bank_Teszt.Tests
{
    [TestClass()]
    public class TBankTests
    {
        /// <summary>
        /// Both numbers use three hyphen-separated eight-digit groups, the form EllSzlaTest expects
        /// to be accepted.
        /// </summary>
        private const string Szamla1 = "11111111-22222222-33333333";
        private const string Szamla2 = "12345678-87654321-11223344";

        /// <summary>
        /// There are no assertions here; the test passes if every line of the file builds a TBank
        /// without throwing.
        /// </summary>
        [TestMethod()]
        public void TBankTest()
        {
            // The relative path resolves against the test run's working directory.
            using System.IO.FileStream fs = new System.IO.FileStream("szmla_gen.csv", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using System.IO.StreamReader sr = new System.IO.StreamReader(fs);


            // Reading once before the loop and again at its end stops when ReadLine returns null
            // at end of file; an empty file runs no iterations.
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

        [TestMethod()]
        public void MainTest()
        {
            // Console input is replaced by a reader holding one newline, so a line read by the
            // program's Main returns at once instead of waiting for the keyboard.
            System.IO.TextReader input = Console.In;
            Console.SetIn(new System.IO.StringReader(Environment.NewLine));
            try
            {
                // Main is invoked by reflection with an empty argument array.
                typeof(TBank).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring the saved reader in finally runs even if Main throws, so later tests
                // see the original input.
                Console.SetIn(input);
            }
        }

        [TestMethod()]
        public void EllSzlaTest()
        {
            TBank bank = new TBank("Anna", "1990.03.15", "00000000-12345678-12345678", 1000);
            // A well-formed number other than this account's own is expected to pass, while its
            // own number, two groups, letters and a nine-digit last group are expected to fail.
            Assert.IsTrue(bank.EllSzla("00000001-00000001-00000001"));
            Assert.IsFalse(bank.EllSzla("00000000-12345678-12345678"));
            Assert.IsFalse(bank.EllSzla("00000001-00000001"));
            Assert.IsFalse(bank.EllSzla("ABCDEFGH-12345678-12345678"));
            Assert.IsFalse(bank.EllSzla("11111111-22222222-333333334"));
            Assert.IsFalse(bank.Penzkivet("00000000-12345678-12345678", 10));
        }

        [TestMethod()]
        public void PenzkivetTest()
        {
            TBank bank = new TBank("Anna", "1990.03.15", Szamla1, 1000);
            Assert.IsFalse(bank.Penzkivet("44444444-55555555-66666666", 10));
            Assert.IsTrue(bank.Penzkivet(Szamla1, 400));
            // After 400 comes out of 1000 the balance is 600; refusing 600 but accepting 599 means
            // a withdrawal may not empty the account.
            Assert.IsFalse(bank.Penzkivet(Szamla1, 600));
            Assert.IsTrue(bank.Penzkivet(Szamla1, 599));
        }

        [TestMethod()]
        public void PenzJovairTest()
        {
            TBank bank = new TBank("Anna", "1990.03.15", Szamla1, 1000);
            TBank other = new TBank("Bela", "1985.11.02", Szamla2, 100);
            // PenzJovair credits the argument, so bank goes from 1000 to 1500, which the next two
            // limits confirm.
            Assert.IsTrue(other.PenzJovair(bank, 500));
            Assert.IsFalse(bank.Penzkivet(Szamla1, 1500));
            Assert.IsTrue(bank.Penzkivet(Szamla1, 1499));
        }

        [TestMethod()]
        public void AtutalTest()
        {
            TBank kuldo = new TBank("Anna", "1990.03.15", Szamla1, 1000);
            TBank kedvezmenyezett = new TBank("Bela", "1985.11.02", Szamla2, 100);
            // The full 1000 is refused, like the withdrawal limit; 300 then moves, leaving the
            // sender at 700 and the recipient at 400.
            Assert.IsFalse(kuldo.Atutal(kuldo, kedvezmenyezett, 1000));
            Assert.IsTrue(kuldo.Atutal(kuldo, kedvezmenyezett, 300));
            Assert.IsFalse(kuldo.Penzkivet(Szamla1, 700));
            Assert.IsTrue(kuldo.Penzkivet(Szamla1, 699));
            Assert.IsFalse(kedvezmenyezett.Penzkivet(Szamla2, 400));
            Assert.IsTrue(kedvezmenyezett.Penzkivet(Szamla2, 399));
        }

        [TestMethod()]
        public void GetTulajTest()
        {
            TBank bank = new TBank("Anna", "1990.03.15", Szamla1, 1000);
            TBank other = new TBank("Bela", "1985.11.02", Szamla2, 100);
            // getTulaj returns the owner of the account passed in, not of the one it is called on.
            Assert.AreEqual("Bela", bank.getTulaj(other));
        }

        [TestMethod()]
        public void GetSzamlakTest()
        {
            List<TBank> users = new List<TBank>
            {
                new TBank("Anna", "1990.03.15", Szamla1, 1000),
                new TBank("Bela", "1985.11.02", Szamla2, 100),
                new TBank("Anna", "1990.03.15", "44444444-55555555-66666666", 500)
            };
            // getSzamlak searches the given list by owner name whichever instance calls it; an
            // unknown name gives an empty list, and matches keep list order.
            Assert.AreEqual(0, users[1].getSzamlak("Dora", users).Count);
            CollectionAssert.AreEqual(new List<string> { Szamla1, "44444444-55555555-66666666" },
                users[1].getSzamlak("Anna", users));
            CollectionAssert.AreEqual(new List<string> { Szamla2 }, users[1].getSzamlak("Bela", users));
        }
    }
}
