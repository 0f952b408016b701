/*
 * Holds one public string-keyed map of untyped values, with no logic.
 */
using System.Collections.Generic;

namespace Foggy.Class
{
    class GestoreEventiControllo
    {
        /// <summary>
        /// Values are object, so readers must cast to the stored type.
        /// </summary>
        public Dictionary<string, object> eventi_controllo = new Dictionary<string, object>();
    }
}
