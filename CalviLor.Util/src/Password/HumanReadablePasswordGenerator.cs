using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CalviLor.Util.Password
{
    /// <summary>
    /// Generatore di password comprensibili per l'utente
    /// </summary>
    public sealed class HumanReadablePasswordGenerator
    {
        #region Member variables

        /// <summary>
        /// Weight of each letter trigram; indices 0 to 25 stand for 'a' to 'z'. It is filled from
        /// PasswordChars.Sets.
        /// </summary>
        private Int16[, ,] finternalarray;

        private List<String> fstringlist = new List<String>();

        /// <summary>
        /// Single element holding the total of all weights. It bounds the first-trigram draw.
        /// </summary>
        private Int64[] fsigma;

        #endregion

        #region Private functions

        /// <summary>
        /// Riemple la collezione field con tutte le combinazioni di password possare
        /// </summary>
        private void FillData()
        {
            for (int i = 0; i < 26; i++)
                for (int j = 0; j < 26; j++)
                    for (int k = 0; k < 26; k++)
                        finternalarray[i, j, k] = PasswordChars.Sets[i, j, k];
        }

        /// <summary>
        /// Inizializza le variabili membro di classe
        /// </summary>
        private void Init()
        {
            finternalarray = new Int16[26, 26, 26];

            fsigma = new Int64[1];

            FillData();

            // Sigma is computed only here. After CurrentArray or Set changes weights, Sigma must
            // be assigned to match.
            for (int i = 0; i < 26; i++)
                for (int j = 0; j < 26; j++)
                    for (int k = 0; k < 26; k++)
                        fsigma[0] = fsigma[0] + finternalarray[i, j, k];
        }

        /// <summary>
        /// Restituisce un numero casuale crittograficamente sicuro in [0, 1)
        /// </summary>
        private static double NextDouble(RandomNumberGenerator rng)
        {
            byte[] bytes = new byte[8];
            rng.GetBytes(bytes);
            // Keeps the top 53 bits and divides by 2^53. All bits set gives (2^53-1)/2^53, so the
            // result never reaches 1.
            return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
        }
        
        #endregion

        #region Constructors

        public HumanReadablePasswordGenerator() { Init(); }

        /// <summary>
        /// Generates straight away into Items.
        /// </summary>
        public HumanReadablePasswordGenerator(Int32 numberofpasswords, Int32 lengthpasswords)
        {
            Init();

            GeneratePasswords(numberofpasswords, lengthpasswords);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Combination table
        /// </summary>
        public Int16[, ,] CurrentArray
        {
            get { return finternalarray; }
            set
            {
                finternalarray = value;
            }
        }

        public void Set(int x1, int x2, int x3, Int16 v)
        {
            finternalarray[x1, x2, x3] = v;
        }


        public Int16 Get(int x1, int x2, int x3)
        {
            return finternalarray[x1, x2, x3];
        }

        /// <summary>
        /// Numero di combinazioni
        /// </summary>
        public Int64 Sigma
        {
            get { return fsigma[0]; }
            set
            {
                fsigma[0] = value;
            }
        }

        /// <summary>
        /// Numero di stringhe nella lista corrente
        /// </summary>
        public Int32 ItemCount
        {
            get { return fstringlist.Count; }
        }

        /// <summary>
        /// Lista corrente
        /// </summary>
        public List<string> Items 
        { 
            get { return fstringlist; } 
            set
            {
                fstringlist = value;
            }
        }

        /// <summary>
        /// Indicizzatore della lista corrente
        /// </summary>
        /// <param name="anindex">indice della stringa da prendere dalla lista corrente</param>
        public string this[Int32 anindex]
        {
            get { return fstringlist[anindex]; }
            set
            {
                fstringlist[anindex] = value;
            }
        }

        #endregion

        public void GeneratePasswords(Int32 numberOfPasswords, Int32 passwordLength)
        {
            String password = "";

            using (RandomNumberGenerator r = new RNGCryptoServiceProvider())
            {
                Int32 generated = 0;

                Int64 randomWeight = 0;
                Int64 sum;

                Int32 k;
                Int32 i, j;

                Int64 total;

                // Each call replaces the previous list.
                fstringlist.Clear();
                generated = 0;

                while (generated < numberOfPasswords)
                {
                    password = "";
              
                    //---------------------------------------------
                    // First Chars
                    //---------------------------------------------

                    randomWeight = (Int64)((NextDouble(r) * Sigma));

                    // randomWeight lies in [0, Sigma). The first trigram whose running sum exceeds it is
                    // chosen, so each trigram has chance weight/Sigma. For example, with weights 3
                    // and 5 and randomWeight 4, the second is chosen. Setting the indices to 26 leaves all
                    // three loops.
                    sum = 0;

                    for (i = 0; i < 26; i++)
                    {
                        for (j = 0; j < 26; j++)
                        {
                            for (k = 0; k < 26; k++)
                            {
                                sum = sum + Get(i, j, k);
                                if (sum > randomWeight)
                                {
                                    password = password + "abcdefghijklmnopqrstuvwxyz"[i];
                                    password = password + "abcdefghijklmnopqrstuvwxyz"[j];
                                    password = password + "abcdefghijklmnopqrstuvwxyz"[k];

                                    i = 26;
                                    j = 26;
                                    k = 26;
                                }
                            }
                        }
                    }

                    // Each further letter is drawn from the weights following the previous two.
                    // The three-letter start is kept even when passwordLength is below 3.
                    for (int v = 3; v < passwordLength; v++)
                    {
                        i = "abcdefghijklmnopqrstuvwxyz".IndexOf(password[v - 2]);
                        j = "abcdefghijklmnopqrstuvwxyz".IndexOf(password[v - 1]);

                        sum = 0;
                        for (k = 0; k < 26; k++)
                            sum = sum + Get(i, j, k);

                        // A pair with no successors ends the password early, so it can be shorter
                        // than passwordLength.
                        if (sum == 0) break;

                        randomWeight = (Int64)((NextDouble(r) * sum));
                        
                        total = 0;

                        for (k = 0; k < 26; k++)
                        {
                            total = total + Get(i, j, k);
                            if (total > randomWeight)
                            {
                                password = password + "abcdefghijklmnopqrstuvwxyz"[k];
                                k = 26;
                            }
                        }

                    }

                    fstringlist.Add(password);
                    generated++;
                }
            }
        }
    }
}
