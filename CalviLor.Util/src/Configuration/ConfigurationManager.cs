/*
 * Keeps key/value settings in one static dictionary shared by the whole process.
 * LoadConfigurationFile fills it from every keyed add element of an XML file, the AppSettings
 * indexer reads and writes it, and SaveConfigurationFile writes it back as add elements under an
 * appSettings root. Load replaces the dictionary outright, so values set before a load are lost. A
 * save keeps only keys and values, not the rest of the file they came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CalviLor.Util.Configuration
{
    public sealed class ConfigurationManager
    {

        private static Dictionary<string, string> settings = new Dictionary<string, string>();

        private static AppSettingsIndexer StaticIndexer;
        public static AppSettingsIndexer AppSettings
        {
            get
            {
                if (StaticIndexer == null)
                {
                    StaticIndexer = new AppSettingsIndexer();
                }

                return StaticIndexer;
            }
        }


        /// <summary>
        /// Holds no state of its own; every instance reads and writes the same static settings
        /// dictionary.
        /// </summary>
        public sealed class AppSettingsIndexer
        {

            public String this[String name]
            {
                get
                {
                    if (settings.ContainsKey(name))
                    {
                        return settings[name];
                    }
                    else
                    {
                        // A missing key throws instead of returning null, so callers must load or
                        // set the key before reading it.
                        throw new Exception("Parametro: " + name + " non trovato nell'xml, inserirlo");
                    }
                }
                set
                {
                    if (!settings.ContainsKey(name))
                    {
                        settings.Add(name, value);
                    }
                    else
                    {
                        settings[name] = value;
                    }
                }
            }
        }

        public static void LoadConfigurationFile(String path)
        {
            XDocument xml = XDocument.Load(path);

            // Only add elements with a key are settings; of a repeated key the last one counts.
            var query = from add in xml.Descendants("add")
                        where add.Attribute("key") != null
                        select add;

            // Example: two add elements with key A and values 1 then 2 give the single entry A =
            // 2.
            settings = query.GroupBy(node => node.Attribute("key").Value).ToDictionary(group => group.Key, group => group.Last().Attribute("value").Value);
        }


        public static void SaveConfigurationFile(String path)
        {
            //Creo una lista di add xElement
            List<XElement> addElements = new List<XElement>();


            foreach (var setting in settings)
            {
                // The names are built with an empty namespace, so the saved add, key and value
                // nodes carry no namespace.
                XElement add = new XElement(XName.Get("add", string.Empty));

                add.Add(new XAttribute(XName.Get("key", string.Empty), setting.Key));
                add.Add(new XAttribute(XName.Get("value", string.Empty), setting.Value));

                addElements.Add(add);
            }

            XDocument doc = new XDocument();
            doc.Add(new XElement(XName.Get("appSettings", string.Empty)));

            // Add the add elements to the root node
            doc.Root.Add(addElements);

            doc.Save(path);
        }
    }
}
