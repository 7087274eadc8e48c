/*
 * Times two StringTemplate libraries against each other: a Java one called through IKVM (the
 * org.antlr and java.util namespaces) and a .NET one under Antlr3.ST. Main runs five rounds of
 * 1000 calls to IKVMParse, then five to STNETParse, and prints each round's elapsed time through
 * WriteTime. Each parse method builds a new template group from the "st" folder, looks up a
 * template and sets the same attributes on it. The measured work is group construction, lookup and
 * attribute setting, because neither method renders the template. ContactJava and ContactNET carry
 * the same contact data in each library's accessor style.
 */
using System;
using System.Collections.Generic;
using org.antlr.stringtemplate;
using java.util;
using org.antlr.stringtemplate.language;
using System.Diagnostics;

namespace IKVM.Test
{
    class Program
    {
        static void Main(string[] args)
        {
            Stopwatch sw = new Stopwatch();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                IKVMParse();
            }
            sw.Stop();
            WriteTime("IKVM", sw.ElapsedMilliseconds);

            // The Stopwatch keeps adding to its elapsed time across Start/Stop pairs, so this
            // Reset makes each printed time cover only its own round of 1000 calls.
            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                IKVMParse();
            }
            sw.Stop();
            WriteTime("IKVM", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                IKVMParse();
            }
            sw.Stop();
            WriteTime("IKVM", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                IKVMParse();
            }
            sw.Stop();
            WriteTime("IKVM", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                IKVMParse();
            }
            sw.Stop();
            WriteTime("IKVM", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                STNETParse();
            }
            sw.Stop();
            WriteTime("ST.NET", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                STNETParse();
            }
            sw.Stop();
            WriteTime("ST.NET", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                STNETParse();
            }
            sw.Stop();
            WriteTime("ST.NET", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                STNETParse();
            }
            sw.Stop();
            WriteTime("ST.NET", sw.ElapsedMilliseconds);

            sw.Reset();

            sw.Start();
            for (int i = 0; i < 1000; i++)
            {
                STNETParse();
            }
            sw.Stop();
            WriteTime("ST.NET", sw.ElapsedMilliseconds);

            sw.Reset();

            Console.ReadKey();
        }

        /// <summary>
        /// Splits a millisecond count into minutes, seconds and leftover milliseconds. Zero minutes
        /// or seconds are left out, but milliseconds are always printed. For example, 125430 gives
        /// 430 ms, 2 minutes and (125430 − 120000) / 1000 = 5 seconds, printed as "2m, 5s, 430ms".
        /// An input of 500 prints just "500ms".
        /// </summary>
        public static void WriteTime(string title, long time)
        {
            Console.Write(title + ": ");
            long ms = time % 1000;
            long minutes = time / 1000 / 60;
            // Seconds come from what remains after whole minutes are removed, so they stay in
            // 0–59.
            long seconds = (time - minutes * 60 * 1000) / 1000;

            if (minutes > 0) Console.Write(minutes.ToString() + "m, ");
            if (seconds > 0) Console.Write(seconds.ToString() + "s, ");
            Console.WriteLine(ms.ToString() + "ms");
        }

        /// <summary>
        /// Uses the Java-style camel-case API, with a java.util HashMap and ArrayList for the
        /// collection attributes.
        /// </summary>
        private static void IKVMParse()
        {
            //Parse
            StringTemplateGroup g = new StringTemplateGroup("st-test", "st", (java.lang.Class)typeof(DefaultTemplateLexer));
            StringTemplate t = g.lookupTemplate("contact_list_ikvm");

            //set value simple
            t.setAttribute("simple_attribute", "Hello StringTemplate!");

            //set a bean
            ContactJava c = new ContactJava("Alex", "alex-test@mail.example", 100);
            t.setAttribute("contact", c);

            //Set hashtable
            Map hashtable = new HashMap();
            hashtable.put("key1", 111);
            hashtable.put("key2", 222);
            hashtable.put("key3", 333);
            t.setAttribute("items_hashtable", hashtable);

            //Set array
            int[] array = new int[] { 1999, 2888, 3777 };
            t.setAttribute("items_array", array);

            //Set list
            List list = new ArrayList();
            list.add(new ContactJava("Sam Lee", "samlee-test@mail.example", 1608));
            list.add(new ContactJava("Chris", "chris-test@mail.example", 180));
            list.add(new ContactJava("Alex", "alex-test@mail.example", 682));
            t.setAttribute("items_list", list);
        }

        /// <summary>
        /// Mirrors IKVMParse with the .NET API, generic .NET collections and ContactNET objects. It
        /// looks up a differently named template in the same "st" folder.
        /// </summary>
        private static void STNETParse()
        {
            Antlr3.ST.StringTemplateGroup g = new Antlr3.ST.StringTemplateGroup("st-test", "st");

            Antlr3.ST.StringTemplate t = g.LookupTemplate("contact_list_net");

            t.SetAttribute("simple_attribute", "Hello StringTemplate!");

            //set a bean
            ContactNET c = new ContactNET() { Name = "Alex", EMail = "alex-test@mail.example", Score = 100 };
            t.SetAttribute("contact", c);

            //Set hashtable
            IDictionary<string, int> hashtable = new Dictionary<string, int>();
            hashtable.Add("key1", 111);
            hashtable.Add("key2", 222);
            hashtable.Add("key3", 333);
            t.SetAttribute("items_hashtable", hashtable);

            //Set array
            int[] array = new int[] { 1999, 2888, 3777 };
            t.SetAttribute("items_array", array);

            //Set list
            IList<ContactNET> list = new List<ContactNET>();
            list.Add(new ContactNET() { Name = "Sam Lee", EMail = "samlee-test@mail.example", Score = 1608 });
            list.Add(new ContactNET() { Name = "Chris", EMail = "chris-test@mail.example", Score = 180 });
            list.Add(new ContactNET() { Name = "Alex", EMail = "alex-test@mail.example", Score = 682 });
            t.SetAttribute("items_list", list);
        }
    }

    /// <summary>
    /// Exposes its data only through get-prefixed methods, following the Java bean convention for
    /// property access.
    /// </summary>
    public class ContactJava
    {
        private string _name;
        private string _email;
        private int _score;

        public ContactJava(string name, string email, int score)
        {
            _name = name;
            _email = email;
            _score = score;
        }

        public string getName()
        {
            return _name;
        }

        public string getEMail()
        {
            return _email;
        }

        public int getScore()
        {
            return _score;
        }

        /// <summary>
        /// The three level methods split every score into exactly one band: above 1000, 201 to
        /// 1000, or at most 200. For example, 1608 is level 3, 682 is level 2, and 180 and 100 are
        /// level 1.
        /// </summary>
        public bool getIsLevel3()
        {
            return _score > 1000;
        }

        public bool getIsLevel2()
        {
            // The second condition is the negation of the level-3 test, so this band stops where
            // level 3 begins.
            return _score > 200 && !(_score > 1000);
        }

        public bool getIsLevel1()
        {
            return _score <= 200;
        }
    }

    /// <summary>
    /// Holds the same data as ContactJava, but as .NET properties instead of get methods. Its level
    /// thresholds match, so both libraries see the same bands for the same scores.
    /// </summary>
    public class ContactNET
    {
        public string Name { get; set; }

        public string EMail { get; set; }

        public int Score { get; set; }

        public bool IsLevel3
        {
            get
            {
                return this.Score > 1000;
            }
        }

        public bool IsLevel2
        {
            get
            {
                // This uses the same boundaries as ContactJava.getIsLevel2, so a score of exactly
                // 1000 is level 2 and 1001 is level 3.
                return this.Score > 200 && !(this.Score > 1000);
            }
        }

        public bool IsLevel1
        {
            get
            {
                return this.Score <= 200;
            }
        }
    }
}
