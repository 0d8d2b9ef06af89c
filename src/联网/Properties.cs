/*
 * Wraps a private string-to-string dictionary, created empty for each instance.
 */
using System;
using System.Collections.Generic;

namespace 联网
{
    public class Properties
    {
        private Dictionary<String, String> propertiesDic = new Dictionary<String, String>();
        public Properties()
        {

        }
    }
}
