namespace ReaderLib.Net
{
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;


    public class NetConfigPub
    {        public static void SetLanguage(int language)
        {
            // Any value above 2, such as 5, falls back to English, but values of 2 or less,
            // including negatives, are stored as given.
            Language = language > 2 ? (int)EM_LANGUAGE.LANGUAGE_EN : language;
        }
        public static string GetLanguageString(string en,string ch)
        {
           // Only an exact match with the Chinese setting returns ch; every other stored value
           // returns en.
           if(Language == (int)EM_LANGUAGE.LANGUAGE_CH)
           {
               return ch;
           }
           else
           { 
               return en;
           }
                 
        }
        public static BctParam BctParam = new BctParam();
        /// <summary>
        /// Public and writable, so direct assignment skips the clamp in SetLanguage.
        /// </summary>
        public static int Language = (int)EM_LANGUAGE.LANGUAGE_EN;
   }
}
