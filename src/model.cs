/*
 * A plain mutable record describing one bar-list item: identifiers, names, shape and steel
 * details, dimensions, totals, project placement and notes, plus a map of named integer
 * parameters. Every property is a direct get and set over its own private field with no
 * validation, conversion or change notification, so an instance carries whatever strings callers
 * assign, and two instances share state only when handed the same dictionary.
 */
using System.Collections.Generic;
    namespace BarList
    {
        public class model
        {
            /// <summary>
            /// Each backing field starts as null and nothing checks assignments, so readers must
            /// handle null for any property never set.
            /// </summary>
            private string itemNumber;

            public string ItemNumber
            {
                get { return itemNumber; }
                set { itemNumber = value; }
            }
            private string nickname;

            public string Nickname
            {
                get { return nickname; }
                set { nickname = value; }
            }
            private string name;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            /// <summary>
            /// The setter stores the caller's dictionary reference rather than a copy, so later
            /// changes through either reference are seen by both; it stays null until assigned.
            /// </summary>
            private Dictionary<string, int> parametersDictinary;

            public Dictionary<string, int> ParametersDictinary
            {
                get { return parametersDictinary; }
                set { parametersDictinary = value; }
            }
            private string bendings;

            public string Bendings
            {
                get { return bendings; }
                set { bendings = value; }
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
            private string bareImage;

            public string BareImage
            {
                get { return bareImage; }
                set { bareImage = value; }
            }
            private string oid;

            public string Oid
            {
                get { return oid; }
                set { oid = value; }
            }

            private string shapeid;

            public string Shapeid
            {
                get { return shapeid; }
                set { shapeid = value; }
            }
            private string steeltype;

            public string Steeltype
            {
                get { return steeltype; }
                set { steeltype = value; }
            }
            /// <summary>
            /// Diameter, quantity, weight and length values are held as text, so any arithmetic on
            /// them needs the caller to parse first, in whatever format the caller stored.
            /// </summary>
            private string diameter;

            public string Diameter
            {
                get { return diameter; }
                set { diameter = value; }
            }
            private string quantity;

            public string Quantity
            {
                get { return quantity; }
                set { quantity = value; }
            }
            private string totalweight;

            public string Totalweight
            {
                get { return totalweight; }
                set { totalweight = value; }
            }
            private string totallength;

            public string Totallength
            {
                get { return totallength; }
                set { totallength = value; }
            }
            private string function;

            public string Function
            {
                get { return function; }
                set { function = value; }
            }
            private string project;

            public string Project
            {
                get { return project; }
                set { project = value; }
            }
            private string element;

            public string Element
            {
                get { return element; }
                set { element = value; }
            }
            private string location;

            public string Location
            {
                get { return location; }
                set { location = value; }
            }
            private string remark;

            public string Remark
            {
                get { return remark; }
                set { remark = value; }
            }
            /// <summary>
            /// Diameter2 is a separate string with no link to Diameter inside this class; setting
            /// one never changes the other.
            /// </summary>
            private string diameter2;

            public string Diameter2
            {
                get { return diameter2; }
                set { diameter2 = value; }
            }
        }

    }
