/*
 * The base record for every command: an id, a name, an expiry time and a string result, all
 * publicly settable.
 */
using System;

namespace BrowserController.Commands
{
    public class Command
    {
        public string Id { set; get; }

        public string Name { set; get; }

        public DateTime Expires { set; get; }

        public string Result { set; get; }
    }
}
