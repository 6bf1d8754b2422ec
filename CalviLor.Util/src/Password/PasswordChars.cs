using System;

namespace CalviLor.Util.Password
{
    /// <summary>
    /// Trigram weights read by HumanReadablePasswordGenerator: Sets[i, j, k] is how often the letter
    /// k follows the letters i and j in a sample of Italian words (indices 0 to 25 stand for 'a' to
    /// 'z'). The sample is read as one closed ring of letters, so every pair that occurs has a
    /// successor.
    /// </summary>
    public static class PasswordChars
    {
        private const string Sample =
            "pane pasta pizza antipasto primo secondo contorno dolce frutta formaggio vino acqua caffe " +
            "tavolo sala cameriere cucina forno ordine conto menu piatto bicchiere forchetta coltello " +
            "cucchiaio tovagliolo pomodoro mozzarella basilico olio sale pepe aglio cipolla carne pesce " +
            "pollo manzo maiale verdura insalata patate riso minestra zuppa gelato torta biscotto limone " +
            "arancia fragola ciliegia pesca mela pera uva melone anguria cena pranzo colazione merenda " +
            "famiglia amico giorno sera notte mattina estate inverno primavera autunno strada piazza " +
            "giardino finestra porta tetto casa paese citta mare monte lago fiume campagna collina";

        public static readonly Int16[,,] Sets = CountTrigrams(Sample);

        private static Int16[,,] CountTrigrams(string sample)
        {
            var letters = sample.Replace(" ", string.Empty);
            var sets = new Int16[26, 26, 26];
            for (int position = 0; position < letters.Length; position++)
            {
                sets[letters[position] - 'a',
                     letters[(position + 1) % letters.Length] - 'a',
                     letters[(position + 2) % letters.Length] - 'a']++;
            }
            return sets;
        }
    }
}
