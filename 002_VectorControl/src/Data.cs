/*
 * Holds a public list of string parameters, which stays null after construction.
 */
using System.Collections.Generic;

namespace VectorControl
{
    public class Data
    {
        public List<string> Parameters;
        public Data()
        {

        }
    }
}
