/// <summary>
/// Класс предназначен для чтения с помощью классов Linq-to-XML формул замера из xml файлов протокола
/// </summary>

using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;


namespace WorkWithXRIO
{
    class ReadFormula
    {
        /// <summary>
        /// Функиця ищет в xml файле путь замера (ValuePath) и возвращает значение для поля "Value" данного пути
        /// ValuePath - Путь до замера, в котором поля блоков замера разделены точками.
        /// ПРИМЕР: 166e6dac-ce3b-450a-8c88-540138f53d54.51c1ef60-cabf-475e-8224-2d6adb4b3eba.0dbf0970-7c87-4de0-b960-f243b645d196
        /// Эти строки являтся ИД блоков. Последним должен быть ИД параметра 
        /// </summary>
        /// <param name="ValuePath"></param>
        /// <param name="DocumentRoot"></param>
        /// <returns></returns>
        public static string ReadPathValue(string ValuePath, XElement DocumentRoot)
        {
            string val = "";

            // Split never returns an empty array, so this list always has at least one entry; an
            // empty path yields one empty ID and the lookups below then fail.
            List<string> pathlist = ValuePath.Split(new char[] { '.' }).ToList();

            if (pathlist.Count > 0)
            {
                string parameterId = pathlist.Last();
                pathlist.Remove(pathlist.Last());

                XElement CurrentElement = DocumentRoot;
                foreach (string blockID in pathlist)
                {
                      // Each ID but the last selects a child Block by its Id attribute; First
                      // throws if no block matches, and a Block without an Id attribute throws on
                      // .Value.
                      CurrentElement = CurrentElement.Elements("Block").Where(a=>a.Attribute("Id").Value==blockID).First();
                }

                // The last ID names a Parameter directly under the final block, not a Block, so it
                // is removed from the walk above and matched here.
                XElement Parameter = CurrentElement.Elements("Parameter").Where(a => a.Attribute("Id").Value == parameterId).First();
                val = Parameter.Element("Value").Value;

            }

            return val;
        }




     }
}
