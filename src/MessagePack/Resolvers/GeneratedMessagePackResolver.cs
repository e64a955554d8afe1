/*
 * Matches a requested type to one of the formatters above. GetFormatter<T> reads a per-type static
 * cache, and that cache is filled once, on first use, by asking the helper's type table. The
 * lookup covers four types: AlbumData and PvPMember, and arrays of each. For any other type the
 * cached formatter stays null.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168

namespace MessagePack.Resolvers
{
    using System;
    using MessagePack;

    public class GeneratedResolver : global::MessagePack.IFormatterResolver
    {
        /// <summary>
        /// The constructor is private, so this field is the only instance.
        /// </summary>
        public static readonly global::MessagePack.IFormatterResolver Instance = new GeneratedResolver();

        GeneratedResolver()
        {

        }

        public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            // After the first call for a given T, later calls only read a static field.
            return FormatterCache<T>.formatter;
        }

        /// <summary>
        /// A generic static class gives each T its own slot. The runtime runs its static
        /// constructor once per T.
        /// </summary>
        static class FormatterCache<T>
        {
            public static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> formatter;

            static FormatterCache()
            {
                var f = GeneratedResolverGetFormatterHelper.GetFormatter(typeof(T));
                if (f != null)
                {
                    // When the helper returns null, formatter stays null and GetFormatter returns
                    // null for that type.
                    formatter = (global::MessagePack.Formatters.IMessagePackFormatter<T>)f;
                }
            }
        }
    }
}

namespace MessagePack.Resolvers
{
    using System;
    using MessagePack;

    public class GeneratedResolverGetFormatterHelper
    {
        /// <summary>
        /// Maps each covered type to a number that selects a case in GetFormatter.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<Type, int> lookup;

        static GeneratedResolverGetFormatterHelper()
        {
            lookup = new global::System.Collections.Generic.Dictionary<Type, int>(4)
            {
                {typeof(global::App.AlbumData[]), 0 },
                {typeof(global::App.AlbumData), 1 },
                {typeof(global::App.PvPMember[]), 2 },
                {typeof(global::App.PvPMember), 3 },
            };
        }

        /// <summary>
        /// Creates a new formatter on each call. The single instance per type comes from
        /// FormatterCache holding the result.
        /// </summary>
        internal static object GetFormatter(Type t)
        {
            int key;
            // Types outside the table return null.
            if (!lookup.TryGetValue(t, out key)) return null;

            switch (key)
            {
                // The array cases wrap the element formatter that the resolver supplies.
                case 0: return new global::MessagePack.Formatters.ArrayFormatter<global::App.AlbumData>();
                case 1: return new MessagePack.Formatters.App.AlbumDataFormatter();
                case 2: return new global::MessagePack.Formatters.ArrayFormatter<global::App.PvPMember>();
                case 3: return new MessagePack.Formatters.App.PvPMemberFormatter();
                default: return null;
            }
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
