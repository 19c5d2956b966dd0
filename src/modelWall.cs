/*
 * A plain mutable record for a wall entry: identifiers, names, a width, five extra text slots, an
 * image, a note, a language and a map from integer keys to strings. Each property simply reads or
 * writes its own private field, so values stay as the caller's strings and start as null.
 */
using System.Collections.Generic;

    namespace  BarList
{
    public class modelWall
    {
        private string wall_id;

        public string Wall_id
        {
            get { return wall_id; }
            set { wall_id = value; }
        }
        private string wall_code;

        public string Wall_code
        {
            get { return wall_code; }
            set { wall_code = value; }
        }
        private string wall_name;

        public string Wall_name
        {
            get { return wall_name; }
            set { wall_name = value; }
        }
        private string short_wall_name;

        public string Short_wall_name
        {
            get { return short_wall_name; }
            set { short_wall_name = value; }
        }
        private string nick_name;

        public string Nick_name
        {
            get { return nick_name; }
            set { nick_name = value; }
        }
        /// <summary>
        /// Width is kept as a string, so any numeric use requires parsing by the caller.
        /// </summary>
        private string width;

        public string Width
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// Add1 to Add5 are independent strings; nothing here relates or orders them.
        /// </summary>
        private string add1;

        public string Add1
        {
            get { return add1; }
            set { add1 = value; }
        }
        private string add2;

        public string Add2
        {
            get { return add2; }
            set { add2 = value; }
        }
        private string add3;

        public string Add3
        {
            get { return add3; }
            set { add3 = value; }
        }
        private string add4;

        public string Add4
        {
            get { return add4; }
            set { add4 = value; }
        }
        private string add5;

        public string Add5
        {
            get { return add5; }
            set { add5 = value; }
        }
        /// <summary>
        /// The setter keeps the dictionary reference it is given, so caller and object share one
        /// instance; nothing here creates it, so it is null until assigned.
        /// </summary>
        private Dictionary<int, string> itemssDictinary;

        public Dictionary<int, string> ItemssDictinary
        {
            get { return itemssDictinary; }
            set { itemssDictinary = value; }
        }
        private string image;

        public string Image
        {
            get { return image; }
            set { image = value; }
        }
        private string note;

        public string Note
        {
            get { return note; }
            set { note = value; }
        }
        private string language;

        public string Language
        {
            get { return language; }
            set { language = value; }
        }
    }
}
