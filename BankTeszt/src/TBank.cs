/*
 * Holds one account's owner name, birth date, account number and balance, and moves money between
 * instances. The constructor keeps the account number only when EllSzla accepts it. EllSzla
 * rejects a first block of eight zeros and requires three eight-digit blocks joined by hyphens.
 * Withdrawals and transfers need the balance to be strictly greater than the amount, while
 * PenzJovair credits without any check. getSzamlak scans a supplied list for accounts whose owner
 * has a given name.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Bank_Teszt
{
    public class TBank
    {
        private string nev;
        private string szulido;
        private string szlaszam;
        private int egyenleg;

        private static string pattern = "^00000000";
        /// <summary>
        /// Anchored at both ends: exactly three blocks of eight digits.
        /// </summary>
        private static string pattern2 = "^[0-9]{8}-{1}[0-9]{8}-{1}[0-9]{8}$";

        Regex regex = new Regex(pattern);
        Regex regex2 = new Regex(pattern2);
        public List<string> szamlak = new List<string>();
        public TBank(string nev, string szulido, string szlaszam, int egyenleg)
        {
            this.nev = nev;
            this.szulido = szulido;
            // On rejection the account-number field stays null while the balance is still stored.
            if (EllSzla(szlaszam))
            {
                this.szlaszam = szlaszam;
            }
            this.egyenleg = egyenleg;

        }
        public bool EllSzla(string szlaszam)
        {
            // Split always yields at least one element, so darabok[0] exists;
            // "00000000-12345678-12345678" fails here.
            string[] darabok = szlaszam.Split('-');
            if (!regex.IsMatch(darabok[0]))
            {
                if (regex2.IsMatch(szlaszam))
                {
                    return true;
                }
            }
            return false;
        }
        public bool Penzkivet(string szlaszam, int osszeg)
        {
            // Strict comparison: with a balance of 500, withdrawing 500 returns false.
            if (egyenleg > osszeg && this.szlaszam == szlaszam)
            {
                egyenleg -= osszeg;
                return true;
            }
            return false;
        }
        public bool PenzJovair(TBank user,int osszeg)
        {
            user.egyenleg += osszeg;
            return true;
        }
        public bool Atutal(TBank kuldo, TBank kedvezmenyezett, int osszeg) 
        {
            if (kuldo.egyenleg > osszeg)
            {
                // Credits before debiting, and the instance this is called on takes no part.
                kedvezmenyezett.PenzJovair(kedvezmenyezett, osszeg);
                kuldo.egyenleg -= osszeg;
                return true;
            }
            return false;
        }
        public string getTulaj(TBank user)
        {
            return user.nev;
        }
        /// <summary>
        /// Each call starts a new list in the shared field, so it holds only this call's matches.
        /// </summary>
        public List<string> getSzamlak(string nev, List<TBank> users)
        {
            szamlak = new List<string>();

            foreach (TBank user in users)
            {
                if (user.nev == nev)
                {
                    szamlak.Add(user.szlaszam);
                }
            }
            return szamlak;
        }
    }
}
