using System.Collections.Generic;
using System.IO.Ports;



namespace BarList
{
    class Dictionary
    {
        /// <summary>
        /// App identifiers are strings, not numbers, so compare them as text.
        /// </summary>
        public static string BARLIST_APP = "1";
        public static string WALLS_APP = "2";
        public static string PILES_APP = "3";
        public static string COLUMNS_APP = "4";

        public static string All_APPS = "10";
        public static int BAR_MAX_LIMIT = 10;

        //this key is used to load demo on every form.
        public static string DEMO_NAME_ = "dm";
    }
}
