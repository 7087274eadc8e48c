// Stand-in for the parts of Java's class library that IKVM bridges into .NET and src/Program.cs
// calls, which no registry here serves. The collections really hold what is put or added, so that
// a template engine can read them.
using System;
using System.Collections.Generic;

namespace java.lang
{
    public class Class
    {
        public static explicit operator Class(Type type)
        {
            return new Class();
        }
    }
}

namespace java.util
{
    public interface Map
    {
        void put(object key, object value);
    }

    public class HashMap : Dictionary<object, object>, Map
    {
        public void put(object key, object value)
        {
            this[key] = value;
        }
    }

    public interface List
    {
        void add(object value);
    }

    public class ArrayList : List<object>, List
    {
        public void add(object value)
        {
            Add(value);
        }
    }
}
